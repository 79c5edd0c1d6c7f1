using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Owns one run of the student's program against the selected robot and map, driving console
/// output, execution-point highlighting and feedback flags while the run proceeds.
/// </summary>
public class Escenario
{
    private string nombre;
    private Robot robotSeleccionado;
    private Programa programa;
    private int puntoEjecucion;
    private int instruccionesEjecutadas;

    private Consola consola;
    private Mapa mapa;

    public GameObject programaHelper;
    public GameObject mapaHelper;
    public GameObject robotSeleccionHelper;
    public GameObject feedbackHelper;

    /// <summary>
    /// Set when an instruction fails; every loop level checks it so the failure unwinds all nested
    /// structures, and it is cleared only after the map and robot are reset.
    /// </summary>
    private bool terminarPrograma = false;


    public Escenario(string nombre, Consola consola, Mapa mapa, Robot robotSeleccionado, GameObject programaHelper, GameObject robotSeleccionHelper, GameObject mapaHelper, GameObject feedbackHelper)
    {
        this.setNombre(nombre);
        this.setConsola(consola);
        this.setMapa(mapa);
        this.setRobotSeleccionado(robotSeleccionado); //El robot solo se setea una vez seleccionado en el helper
        this.setProgramaHelper(programaHelper);
        this.setMapaHelper(mapaHelper);
        this.setRobotSeleccionHelper(robotSeleccionHelper);
        this.setFeedbackHelper(feedbackHelper);
    }

    //Getters y Setters
    public string getNombre() { return this.nombre; }
    public void setNombre(string nuevoNombre) { this.nombre = nuevoNombre; }

    public Robot getRobotSeleccionado() { return this.robotSeleccionado; }
    public void setRobotSeleccionado(Robot nuevoRobotSeleccionado) { this.robotSeleccionado = nuevoRobotSeleccionado; }

    public Programa getPrograma() { return this.programa; }
    public void setPrograma(Programa nuevoPrograma) { this.programa = nuevoPrograma; }

    public int getPuntoEjecucion() { return this.puntoEjecucion; }
    public void setPuntoEjecucion(int nuevoPuntoEjecucion) { this.puntoEjecucion = nuevoPuntoEjecucion; }

    public Consola getConsola() { return this.consola; }
    public void setConsola(Consola nuevaConsola) { this.consola = nuevaConsola; }

    public Mapa getMapa() { return this.mapa; }
    public void setMapa(Mapa nuevoMapa) { this.mapa = nuevoMapa; }

    public ProgramaHelper getProgramaHelper() { return this.programaHelper.GetComponent<ProgramaHelper>(); }
    public void setProgramaHelper(GameObject nuevoProgramaHelper) { this.programaHelper = nuevoProgramaHelper; }

    public MapaHelper getMapaHelper() { return this.mapaHelper.GetComponent<MapaHelper>(); }
    public void setMapaHelper(GameObject nuevoMapaHelper) { this.mapaHelper = nuevoMapaHelper; }

    public RobotSeleccionHelper getRobotSeleccionHelper() { return this.robotSeleccionHelper.GetComponent<RobotSeleccionHelper>(); }
    public void setRobotSeleccionHelper(GameObject nuevoRobotSeleccionHelper) { this.robotSeleccionHelper = nuevoRobotSeleccionHelper; }

    public FeedbackHelper getFeedbackHelper() { return this.feedbackHelper.GetComponent<FeedbackHelper>(); }
    public void setFeedbackHelper(GameObject nuevoFeedbackHelper) { this.feedbackHelper = nuevoFeedbackHelper; }

