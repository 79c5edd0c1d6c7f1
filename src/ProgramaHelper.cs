/*
 * Runs the program-editing panel: it clears the block panels, turns the blocks in the program
 * panel into a Programa tree, and marks and scrolls to the block being executed. construirPrograma
 * should run before actualizarPuntoEjecucion, because it stores the block count that the scroll
 * position is computed from. deshabilitarBotones and habilitarBotones bracket a run: they dim or
 * restore the toolbar buttons, show or hide the stop button, and lock or unlock dragging on the
 * blocks in both panels. parar only sets pararMark, which construirPrograma clears at the start of
 * every build.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ProgramaHelper : MonoBehaviour
{
	/// <summary>
	/// Prefabs handed to each model object built in construirPrograma, together with
	/// instruccionesUI.
	/// </summary>
	public GameObject prefabInstruccion;
    public GameObject prefabEstructuraSi;
    public GameObject prefabEstructuraMientras;
    public GameObject prefabEstructuraRepetir;
    public GameObject prefabCondicion;
    public GameObject instruccionesUI;
    /// <summary>
    /// Its direct children are the program blocks in display order; execution point n maps to child
    /// n-1.
    /// </summary>
    public GameObject programaUI;

    public GameObject botonEjecutar;
    public GameObject botonBorrar;
    public GameObject botonCambiarRobot;
    public GameObject scrollbar;
    public GameObject botonTutoriales;
    public GameObject botonBadge;
    public GameObject botonSalir;
    public GameObject botonParar;
    /// <summary>
    /// Set to true by parar and reset to false by each construirPrograma call.
    /// </summary>
    public bool pararMark; //Creo una marca

    /// <summary>
    /// Block highlighted by the last actualizarPuntoEjecucion call, so the next call can switch its
    /// highlight off; null until the first call.
    /// </summary>
    private GameObject puntoAnterior = null;
    /// <summary>
    /// programaUI's child count, saved by construirPrograma and used as the denominator of the
    /// scroll fraction in actualizarPuntoEjecucion.
    /// </summary>
    private int cantInstrucciones;

    /// <summary>
    /// Destroy takes effect at the end of the frame, so in the same frame the panel's childCount
    /// still counts these blocks.
    /// </summary>
    public void limpiarInstruccionesDisponibles ()
    {
        foreach(Transform instruccion in instruccionesUI.transform)
        {
            Destroy(instruccion.gameObject);
        }
    }

    public void limpiarPrograma ()
    {
        foreach(Transform instruccion in programaUI.transform)
        {
            Destroy(instruccion.gameObject);
        }
    }

    /// <summary>
    /// Builds the program in one pass over the blocks in display order, using a stack for nesting.
    /// Each Si, Mientras or Repetir block opens a structure and each SentenciaFin closes the
    /// innermost one. A SentenciaFin with nothing open makes Pop throw, and structures never closed
    /// are left out of the result. An empty program panel gives an empty program.
    /// </summary>
    public Programa construirPrograma ()
    {
        Programa programa = new Programa();
        Stack<EstructuraControl> pilaEstructurasControl = new Stack<EstructuraControl>();

        // Resets the program scrollbar to value 1, so every run starts from the same scroll
        // position.
        this.scrollbar.GetComponent<Scrollbar>().value = 1;

        //Reinicio variable marcadora 
        pararMark = false; 

        // Saved for actualizarPuntoEjecucion, which divides by it to choose a scroll position.
        cantInstrucciones = this.programaUI.transform.childCount;
        // Only the last block's highlight, if there is a block, is switched off here;
        // puntoAnterior is how other highlights get cleared.
        if (cantInstrucciones > 0)
            this.programaUI.transform.GetChild(this.programaUI.transform.childCount-1).Find("highlight").GetComponent<Image>().enabled = false;
        // Only direct children are visited, so nesting comes only from the order of opening and
        // SentenciaFin blocks. For example, Repetir, A, Fin, B gives a program holding Repetir
        // (containing A) and then B.
        foreach (Transform instruccion in programaUI.transform)
        {
            // Any type string not matched below is skipped by the default case.
            switch (instruccion.GetComponent<SentenciaModel>().getTipoSentencia())
            {
                case "Instruccion":
                    Instruccion instruccionAuxiliar = new Instruccion(
                        instruccion.GetComponent<SentenciaModel>().getNombre(),
                        instruccion.GetComponent<SentenciaModel>().getOperacionAsociada(),
                        this.prefabInstruccion,
                        this.instruccionesUI);

                        
                    // A plain instruction goes into the innermost open structure, or into the top
                    // level if none is open.
                    if (pilaEstructurasControl.Count > 0)
                    {
                        pilaEstructurasControl.Peek().agregarSentencia(instruccionAuxiliar);
                    }
                    else
                    {
                        programa.agregarSentencia(instruccionAuxiliar);
                    }
                    break;

                case "EstructuraSi":
                    // The block must have a child named "condicion"; its name and operation build
                    // the Condicion.
                    EstructuraControl estructuraSi = new EstructuraSi(
                        instruccion.GetComponent<SentenciaModel>().getNombre(),
                        new Condicion(instruccion.Find("condicion").GetComponent<SentenciaModel>().getNombre(),
                            instruccion.Find("condicion").GetComponent<SentenciaModel>().getOperacionAsociada(),
                            this.prefabCondicion,
                            this.instruccionesUI),
                        this.prefabEstructuraSi,
                        this.instruccionesUI);

                    
                    // The structure is only pushed here; it is attached to its parent when its
                    // SentenciaFin is reached.
                    pilaEstructurasControl.Push(estructuraSi);
                    
                    break;

                case "EstructuraMientras":
                    EstructuraControl estructuraMientras = new EstructuraMientras(
                        instruccion.GetComponent<SentenciaModel>().getNombre(),
                        new Condicion(instruccion.Find("condicion").GetComponent<SentenciaModel>().getNombre(),
                            instruccion.Find("condicion").GetComponent<SentenciaModel>().getOperacionAsociada(),
                            this.prefabCondicion,
                            this.instruccionesUI),
                        this.prefabEstructuraMientras,
                        this.instruccionesUI);

                    pilaEstructurasControl.Push(estructuraMientras);

                    break;

                    case "EstructuraRepetir":
                    // Repetir reads a repetition count from the "condicion" child instead of
                    // building a Condicion.
                    EstructuraControl estructuraRepetir = new EstructuraRepetir(
                        instruccion.GetComponent<SentenciaModel>().getNombre(),
                        instruccion.Find("condicion").GetComponent<SentenciaModel>().getRepeticiones(),
                        this.prefabEstructuraRepetir,
                        this.instruccionesUI);

                        pilaEstructurasControl.Push(estructuraRepetir);
                    break;

                    case "SentenciaFin":
                        EstructuraControl estructuraCompletada = pilaEstructurasControl.Pop();

                        if (pilaEstructurasControl.Count > 0)
                        {
                            // Because a structure is attached when it closes, it lands after the
                            // siblings already added and before the ones that follow. In Si, A,
                            // Fin, B, Si is added before B.
                            pilaEstructurasControl.Peek().agregarSentencia(estructuraCompletada);
                        }
                        else
                        {
                            programa.agregarSentencia(estructuraCompletada);
                        } 
                    break;

                default:
                    break;
            }
        }

        return programa;
    }

    /// <summary>
    /// punto is a 1-based index into programaUI's children; 0 or a value above the child count
    /// makes GetChild throw.
    /// </summary>
    public void actualizarPuntoEjecucion (int punto)
    {
        if (puntoAnterior != null)
        {
            puntoAnterior.transform.Find("highlight").GetComponent<Image>().enabled = false;
        }

        this.programaUI.transform.GetChild(punto-1).Find("highlight").GetComponent<Image>().enabled = true;
        puntoAnterior = this.programaUI.transform.GetChild(punto-1).gameObject;
        
        // Scrolls only when the block lies below the viewport's y plus 30.
        if (this.programaUI.transform.GetChild(punto-1).position.y < this.programaUI.transform.parent.position.y+30)
        {
            // The cast to float avoids integer division, which would give 0 for every punto below
            // the count. With punto 3 of 10: 0.3, then 0.7 - 0.175 = 0.525, that is 0.75 × (1 -
            // 0.3).
            float auxiliar = (float)punto/cantInstrucciones;

            this.programaUI.transform.parent.GetComponent<ScrollRect>().verticalNormalizedPosition = 1-auxiliar - (1-auxiliar)*0.25f;
        }
    }

    /// <summary>
    /// Re-enables each toolbar button at full opacity and re-enables dragging. Every child of both
    /// panels must carry Draggable and CursorGrab components.
    /// </summary>
    public void habilitarBotones()
    {
        this.botonEjecutar.GetComponent<Button>().enabled = true;
        Color colorButton = this.botonEjecutar.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonEjecutar.GetComponent<Image>().color = colorButton;

        this.botonBorrar.GetComponent<Button>().enabled = true;
        colorButton = this.botonBorrar.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonBorrar.GetComponent<Image>().color = colorButton;

        this.botonCambiarRobot.GetComponent<Button>().enabled = true;
        colorButton = this.botonCambiarRobot.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonCambiarRobot.GetComponent<Image>().color = colorButton;

        this.botonTutoriales.GetComponent<Button>().enabled = true;
        colorButton = this.botonTutoriales.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonTutoriales.GetComponent<Image>().color = colorButton;

        this.botonBadge.GetComponent<Button>().enabled = true;
        colorButton = this.botonBadge.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonBadge.GetComponent<Image>().color = colorButton;

        this.botonSalir.GetComponent<Button>().enabled = true;
        colorButton = this.botonSalir.GetComponent<Image>().color;
        colorButton.a = 1f;
        this.botonSalir.GetComponent<Image>().color = colorButton;

        // The stop button is visible only while a run is in progress.
        this.botonParar.SetActive(false);

        foreach (Transform instruccion in this.instruccionesUI.transform)
        {
            instruccion.GetComponent<Draggable>().enabled = true;
            instruccion.GetComponent<CursorGrab>().enabled = true;
        }

        foreach (Transform sentencia in this.programaUI.transform)
        {
            sentencia.GetComponent<Draggable>().enabled = true;
            sentencia.GetComponent<CursorGrab>().enabled = true;
        }
    }

    /// <summary>
    /// Mirror of habilitarBotones. Disabling the Button component stops clicks while the Image
    /// stays drawn, and alpha 0.2 shows it as unavailable.
    /// </summary>
    public void deshabilitarBotones()
    {
        this.botonEjecutar.GetComponent<Button>().enabled = false;
        Color colorButton = this.botonEjecutar.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonEjecutar.GetComponent<Image>().color = colorButton;

        this.botonBorrar.GetComponent<Button>().enabled = false;
        colorButton = this.botonBorrar.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonBorrar.GetComponent<Image>().color = colorButton;

        this.botonCambiarRobot.GetComponent<Button>().enabled = false;
        colorButton = this.botonCambiarRobot.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonCambiarRobot.GetComponent<Image>().color = colorButton;

        this.botonTutoriales.GetComponent<Button>().enabled = false;
        colorButton = this.botonTutoriales.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonTutoriales.GetComponent<Image>().color = colorButton;

        this.botonBadge.GetComponent<Button>().enabled = false;
        colorButton = this.botonBadge.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonBadge.GetComponent<Image>().color = colorButton;

        this.botonSalir.GetComponent<Button>().enabled = false;
        colorButton = this.botonSalir.GetComponent<Image>().color;
        colorButton.a = 0.2f;
        this.botonSalir.GetComponent<Image>().color = colorButton;

        // Shows the stop button, whose action is expected to be parar.
        this.botonParar.SetActive(true);

        foreach (Transform instruccion in this.instruccionesUI.transform)
        {
            instruccion.GetComponent<Draggable>().enabled = false;
            instruccion.GetComponent<CursorGrab>().enabled = false;
        }

        // Program blocks are locked too, so the program cannot be rearranged while it is being
        // executed and highlighted.
        foreach (Transform sentencia in this.programaUI.transform)
        {
            sentencia.GetComponent<Draggable>().enabled = false;
            sentencia.GetComponent<CursorGrab>().enabled = false;
        }
    }

    /// <summary>
    /// Changes no UI; it only sets the flag.
    /// </summary>
    public void parar() { 
        pararMark = true ; 
    }

}
