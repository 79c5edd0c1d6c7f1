/*
 * Runs a robot-selection panel. inicializar takes the list of unlocked robots, hides the padlocks
 * of their types and shows the explorer by default. cambiarDatos, called with a type key, moves
 * the highlight, fills the name, description and source texts from that type's static getters, and
 * rebuilds instruccionesPanelUI with non-interactive copies of the robot's instruction and
 * condition blocks. robotClickeado always follows the clicked type, using a placeholder robot when
 * that type is locked. robotSeleccionado changes only when the clicked type is unlocked.
 * inicializar must run before cambiarDatos, which iterates robotsDisponibles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;

public class RobotSeleccionHelper : MonoBehaviour
{
    public GameObject imagenRobotExplorador;
    public GameObject imagenRobotLaserbot;
    public GameObject imagenRobotDrone;
    public GameObject imagenRobotPerrobot;
    public GameObject prefabInstruccion;
    public GameObject prefabCondicion;

    public GameObject instruccionesPanelUI;
    public GameObject panelEleccionDeRobot;

    public GameObject textoNombre;
    public GameObject textoDescripcion;
    public GameObject textoDondeSeConsigue;

    public GameObject CandadoExplorador;
    public GameObject CandadoLaserbot;
    public GameObject CandadoDrone;
    public GameObject CandadoPerrobot;

    public GameObject hightlightExplorador;
    public GameObject hightlightLaserbot;
    public GameObject hightlightDrone;
    public GameObject hightlightPerrobot;

    /// <summary>
    /// Robot whose data is shown. For a locked type it is a placeholder built with null arguments.
    /// </summary>
    public Robot robotClickeado;
    /// <summary>
    /// Last unlocked robot the user clicked; its initial value is set in inicializar.
    /// </summary>
    public Robot robotSeleccionado;
    /// <summary>
    /// Assigned by inicializar; the list is kept as passed, not copied.
    /// </summary>
    private List<Robot> robotsDisponibles;

    public void abrirPanelDeEleccionDeRobot()
    {
        panelEleccionDeRobot.SetActive(true);
    }

    public void cerrarPanelDeEleccionDeRobot()
    {
        panelEleccionDeRobot.SetActive(false);
    }

    public void inicializar(List<Robot> robotsDisponiblesP)
    {
        this.robotsDisponibles = robotsDisponiblesP;

        // The list must not be empty, since Last throws on an empty sequence. If the list holds an
        // explorer, the next call replaces this value with that explorer.
        robotSeleccionado = this.robotsDisponibles.Last();
        cambiarDatos("explorador");

        // Padlocks are only ever hidden here, so a later call with a shorter list does not lock
        // them again.
        foreach (Robot robot in robotsDisponibles)
        {
            if (robot is RobotExplorador)
            {
                CandadoExplorador.SetActive(false);
            }
            else if (robot is RobotLaserbot)
            {
                CandadoLaserbot.SetActive(false);
            }
            else if (robot is RobotDrone)
            {
                CandadoDrone.SetActive(false);
            }
            else if (robot is RobotPerrobot)
            {
                CandadoPerrobot.SetActive(false);
            }
        }
    }

    public void ocultarTodosHighlights()
    {
        hightlightExplorador.SetActive(false);
        hightlightLaserbot.SetActive(false);
        hightlightDrone.SetActive(false);
        hightlightPerrobot.SetActive(false);
    }

    public void ocultarTodasImagenes()
    {
        imagenRobotExplorador.SetActive(false);
        imagenRobotLaserbot.SetActive(false);
        imagenRobotDrone.SetActive(false);
        imagenRobotPerrobot.SetActive(false);
    }


    /// <summary>
    /// Any robot that is not an explorer, laserbot or drone, null included, shows the Perrobot
    /// image. The method is not called from cambiarDatos.
    /// </summary>
    public void cambiarImagen(Robot robot)
    {
        ocultarTodasImagenes();

        if (robot is RobotExplorador)
        {
            imagenRobotExplorador.SetActive(true);
        }
        else if (robot is RobotLaserbot)
        {
            imagenRobotLaserbot.SetActive(true);
        }
        else if (robot is RobotDrone)
        {
            imagenRobotDrone.SetActive(true);
        }
        else
        {
            imagenRobotPerrobot.SetActive(true);
        }
    }

    /// <summary>
    /// Accepts "explorador", "laserbot", "drone" or "perrobot". Any other key skips the switch,
    /// leaves robotClickeado, the highlights and the texts unchanged, and only rebuilds the panel
    /// from the current robotClickeado.
    /// </summary>
    public void cambiarDatos(string tipoRobotClickeado)
    {
        bool robotDisponible = false;
        switch(tipoRobotClickeado)
        {
            case "explorador":
                // If the list holds more than one robot of this type, the last one wins.
                foreach (Robot robot in robotsDisponibles)
                {
                    if (robot is RobotExplorador)
                    {
                        robotDisponible = true;
                        robotSeleccionado = robot;
                        robotClickeado = robot;
                    }
                }

                if (!robotDisponible){
                    // Placeholder used only to list the blocks of a locked type; it does not
                    // change robotSeleccionado.
                    robotClickeado = new RobotExplorador(null,null,null,null,null);
                }

                ocultarTodosHighlights();
                hightlightExplorador.SetActive(true);
                
                // Static getters, so the texts do not depend on whether the instance is a
                // placeholder.
                textoNombre.GetComponent<Text>().text = RobotExplorador.getNombreStatic();
                textoDescripcion.GetComponent<Text>().text = RobotExplorador.getDescripcion();
                textoDondeSeConsigue.GetComponent<Text>().text = RobotExplorador.getDondeSeConsigue();
                break;
            
            case "laserbot":
                foreach (Robot robot in robotsDisponibles)
                {
                    if (robot is RobotLaserbot)
                    {
                        robotDisponible = true;
                        robotSeleccionado = robot;
                        robotClickeado = robot;
                    }
                }

                if (!robotDisponible){
                    robotClickeado = new RobotLaserbot(null,null,null,null,null);
                }

                ocultarTodosHighlights();
                hightlightLaserbot.SetActive(true);

                textoNombre.GetComponent<Text>().text = RobotLaserbot.getNombreStatic();
                textoDescripcion.GetComponent<Text>().text = RobotLaserbot.getDescripcion();
                textoDondeSeConsigue.GetComponent<Text>().text = RobotLaserbot.getDondeSeConsigue();
                break;
            
            case "drone":
                foreach (Robot robot in robotsDisponibles)
                {
                    if (robot is RobotDrone)
                    {
                        robotDisponible = true;
                        robotSeleccionado = robot;
                        robotClickeado = robot;
                    }
                }

                if (!robotDisponible){
                    robotClickeado = new RobotDrone(null,null,null,null,null);
                }

                ocultarTodosHighlights();
                hightlightDrone.SetActive(true);

                textoNombre.GetComponent<Text>().text = RobotDrone.getNombreStatic();
                textoDescripcion.GetComponent<Text>().text = RobotDrone.getDescripcion();
                textoDondeSeConsigue.GetComponent<Text>().text = RobotDrone.getDondeSeConsigue();
                break;

            case "perrobot":
                foreach (Robot robot in robotsDisponibles)
                {
                    if (robot is RobotPerrobot)
                    {
                        robotDisponible = true;
                        robotSeleccionado = robot;
                        robotClickeado = robot;
                    }
                }

                if (!robotDisponible){
                    robotClickeado = new RobotPerrobot(null,null,null,null,null);
                }
                
                ocultarTodosHighlights();
                hightlightPerrobot.SetActive(true);

                textoNombre.GetComponent<Text>().text = RobotPerrobot.getNombreStatic();
                textoDescripcion.GetComponent<Text>().text = RobotPerrobot.getDescripcion();
                textoDondeSeConsigue.GetComponent<Text>().text = RobotPerrobot.getDondeSeConsigue();
                break;
        }

        //Destruyo todas las instrucciones actuales
        foreach(Transform instruccion in instruccionesPanelUI.transform)
        {
            Destroy(instruccion.gameObject);
        }

        //Agrego las instrucciones del robot
        foreach(Instruccion instruccion in (List<Instruccion>)robotClickeado.GetType().GetMethod("getInstruccionesDisponibles").Invoke(robotClickeado, null))
        {
            // Blocks are added in this order: available instructions, then special instructions,
            // then special conditions.
            agregarInstruccion(instruccion);
        }

        foreach(Instruccion instruccion in (List<Instruccion>)robotClickeado.GetType().GetMethod("getInstruccionesEspeciales").Invoke(robotClickeado, null))
        {
            agregarInstruccion(instruccion);
        }

        // These methods are found by name on the robot's runtime type and must return lists of
        // exactly these types, or the call or the cast throws.
        foreach(Condicion condicion in (List<Condicion>)robotClickeado.GetType().GetMethod("getCondicionesEspeciales").Invoke(robotClickeado, null))
        {
            agregarInstruccion(condicion);
        }
    }

    /// <summary>
    /// Builds a preview block for the robot panel. Sentences that are neither Instruccion nor
    /// Condicion add nothing.
    /// </summary>
    public void agregarInstruccion(Sentencia sentencia)
    {
        GameObject ParteInstruccion;

        if(sentencia is Instruccion)
        {
            ParteInstruccion = Instantiate(prefabInstruccion, transform.position, transform.rotation);
            ParteInstruccion.transform.SetParent(instruccionesPanelUI.transform);
            // SetParent keeps the world transform by default, so the scale is reset to match the
            // panel.
            ParteInstruccion.transform.localScale = Vector3.one;
            // The label is the translation of the sentence name, looked up through the I18n
            // singleton.
            ParteInstruccion.GetComponentInChildren<Text>().text = Singleton<I18n>.Instance.getString(sentencia.getNombre());
            // Removing the drag, model and cursor components and disabling the Button makes the
            // preview neither draggable nor clickable.
            Destroy(ParteInstruccion.GetComponent<Draggable>());
            Destroy(ParteInstruccion.GetComponent<SentenciaModel>());
            Destroy(ParteInstruccion.GetComponent<CursorGrab>());
            ParteInstruccion.GetComponent<Button>().enabled = false;
        }

        else if(sentencia is Condicion)
        {
            ParteInstruccion = Instantiate(prefabCondicion, transform.position, transform.rotation);
            ParteInstruccion.transform.SetParent(instruccionesPanelUI.transform);
            ParteInstruccion.transform.localScale = Vector3.one;
            ParteInstruccion.GetComponentInChildren<Text>().text = Singleton<I18n>.Instance.getString(sentencia.getNombre());
            Destroy(ParteInstruccion.GetComponent<Draggable>());
            Destroy(ParteInstruccion.GetComponent<SentenciaModel>());
            Destroy(ParteInstruccion.GetComponent<CursorGrab>());
            ParteInstruccion.GetComponent<Button>().enabled = false;
        }
    }

}
