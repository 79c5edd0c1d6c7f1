/*
 * Builds a playable level from the scenario JSON held in EscenariosSingleton. It lays out the map
 * cells, creates the robots, the control structures and the feedback targets, then wraps them in
 * an Escenario. Start runs these steps in a fixed order: the map comes first because every robot
 * is built with it, and the robots come before the Escenario, which starts on the first one. UI
 * callbacks then drive the level: seleccionarRobot refills the palette for the chosen robot,
 * construirPrograma builds the program from the editor and runs it as a coroutine, and salir loads
 * the return scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;
using SimpleJSON;
using System.Reflection;
using UnityEngine.SceneManagement;

public class EscenarioHelper : MonoBehaviour
{
    public Robot robotSeleccionado;

    /// <summary>
    /// Parent object handed to every cell constructor in initMapa.
    /// </summary>
    public GameObject padreMapa;
    /// <summary>
    /// UI container shared by robots, conditions and structures, all of which receive it in their
    /// constructors.
    /// </summary>
    public GameObject instruccionesUI;

    /// <summary>
    /// Only assigned at the end of Start, so construirPrograma, seleccionarRobot and
    /// crearInstruccionesDisponibles must not run before Start has finished.
    /// </summary>
    private Escenario escenario;
    private Consola consola;
    private Mapa mapa;
    private Programa programa;
    /// <summary>
    /// Built once per scenario and reused unchanged for every robot the player selects.
    /// </summary>
    private List<EstructuraControl> estructurasDisponibles;
    /// <summary>
    /// The order of this list matters, because Start picks element 0 as the initial robot.
    /// </summary>
    private List<Robot> robotsDisponibles;

    public GameObject programaHelper;
    public GameObject robotSeleccionHelper;
    public GameObject robotMovimientoHelper;
    public GameObject mapaHelper;
    public GameObject consolaHelper;
    public GameObject feedbackHelper;
    public GameObject camaraHelper;

    /// <summary>
    /// Used for the cell at (1,1) whatever type the JSON gives it.
    /// </summary>
    public GameObject prefabCasilleroPrimero;
    public GameObject prefabCasilleroVacio;
    public GameObject prefabCasilleroPieza;
    public GameObject prefabCasilleroPared;
    public GameObject prefabCasilleroCofre;
    public GameObject prefabCasilleroTierra;
    public GameObject prefabCasilleroAgua;

    public GameObject prefabInstruccion;
    public GameObject prefabCondicion;

    public GameObject prefabEstructuraSi;
    public GameObject prefabEstructuraMientras;
    public GameObject prefabEstructuraRepetir;

    /// <summary>
    /// Builds robotsDisponibles from one of two sources. Custom scenarios list robot names, and
    /// each name adds a robot, so a duplicated name adds two. Other scenarios add every robot the
    /// player owns, in the fixed order explorador, laserbot, drone, perrobot. Needs mapa, so it has
    /// to run after initMapa.
    /// </summary>
    private void initRobots()
    {
        robotsDisponibles = new List<Robot>();

        if (EscenariosSingleton.Instance.jsonEscenarioSeleccionado["esEscenarioCustom"].AsBool)
        {
            foreach (JSONNode robot in EscenariosSingleton.Instance.jsonEscenarioSeleccionado["robotsDisponibles"].AsArray)
            {
                // Unrecognised names fall through to default and add nothing.
                switch ((string)robot)
                {
                    case "explorador":
                        robotsDisponibles.Add(new RobotExplorador(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
                        break;

                    case "laserbot":
                        robotsDisponibles.Add(new RobotLaserbot(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
                        break;

                    case "drone":
                        robotsDisponibles.Add(new RobotDrone(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
                        break;

                    case "perrobot":
                        robotsDisponibles.Add(new RobotPerrobot(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
                        break;

                    default: break;
                }
            }
        }
        else
        {
            if (DataSingleton.Instance.tieneExplorador)
            {
                robotsDisponibles.Add(new RobotExplorador(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
            }

            if (DataSingleton.Instance.tieneLaserbot)
            {
                robotsDisponibles.Add(new RobotLaserbot(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
            }

            if (DataSingleton.Instance.tieneDrone)
            {
                robotsDisponibles.Add(new RobotDrone(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
            }

            if (DataSingleton.Instance.tienePerrobot)
            {
                robotsDisponibles.Add(new RobotPerrobot(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI));
            }
        }

        // Passes the finished list to the selection UI; robots added after this call would not be
        // offered.
        robotSeleccionHelper.GetComponent<RobotSeleccionHelper>().inicializar(robotsDisponibles);
    }

    /// <summary>
    /// Creates a fresh Mapa and fills it from the "casilleros" array. Along the way it counts the
    /// tierra and cofre cells into FeedbackHelper, places the pieces and fits the camera.
    /// </summary>
    private void initMapa()
    {
        mapa = new Mapa(feedbackHelper);
        // Both counters are reset before counting, so they reflect only this map and not a
        // previously loaded one.
        feedbackHelper.GetComponent<FeedbackHelper>().cantCasillerosCofre = 0;
        feedbackHelper.GetComponent<FeedbackHelper>().cantCasillerosTierra = 0;

        foreach(JSONNode casillero in EscenariosSingleton.Instance.jsonEscenarioSeleccionado["casilleros"].AsArray)
        {
            // The (1,1) cell always becomes a CasilleroVacio with the first-cell prefab, and its
            // "tipo" is ignored. For example, a "cofre" at (1,1) yields an empty cell and leaves
            // cantCasillerosCofre at 0.
            if (casillero["x"].AsInt == 1 && casillero["y"].AsInt == 1)
            {
                Punto punto1 = new Punto(1, 1);
                mapa.agregarCasillero(punto1, new CasilleroVacio(punto1, prefabCasilleroPrimero, padreMapa));
            }
            else
            {
                // A type not listed here adds no cell at that point.
                switch ((string)casillero["tipo"])
                {
                    case "vacio":
                        Punto punto = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        mapa.agregarCasillero(punto, new CasilleroVacio(punto, prefabCasilleroVacio, padreMapa));
                        break;

                    case "pieza":
                        Punto punto2 = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        mapa.agregarCasillero(punto2, new CasilleroPieza(punto2, prefabCasilleroPieza, padreMapa));
                        break;

                    case "pared":
                        Punto punto3 = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        mapa.agregarCasillero(punto3, new CasilleroPared(punto3, prefabCasilleroPared, padreMapa));
                        break;

                    case "agua":
                        Punto punto4 = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        mapa.agregarCasillero(punto4, new CasilleroAgua(punto4, prefabCasilleroAgua, padreMapa));
                        break;

                    case "tierra":
                        Punto punto5 = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        // Only tierra cells receive the feedbackHelper in their constructor.
                        mapa.agregarCasillero(punto5, new CasilleroTierra(punto5, prefabCasilleroTierra, padreMapa, feedbackHelper));
                        feedbackHelper.GetComponent<FeedbackHelper>().cantCasillerosTierra++;
                        break;

                    case "cofre":
                        Punto punto6 = new Punto(casillero["x"].AsInt, casillero["y"].AsInt);
                        mapa.agregarCasillero(punto6, new CasilleroCofre(punto6, prefabCasilleroCofre, padreMapa));
                        feedbackHelper.GetComponent<FeedbackHelper>().cantCasillerosCofre++;
                        break;

                    default: break;
                }
            }
        }

        // Called only after every cell is added, so the pieces are placed over the complete map.
        mapa.repartirPiezas();

        // Runs last, so the camera is fitted to the finished map.
        camaraHelper.GetComponent<CamaraHelper>().acomodarCamaraAlMapa(mapa);
    }

    /// <summary>
    /// Creates one template structure for each name in "estructurasDisponibles" and ignores unknown
    /// names. Si and Mientras start with a Condicion holding two empty strings, and Repetir starts
    /// with a count of 1.
    /// </summary>
    public void initEstructuras()
    {
        estructurasDisponibles = new List<EstructuraControl>();

        foreach (JSONNode estructura in EscenariosSingleton.Instance.jsonEscenarioSeleccionado["estructurasDisponibles"].AsArray)
        {
            switch ((string)estructura)
            {
                case "si":
                    estructurasDisponibles.Add(new EstructuraSi("Si", new Condicion(string.Empty, string.Empty, prefabCondicion, instruccionesUI), prefabEstructuraSi, instruccionesUI));
                    break;

                case "mientras":
                    estructurasDisponibles.Add(new EstructuraMientras("Mientras", new Condicion(string.Empty, string.Empty, prefabCondicion, instruccionesUI), prefabEstructuraMientras, instruccionesUI));
                    break;

                case "repetir":
                    estructurasDisponibles.Add(new EstructuraRepetir("Repetir", 1, prefabEstructuraRepetir, instruccionesUI));
                    break;

                default: break;
            }
        }
    }

    /// <summary>
    /// Copies the scenario's targets into FeedbackHelper: the optimal executed and written
    /// instruction counts and the "must use repetir" flag for each robot, plus the si and mientras
    /// flags for the whole scenario. It then calls inicializarFeedback.
    /// </summary>
    public void initFeedback()
    {
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEjecutadasExplorador = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEjecutadas"]["explorador"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEjecutadasLaserbot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEjecutadas"]["laserbot"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEjecutadasDrone = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEjecutadas"]["drone"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEjecutadasPerrobot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEjecutadas"]["perrobot"].AsInt;

        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEscritasExplorador = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEscritas"]["explorador"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEscritasLaserbot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEscritas"]["laserbot"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEscritasDrone = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEscritas"]["drone"].AsInt;
        feedbackHelper.GetComponent<FeedbackHelper>().cantidadOptimaInstruccionesEscritasPerrobot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["cantidadOptimaInstruccionesEscritas"]["perrobot"].AsInt;

        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarRepetirExplorador = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarRepetir"]["explorador"].AsBool;
        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarRepetirLaserbot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarRepetir"]["laserbot"].AsBool;
        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarRepetirDrone = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarRepetir"]["drone"].AsBool;
        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarRepetirPerrobot = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarRepetir"]["perrobot"].AsBool;

        // Unlike repetir, these two flags are read once for the scenario rather than once per
        // robot.
        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarSi = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarSi"].AsBool;
        feedbackHelper.GetComponent<FeedbackHelper>().debeUsarMientras = EscenariosSingleton.Instance.jsonEscenarioSeleccionado["deberiaUsarMientras"].AsBool;

        // Comes after all assignments above so the feedback setup sees the values for this
        // scenario.
        feedbackHelper.GetComponent<FeedbackHelper>().inicializarFeedback();
    }

    /// <summary>
    /// Each init step relies on the previous ones: robots need mapa, and the Escenario needs mapa,
    /// a non-empty robotsDisponibles and the consola created just before it.
    /// </summary>
    void Start()
    {
        // Raises the profiler's per-frame sample limit before the scene builds its objects.
        Profiler.maxNumberOfSamplesPerFrame = 2000000;
        initMapa();
        initRobots();
        initEstructuras();
        initFeedback();

        consola = new Consola(consolaHelper);
        // Indexing [0] requires at least one robot. A custom scenario with no recognised names, or
        // a player who owns no robot, leaves the list empty and makes this line throw.
        escenario = new Escenario("Escenario 1", consola, mapa, robotsDisponibles[0], programaHelper, robotSeleccionHelper, mapaHelper, feedbackHelper);
    }

    /// <summary>
    /// Reads the program from the editor at the moment of the call and sets it on the escenario
    /// before the coroutine starts, so the run uses the current edits.
    /// </summary>
    public void construirPrograma()
    {
        escenario.setPrograma(programaHelper.GetComponent<ProgramaHelper>().construirPrograma());
        StartCoroutine(escenario.ejecutarPrograma());
    }

    public void seleccionarRobot()
    {
        // The escenario must update its selected robot first, because the palette rebuild below
        // reads getRobotSeleccionado.
        escenario.seleccionarRobot();
        crearInstruccionesDisponibles();
    }

    /// <summary>
    /// Rebuilds the palette from scratch. It runs agregarComoDisponible on the selected robot's
    /// normal instructions, then its special instructions, then the shared structures, then the
    /// robot's special conditions.
    /// </summary>
    public void crearInstruccionesDisponibles()
    {
        // Clearing first keeps the previous robot's entries from staying in the palette.
        programaHelper.GetComponent<ProgramaHelper>().limpiarInstruccionesDisponibles();
        
        // The getter is found by name on the runtime type and invoked with no arguments. It must
        // be a public parameterless method returning List<Instruccion>; otherwise GetMethod
        // returns null or the cast fails, and the rebuild stops here.
        foreach(Instruccion instruccion in (List<Instruccion>)(escenario.getRobotSeleccionado().GetType()).GetMethod("getInstruccionesDisponibles").Invoke(escenario.getRobotSeleccionado(), null))
        {
            (instruccion.GetType()).GetMethod("agregarComoDisponible").Invoke(instruccion, null);
        }

        foreach (Instruccion instruccion in (List<Instruccion>)(escenario.getRobotSeleccionado().GetType()).GetMethod("getInstruccionesEspeciales").Invoke(escenario.getRobotSeleccionado(), null))
        {
            (instruccion.GetType()).GetMethod("agregarComoDisponible").Invoke(instruccion, null);
        }

        // The same structure objects are re-added on every robot change, since initEstructuras
        // runs only once.
        foreach (EstructuraControl estructura in estructurasDisponibles)
        {
            (estructura.GetType()).GetMethod("agregarComoDisponible").Invoke(estructura, null);
        }

        // Like the instruction getters, getCondicionesEspeciales must be a public parameterless
        // method, here returning List<Condicion>.
        foreach (Condicion condicion in (List<Condicion>)(escenario.getRobotSeleccionado().GetType()).GetMethod("getCondicionesEspeciales").Invoke(escenario.getRobotSeleccionado(), null))
        {
            (condicion.GetType()).GetMethod("agregarComoDisponible").Invoke(condicion, null);
        }
    }

    public void salir()
    {
        // Loads whatever scene EscenariosSingleton names as the return target; this object is
        // destroyed with the current scene.
        SceneManager.LoadScene(EscenariosSingleton.Instance.escenaVolver);
    }

    public IEnumerator guardarProgreso()
    {
        yield break;
    }
}