    //Evaluadores de resultados de ejecución (las operaciones del robot se ejecutan, o no, en base a los resultados de estos métodos)
    public bool evaluarResultadoEjecucion(ResultadoEjecucion resultado)
    {
        switch (resultado.getCodigo())
        {
            case 0: //Success
                return true;
            case 1: //Info
                foreach (string m in resultado.getMensajes()) //Mostrar todos los mensajes de la operación en la consola
                    this.getConsola().agregarMensaje(m, "normal"); //Si puede devolver más de un mensaje, en principio serían mensajes sobre múltiples efectos para la misma operación (giro, movimiento, etc)

                return true;
            case 2: //Warning
                foreach (string m in resultado.getMensajes()) //Mostrar todos los mensajes de la operación en la consola
                    this.getConsola().agregarMensaje(m, "advertencia"); //Si puede devolver más de un mensaje, en principio serían mensajes sobre múltiples efectos para la misma operación

                return true;
            case 3: //Effect
                foreach (string m in resultado.getMensajes()) //Mostrar todos los mensajes de la operación en la consola
                    this.getConsola().agregarMensaje(m, "normal"); //Si puede devolver más de un mensaje, en principio serían mensajes sobre múltiples efectos para la misma operación
                
                return true; //En caso de generar múltiples efectos para evaluar (mover y girar, por ejemplo) puede que cada efecto habilite o no la ejecución continuada del programa. De momento devuelvo true aún así.
            // The robot's volver is invoked once per message, so a failure carrying two messages
            // moves the robot back twice; a failure with no messages shows nothing and does not
            // move it back.
            case 4: //Failure
                foreach (string m in resultado.getMensajes()) //Mostrar todos los mensajes de la operación en la consola
                {
                    this.getConsola().agregarMensaje(m, "error");
                    this.getRobotSeleccionado().GetType().GetMethod("volver").Invoke(this.getRobotSeleccionado(), null); //Se vuelve a reubicar al robot (esto sería si hay algún choque o similar que vuelva la operación)
                }
                
                return false;
            default: //Para el arranque (antes de evaluar la primer instruccion)
                return true;
        }
    }

    /// <summary>
    /// Coroutine that runs the whole program; it must be started from a MonoBehaviour, and nested
    /// structures are run through the ProgramaHelper so each one finishes before the next top-level
    /// sentence.
    /// </summary>
    public IEnumerator ejecutarPrograma()
    {
        // Counters and feedback are reset before validation so a previous run's usage flags and
        // instruction count never leak into this one.
        this.instruccionesEjecutadas = 0;
        this.getFeedbackHelper().resetearFeedback();
        this.getFeedbackHelper().robotUsado = this.getRobotSeleccionado();
        this.getProgramaHelper().deshabilitarBotones();

        // Execution points are 1-based positions of the sentences as the program helper numbers
        // them; structures advance this same counter for their inner sentences.
        this.setPuntoEjecucion(1); //Iniciar en 0 marca un error en los casos en los que no hay ningún efecto para el primer PC
        this.getConsola().limpiar();

        // Validation writes its own messages, so the console is cleared first; an invalid program
        // skips execution but still reaches the reset at the end.
        bool programaValido = this.getPrograma().esValido(this.getConsola(), this.getRobotSeleccionado());

        if (programaValido)
        {
            foreach (SentenciaEjecutable sentencia in this.getPrograma().getInstrucciones()) //Recorrer sentencias del programa
            {
                // The stop mark is only checked between sentences, so an instruction already
                // started still runs and waits out its delay.
                if (this.getProgramaHelper().pararMark)
                {
                    break;
                }

                if (this.terminarPrograma ) //Si algún resultado de ejecución hizo que se active el flag de terminar, detengo la ejecución
                {
                    break;
                }

                this.getProgramaHelper().actualizarPuntoEjecucion(this.getPuntoEjecucion());

                if (sentencia is Instruccion) //Si es instrucción
                {
                    MethodInfo operacionAsociada = this.getRobotSeleccionado().GetType().GetMethod(((Instruccion)sentencia).getOperacionAsociada()); //Almaceno la operacion del robot asociada a la instruccion del programa
                    ResultadoEjecucion resultadoEjecucion = (ResultadoEjecucion)operacionAsociada.Invoke(this.getRobotSeleccionado(), null); //Ejecuto la operacion del robot para ver qué resultado devuelve

                  
                    if (!this.evaluarResultadoEjecucion(resultadoEjecucion))
                    { //Si no se cumplen las precondiciones, dar feedback al usuario y terminar la ejecución del programa
                        this.terminarPrograma = true;
                        break;
                    }
                    else
                    {
                        this.instruccionesEjecutadas += 1;
                        // The pause tracks the robot's animation speed plus a fixed margin; for
                        // example a speed of 2 gives 1/2 + 0.2 = 0.7 seconds. A speed of zero
                        // makes the division infinite.
                        yield return new WaitForSeconds((1f / this.getRobotSeleccionado().getRobotMovimientoHelper().getVelocidad())+0.2f); //Para esperar un poco entre instrucciones - cambié el wait for seconds para fijar la velocidad de la animacion
                    }
                }
                else if (sentencia is EstructuraRepetir)
                {
                    this.getFeedbackHelper().usoRepetir = true;
                    // Waiting on the nested coroutine keeps the sentences strictly ordered;
                    // without the yield the outer loop would race ahead of the structure.
                    yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraRepetir)sentencia));
                }
                else if (sentencia is EstructuraSi)
                {
                    this.getFeedbackHelper().usoSi = true;
                    yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraSi)sentencia));
                }
                else if (sentencia is EstructuraMientras)
                {
                    this.getFeedbackHelper().usoMientras = true;
                    yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraMientras)sentencia));
                }

                // After a structure returns it has already moved the point past its body, so this
                // single increment lands on the sentence that follows it.
                this.setPuntoEjecucion(this.getPuntoEjecucion() + 1);
            }
        }

        // End-of-run checks apply only if the run neither failed nor was stopped; collecting every
        // piece wins even when validation failed, because piece counts come from the map, not from
        // the run.
        if (!this.terminarPrograma && !this.getProgramaHelper().pararMark)
        { //Se validan ciertas condiciones al finalizar el programa (si no se abortó o se llegó a un efecto colateral que terminó el programa)
            if (this.getMapa().getCantPiezasTotales() == this.getRobotSeleccionado().getCantPiezasAgarradas())
            {
                this.getConsola().agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_TODAS_LAS_PIEZAS"), "normal");
                yield return new WaitForSeconds(1f);
                this.getFeedbackHelper().cantidadInstruccionesEjecutadas = this.instruccionesEjecutadas;
                this.getFeedbackHelper().mostrarFeedback();
               
                GameObject.Find("Sonidos").transform.Find("Win").GetComponent<AudioSource>().Play();
            }
            else if (programaValido)
            { //Si no se pudo construir el programa, no está bueno aconsejar al usuario que complete las piezas
                this.getConsola().agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_NO_TODAS_LAS_PIEZAS"), "advertencia");
                yield return new WaitForSeconds(1f);
            }
        }

        if (this.getProgramaHelper().pararMark)
        {
            this.getConsola().agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_PROGRAMA_ABORTADO"), "advertencia"); //Mensaje al abortar
        }

        // The map is reset before the robot, and this also redistributes random pieces, so every
        // run faces a freshly placed set of pieces.
        this.getMapa().reiniciar(); //Reinicio los casilleros (restauro el tipo predeterminado, destruyo balizas, etc)
        this.getRobotSeleccionado().reiniciar(); //Regreso el robot a la posición inicial
        this.terminarPrograma = false;
        this.getProgramaHelper().habilitarBotones();

        yield break;
    }

    /// <summary>
    /// Runs one repeat, if or while block. The inner sentence handling repeats the top-level logic;
    /// any change there must be made in all four copies.
    /// </summary>
    public IEnumerator ejecutarEstructura(EstructuraControl estructura)
    {
        if (estructura is EstructuraRepetir)
        {
            int puntoEjecucionInicial = this.getPuntoEjecucion();

            // Each pass restarts the highlight at the first inner sentence. Zero or negative
            // repetitions skip the body entirely.
            for(int i = 0; i < ((EstructuraRepetir)estructura).getRepeticiones(); i++) { //Bucle repetir
                
                this.setPuntoEjecucion(puntoEjecucionInicial + 1);

                foreach (SentenciaEjecutable sentencia in estructura.getSentencias())
                {
                    if (this.getProgramaHelper().pararMark)
                    {
                        break;
                    }

                    if (this.terminarPrograma) //Si algún resultado de ejecución hizo que se active el flag de terminar, detengo la ejecución
                    {
                        // This break only leaves the inner list; the for loop keeps going but
                        // every later pass breaks again at once, so a stop or failure costs no
                        // further steps.
                        break;
                    }

                    this.getProgramaHelper().actualizarPuntoEjecucion(this.getPuntoEjecucion());

                    if (sentencia is Instruccion)
                    {
                        MethodInfo operacionAsociada = this.getRobotSeleccionado().GetType().GetMethod(((Instruccion)sentencia).getOperacionAsociada());
                        ResultadoEjecucion resultadoEjecucion = (ResultadoEjecucion)operacionAsociada.Invoke(this.getRobotSeleccionado(), null);

                        if (!this.evaluarResultadoEjecucion(resultadoEjecucion))
                        { //Si no se cumplen las precondiciones, dar feedback al usuario y terminar la ejecución del programa
                            this.terminarPrograma = true;
                            break;
                        }
                        else
                        {
                            this.instruccionesEjecutadas+=1;
                            yield return new WaitForSeconds((1f / this.getRobotSeleccionado().getRobotMovimientoHelper().getVelocidad())+0.2f); //Para esperar un poco entre instrucciones - cambié el wait for seconds para fijar la velocidad de la animacion
                        }
                    }
                    // This is a separate if, not an else-if, so an instruction falls through these
                    // checks harmlessly; the point is still increased exactly once per sentence.
                    if (sentencia is EstructuraRepetir)
                    {
                        this.getFeedbackHelper().usoRepetir = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraRepetir)sentencia));
                    }
                    else if (sentencia is EstructuraSi)
                    {
                        this.getFeedbackHelper().usoSi = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraSi)sentencia));
                    }
                    else if (sentencia is EstructuraMientras)
                    {
                        this.getFeedbackHelper().usoMientras = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraMientras)sentencia));
                    }

                    this.setPuntoEjecucion(this.getPuntoEjecucion() + 1);
                }
            }

            // As for the if block below, so a body run zero times is jumped too.
            this.setPuntoEjecucion(puntoEjecucionInicial + estructura.getCantBloques() + 1);
        }
        else if (estructura is EstructuraSi)
        {
            int puntoEjecucionInicial = this.getPuntoEjecucion();
            MethodInfo operacionAsociadaCondicion = this.getRobotSeleccionado().GetType().GetMethod(((EstructuraSi)estructura).getCondicion().getOperacionAsociada()); //Almaceno la operacion de robot (es una condicion) asociada

            // The condition name is resolved by reflection on the robot type and must name a
            // public method returning bool taking no arguments, or Invoke or the cast throws.
            if ((bool)operacionAsociadaCondicion.Invoke(this.getRobotSeleccionado(), null))
            {//Solo se ejecuta la sentencia de la estructura si se cumple la condicion
                this.setPuntoEjecucion(puntoEjecucionInicial + 1);

                foreach (SentenciaEjecutable sentencia in estructura.getSentencias())
                {
                    if (this.getProgramaHelper().pararMark)
                    {
                        break;
                    }

                    if (this.terminarPrograma) //Si algún resultado de ejecución hizo que se active el flag de terminar, detengo la ejecución
                    {
                        break;
                    }

                    this.getProgramaHelper().actualizarPuntoEjecucion(this.getPuntoEjecucion());

                    if (sentencia is Instruccion)
                    {
                        MethodInfo operacionAsociada = this.getRobotSeleccionado().GetType().GetMethod(((Instruccion)sentencia).getOperacionAsociada()); //Almaceno la operacion asociada a la instruccion
                        ResultadoEjecucion resultadoEjecucion = (ResultadoEjecucion)operacionAsociada.Invoke(this.getRobotSeleccionado(), null);

                        if (!this.evaluarResultadoEjecucion(resultadoEjecucion))
                        { //Si no se cumplen las precondiciones, dar feedback al usuario y terminar la ejecución del programa
                            this.terminarPrograma = true;
                            break;
                        }
                        else
                        {
                            this.instruccionesEjecutadas+=1;
                            yield return new WaitForSeconds((1f / this.getRobotSeleccionado().getRobotMovimientoHelper().getVelocidad())+0.2f); //Para esperar un poco entre instrucciones - cambié el wait for seconds para fijar la velocidad de la animacion
                        }
                    }
                    if (sentencia is EstructuraRepetir)
                    {
                        this.getFeedbackHelper().usoRepetir = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraRepetir)sentencia));
                    }
                    else if (sentencia is EstructuraSi)
                    {
                        this.getFeedbackHelper().usoSi = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraSi)sentencia));
                    }
                    else if (sentencia is EstructuraMientras)
                    {
                        this.getFeedbackHelper().usoMientras = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraMientras)sentencia));
                    }

                    this.setPuntoEjecucion(this.getPuntoEjecucion() + 1);
                }
            }

            // The point is set to jump the whole body whether or not the condition held; for
            // example a block at 5 whose body takes 3 blocks resumes at its end block, 9, which the
            // caller's own increment then raises to 10.
            this.setPuntoEjecucion(puntoEjecucionInicial + estructura.getCantBloques() + 1);
        }
        else if (estructura is EstructuraMientras) 
        {
            int puntoEjecucionInicial = this.getPuntoEjecucion();

            MethodInfo operacionAsociadaCondicion = this.getRobotSeleccionado().GetType().GetMethod(((EstructuraMientras)estructura).getCondicion().getOperacionAsociada()); //Almaceno la operacion de robot (es una condicion) asociada
            //Aún no ejecuto la instruccion en realidad, por eso no la guardo en la variable resultadoEjecucion-chequeo en el bucle
            while ((bool)operacionAsociadaCondicion.Invoke(this.getRobotSeleccionado(), null))
            {//Se ejecutan las sentencias de la estructura mientras se cumpla la condicion
                if (this.getProgramaHelper().pararMark)
                {
                    break;
                }

                if (this.terminarPrograma) //Si algún resultado de ejecución hizo que se active el flag de terminar, detengo la ejecución
                {
                    break;
                }
                
                this.setPuntoEjecucion(puntoEjecucionInicial + 1);

                foreach (SentenciaEjecutable sentencia in estructura.getSentencias())
                {
                    if (this.getProgramaHelper().pararMark)
                    {
                        break;
                    }

                    if (this.terminarPrograma) //Si algún resultado de ejecución hizo que se active el flag de terminar, detengo la ejecución
                    {
                        break;
                    }

                    this.getProgramaHelper().actualizarPuntoEjecucion(this.getPuntoEjecucion());

                    if (sentencia is Instruccion)
                    {
                        MethodInfo operacionAsociada = this.getRobotSeleccionado().GetType().GetMethod(((Instruccion)sentencia).getOperacionAsociada()); //Almaceno la operacion asociada a la instruccion
                        ResultadoEjecucion resultadoEjecucion = (ResultadoEjecucion)operacionAsociada.Invoke(this.getRobotSeleccionado(), null);

                        if (!this.evaluarResultadoEjecucion(resultadoEjecucion))
                        { //Si no se cumplen las precondiciones, dar feedback al usuario y terminar la ejecución del programa
                            this.terminarPrograma = true;
                            break;
                        }
                        else
                        {
                            this.instruccionesEjecutadas += 1;
                            yield return new WaitForSeconds((1f / this.getRobotSeleccionado().getRobotMovimientoHelper().getVelocidad())+0.2f); //Para esperar un poco entre instrucciones - cambié el wait for seconds para fijar la velocidad de la animacion
                        }
                    }
                    if (sentencia is EstructuraRepetir)
                    {
                        this.getFeedbackHelper().usoRepetir = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraRepetir)sentencia));
                    }
                    else if (sentencia is EstructuraSi)
                    {
                        this.getFeedbackHelper().usoSi = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraSi)sentencia));
                    }
                    else if (sentencia is EstructuraMientras)
                    {
                        this.getFeedbackHelper().usoMientras = true;
                        yield return this.getProgramaHelper().StartCoroutine(this.ejecutarEstructura((EstructuraMientras)sentencia));
                    }

                    this.setPuntoEjecucion(this.getPuntoEjecucion() + 1);
                }
            }

            // The point is set the same way as for the if block, for example 5 + 3 + 1 = 9. A
            // condition that never turns false loops until the player stops the run.
            this.setPuntoEjecucion(puntoEjecucionInicial + estructura.getCantBloques() + 1);
        }
    }

    /// <summary>
    /// The choice is taken from the selection helper; the robot model is created only after the
    /// panel closes, with the robot just stored here.
    /// </summary>
    public void seleccionarRobot()
    {
        this.robotSeleccionado = this.getRobotSeleccionHelper().robotSeleccionado;
        this.getRobotSeleccionHelper().cambiarImagen(this.robotSeleccionado);
        this.getRobotSeleccionHelper().cerrarPanelDeEleccionDeRobot();
        this.getRobotSeleccionado().getRobotMovimientoHelper().crearModelo(this.getRobotSeleccionado());
    }
}
