/*
 * Builds the level-selection menu and the level scene. escenario works in three passes: first it
 * makes the level's templates under Motor.raizPrefabs (tiles, program blocks, robot models,
 * tutorials), then the live objects (world, sounds, canvas panels and one object per helper under
 * Helpers), and last it copies references into the helpers' fields. Several fields share one
 * object: the program panel goes to the Dropzone, ProgramaHelper and FeedbackHelper, and the
 * instruction and condition blocks go to three helpers, so a change to one of these objects
 * reaches every holder. Entrada.arrastrar and buscarBloque depend on the tags and labels set here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Choosing a level and playing it.</summary>
public static partial class Escenas
{
    private static void registrarEscenario()
    {
        Motor.registrarEscena("MenuSeleccionEscenario", menuSeleccionEscenario);
        Motor.registrarEscena("Escenario", escenario);
    }

    private static void menuSeleccionEscenario()
    {
        Transform canvas = objeto("Canvas", null).transform;
        MenuSeleccionEscenario menu = canvas.gameObject.AddComponent<MenuSeleccionEscenario>();
        for (int i = 1; i <= 10; i++)
        {
            // A for loop shares one i across passes, so without this copy every button would pass
            // 11; numero is fresh for each pass and gives 1 to 10.
            int numero = i;
            boton("Escenario " + i, canvas, () => menu.seleccionarEscenario(numero));
        }
    }

    // ---- prefabs of the level

    private static GameObject prefab(string nombre)
    {
        // Every template goes under Motor.raizPrefabs rather than at the scene root.
        return objeto(nombre, Motor.raizPrefabs);
    }

    private static void hijos(Transform padre, bool activos, params string[] nombres)
    {
        // Each named child is made and given the same active flag as the others.
        foreach (string n in nombres) objeto(n, padre).SetActive(activos);
    }

    /// <summary>A tile with the children its Casillero looks up.</summary>
    private static GameObject casillero(string nombre)
    {
        // A tile holds only its Image here; escenario adds its children afterwards.
        GameObject go = prefab(nombre);
        go.AddComponent<Image>();
        return go;
    }

    /// <summary>
    /// A block that can be dragged: its label first, so GetComponentInChildren finds it; its
    /// Draggable's instruccionPrefab is the block itself.
    /// </summary>
    private static GameObject bloque(string nombre, string tag, string etiqueta, GameObject prefabFin)
    {
        GameObject go = prefab(nombre);
        // The tag is what tells block kinds apart; Si and Mientras share sentenciaEstructura and
        // differ only by the helper fields they are put in.
        go.tag = tag;
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        go.AddComponent<CanvasGroup>();
        go.AddComponent<LayoutElement>().preferredHeight = 30;
        // The label starts empty and is named by etiqueta; Entrada.buscarBloque matches a block by
        // the text of the first Text below it, so this label's text is the name arrastrar accepts.
        texto(etiqueta, go.transform, string.Empty);
        // The highlight child has its Image disabled from the start.
        objeto("highlight", go.transform).AddComponent<Image>().enabled = false;
        Draggable d = go.AddComponent<Draggable>();
        d.instruccionPrefab = go;
        // Structures pass the Fin block here; plain blocks and Fin itself pass null.
        d.prefabEstructuraFin = prefabFin;
        go.AddComponent<SentenciaModel>();
        go.AddComponent<CursorGrab>();
        return go;
    }

    private static GameObject estructura(string nombre, string tag, GameObject fin)
    {
        // condicion is a child with its own SentenciaModel, separate from the one that bloque put
        // on the structure itself.
        GameObject go = bloque(nombre, tag, "Text", fin);
        go.AddComponent<EstructurasHover>();
        GameObject condicion = objeto("condicion", go.transform);
        SentenciaModel modelo = condicion.AddComponent<SentenciaModel>();
        if (tag == "sentenciaEstructuraRepetir")
        {
            // Repetir starts at 1 repetition with a matching Cantidad text of "1", and its Mas and
            // Menos buttons call the child model directly.
            modelo.setRepeticiones(1);
            texto("Cantidad", condicion.transform, "1");
            boton("Mas", condicion.transform, modelo.aumentarRepeticiones);
            boton("Menos", condicion.transform, modelo.disminuirRepeticiones);
        }
        else
        {
            // Si and Mientras start with an empty operation and an empty nombre text.
            modelo.setOperacionAsociada(string.Empty);
            texto("nombre", condicion.transform, string.Empty);
        }
        // The condition child is built inactive in every structure.
        condicion.SetActive(false);
        return go;
    }

    private static GameObject modeloRobot(string nombre, StateMachineBehaviour idle, StateMachineBehaviour agarrar, StateMachineBehaviour destruir)
    {
        GameObject go = prefab(nombre);
        Animator animator = go.AddComponent<Animator>();
        // One ActualizarVelocidadAnimator instance is shared by every state of this robot.
        ActualizarVelocidadAnimator velocidad = new ActualizarVelocidadAnimator();
        // Idle, Agarrar and Destruir take the given behaviour ahead of the speed one, or the speed
        // one alone when null is passed; the Explorador passes null for all three.
        animator.agregarEstado("Idle", "Idle", idle == null ? new StateMachineBehaviour[] { velocidad } : new[] { idle, velocidad });
        foreach (string estado in new[] { "Avanzar", "Chocar", "Izquierda", "Derecha", "Terminar", "Excavar" })
        {
            animator.agregarEstado(estado, estado, velocidad);
        }
        animator.agregarEstado("Agarrar", "Agarrar", agarrar == null ? new StateMachineBehaviour[] { velocidad } : new[] { agarrar, velocidad });
        animator.agregarEstado("Destruir", "Destruir", destruir == null ? new StateMachineBehaviour[] { velocidad } : new[] { destruir, velocidad });
        GameObject camara = objeto("Camara Robot", go.transform);
        camara.AddComponent<Camera>();
        camara.AddComponent<CamaraModel>();
        // The robot's own camera is built inactive; the main camera is built separately and handed
        // to CamaraHelper.
        camara.SetActive(false);
        return go;
    }

    /// <summary>
    /// A tutorial as the level JSON names it: its title and, under "placas", one inactive slide per
    /// TUTORIALES_<X>_PLACA_<n> key, each with its texts and a video that its Control button plays.
    /// </summary>
    private static GameObject tutorial(string nombre, Dictionary<string, string> claves)
    {
        // For "inicial" the key stem is TUTORIALES_OBJETIVO; for "pieza" it is TUTORIALES_PIEZA.
        string clave = "TUTORIALES_" + claveTutorial(nombre, "OBJETIVO");
        GameObject go = prefab("Tutorial " + nombre);
        textoI18n("Titulo", go.transform, clave + "_TITULO");
        Transform placas = objeto("placas", go.transform).transform;
        // Slides are counted from 1 until the first missing _TITULO key in the es-int table, so a
        // gap ends the list, and a tutorial with no _PLACA_1_TITULO key gets no slides.
        for (int n = 1; claves.ContainsKey(clave + "_PLACA_" + n + "_TITULO"); n++)
        {
            GameObject placa = objeto("Placa" + n, placas);
            textoI18n("Titulo", placa.transform, clave + "_PLACA_" + n + "_TITULO");
            textoI18n("Explicacion", placa.transform, clave + "_PLACA_" + n + "_EXPLICACION");
            GameObject video = objeto("Video", placa.transform);
            video.AddComponent<RawImage>().texture = new MovieTexture { duration = 5 };
            video.AddComponent<AudioSource>();
            // The TutorialesVideo is added to the video object, and its playTutorial becomes
            // Control's listener in the same step.
            boton("Control", video.transform, video.AddComponent<TutorialesVideo>().playTutorial);
            placa.SetActive(false);
        }
        return go;
    }

    /// <summary>
    /// The tutorial panel that TutorialesHelper fills from the level's "tutoriales", and the guides
    /// menu that the Guias button opens: a button per tutorial, each opening that one alone.
    /// </summary>
    private static void tutoriales(Transform canvas, Transform helpers, GameObject botonGuias)
    {
        Dictionary<string, string> claves = new Dictionary<string, string>();
        InitI18nEscenarios.es_int(claves);
        TutorialesHelper tut = objeto("TutorialesHelper", helpers).AddComponent<TutorialesHelper>();
        GameObject[] prefabs = new GameObject[NOMBRES_TUTORIALES.Length];
        // prefabs follows the order of NOMBRES_TUTORIALES and the assignments below pick them by
        // index, so the array's order and these thirteen lines change together.
        for (int i = 0; i < prefabs.Length; i++) prefabs[i] = tutorial(NOMBRES_TUTORIALES[i], claves);
        tut.prefabTutorialObjetivo = prefabs[0];
        tut.prefabTutorialCasilleroPieza = prefabs[1];
        tut.prefabTutorialCasilleroPared = prefabs[2];
        tut.prefabTutorialCasilleroAgua = prefabs[3];
        tut.prefabTutorialCasilleroCofre = prefabs[4];
        tut.prefabTutorialCasilleroTierra = prefabs[5];
        tut.prefabTutorialRobotExplorador = prefabs[6];
        tut.prefabTutorialRobotLaserbot = prefabs[7];
        tut.prefabTutorialRobotDrone = prefabs[8];
        tut.prefabTutorialRobotPerrobot = prefabs[9];
        tut.prefabTutorialEstructuraSi = prefabs[10];
        tut.prefabTutorialEstructuraRepetir = prefabs[11];
        tut.prefabTutorialEstructuraMientras = prefabs[12];

        GameObject panel = objeto("PanelTutoriales", canvas);
        Transform marco = objeto("Panel Tutoriales", panel.transform).transform;
        tut.panelTutoriales = panel;
        tut.contenedorTutoriales = objeto("Tutoriales", marco);
        tut.botonAnterior = botonI18n("Anterior", marco, tut.anterior, "ESCENARIOS_PANEL_TUTORIALES_BOTON_ANTERIOR").gameObject;
        // The scripts switch this label to "finish" and back, so no I18nText writes over it.
        tut.botonSiguiente = boton("Siguiente", marco, tut.siguiente).gameObject;
        // The label is read once, when the scene is built, in the language I18n holds at that
        // moment.
        tut.botonSiguiente.GetComponentInChildren<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE");
        // Closing stops the current tutorial first, then closes the panel.
        botonI18n("Cerrar", marco, () => { tut.pararTutorialActual(); tut.cerrarPanel(); }, "ESCENARIOS_PANEL_TUTORIALES_BOTON_CERRAR");
        panel.SetActive(false);

        GameObject guias = objeto("MenuGuias", canvas);
        textoI18n("Titulo", guias.transform, "ESCENARIOS_GUIAS_TITULO");
        foreach (string nombre in NOMBRES_TUTORIALES)
        {
            // Each Guia button hides the guides menu before opening its tutorial by name; the key
            // for inicial is ESCENARIOS_GUIAS_INTRODUCCION, and for the others it is
            // ESCENARIOS_GUIAS_ plus the name in capitals.
            botonI18n("Guia " + nombre, guias.transform, () => { guias.SetActive(false); tut.abrirTutorial(nombre); }, "ESCENARIOS_GUIAS_" + claveTutorial(nombre, "INTRODUCCION"));
        }
        botonI18n("CerrarGuias", guias.transform, () => guias.SetActive(false), "ESCENARIOS_GUIAS_CERRAR");
        guias.SetActive(false);
        // The Guias button is built with no action, so this listener is the only one it gets.
        botonGuias.GetComponent<Button>().onClick.AddListener(() => guias.SetActive(true));
    }

    /// <summary>The tutorials by the names the level JSON gives them, in TutorialesHelper's order.</summary>
    private static readonly string[] NOMBRES_TUTORIALES = { "inicial", "pieza", "pared", "agua", "cofre", "tierra", "explorador", "laserbot", "drone", "perrobot", "si", "repetir", "mientras" };

    /// <summary>A tutorial's part of its i18n keys: its name in capitals, and "inicial" as given.</summary>
    private static string claveTutorial(string nombre, string inicial)
    {
        // "inicial" becomes whatever is passed for it, such as OBJETIVO, while "drone" becomes
        // DRONE.
        return nombre == "inicial" ? inicial : nombre.ToUpper();
    }

    // ---- the level

    private static void escenario()
    {
        // Tiles
        GameObject primero = casillero("Primero");
        GameObject vacio = casillero("Vacio");
        GameObject pieza = casillero("Pieza");
        // Pieza keeps its three pieces directly under the tile, all inactive.
        hijos(pieza.transform, false, "pieza1", "pieza2", "pieza3");
        GameObject pared = casillero("Pared");
        objeto("pared", pared.transform);
        // The wall's explosion starts inactive, beside the standing wall child.
        GameObject explosion = objeto("explosion", pared.transform);
        explosion.AddComponent<Rigidbody>();
        explosion.AddComponent<ExplosionPared>();
        explosion.SetActive(false);
        GameObject cofre = casillero("Cofre");
        // In the chest, the three pieces sit under a cofre child rather than under the tile.
        hijos(objeto("cofre", cofre.transform).transform, false, "pieza1", "pieza2", "pieza3");
        GameObject tierra = casillero("Tierra");
        objeto("tierra", tierra.transform);
        // Tierra's three pieces and three particle objects all start inactive, under the tile next
        // to its tierra child.
        hijos(tierra.transform, false, "pieza1", "pieza2", "pieza3", "Excavar Particulas Lento", "Excavar Particulas Medio", "Excavar Particulas Rapido");
        tierra.AddComponent<ParticulasTierra>();
        GameObject agua = casillero("Agua");

        // Blocks
        GameObject fin = bloque("Fin", "sentenciaFin", "Text", null);
        // Only Fin gets its label text here, so arrastrar can name it as Fin; the other blocks'
        // labels start empty.
        fin.GetComponentInChildren<Text>().text = "Fin";
        fin.AddComponent<EstructurasHover>();
        GameObject instruccion = bloque("Instruccion", "sentenciaInstruccion", "Text", null);
        GameObject condicion = bloque("Condicion", "sentenciaCondicion", "nombre", null);
        // The three structures share this one Fin block as prefabEstructuraFin.
        GameObject si = estructura("Si", "sentenciaEstructura", fin);
        GameObject mientras = estructura("Mientras", "sentenciaEstructura", fin);
        GameObject repetir = estructura("Repetir", "sentenciaEstructuraRepetir", fin);
        GameObject mensaje = prefab("Mensaje");
        mensaje.AddComponent<Text>();

        // Robot models
        GameObject explorador = modeloRobot("Explorador", null, null, null);
        GameObject laserbot = modeloRobot("Laserbot", new LaserbotIdle(), new LaserbotAbrirCaja(), new LaserbotDestruirParticulas());
        // The laser sits at the end of a chain of nested children (Armature, torso,
        // brazoSuperiorDerecho, brazoInferiorDerecho, Cube.003) and starts inactive.
        GameObject laser = objeto("Laser Rapido", objeto("Cube.003", objeto("brazoInferiorDerecho", objeto("brazoSuperiorDerecho", objeto("torso", objeto("Armature", laserbot.transform).transform).transform).transform).transform).transform);
        laser.SetActive(false);
        GameObject drone = modeloRobot("Drone", null, new DroneAgarrarParticulas(), null);
        // The drone's particle child starts inactive.
        objeto("Agarrar Particulas", drone.transform).SetActive(false);
        GameObject perrobot = modeloRobot("Perrobot", new PerrobotIdle(), null, null);

        // The world: the main camera beside the tiles
        Transform mundo = objeto("Mundo", null).transform;
        GameObject camaraPrincipal = objeto("Camara Principal", mundo);
        camaraPrincipal.AddComponent<Camera>();
        camaraPrincipal.AddComponent<CamaraModel>();
        // The main camera and the tiles' parent both hang under Mundo.
        GameObject casilleros = objeto("Casilleros", mundo);

        Transform sonidos = objeto("Sonidos", null).transform;
        // Win, Error and InstruccionDrop each get a bare AudioSource.
        foreach (string s in new[] { "Win", "Error", "InstruccionDrop" }) objeto(s, sonidos).AddComponent<AudioSource>();
        GameObject musica = objeto("Musica", sonidos);
        AudioSource fondo = musica.AddComponent<AudioSource>();
        // The music plays at 0.3 volume from the moment the scene is built.
        fondo.volume = 0.3f;
        fondo.Play();
        musica.AddComponent<Musica>();

        Transform canvas = objeto("Canvas", null).transform;
        Transform helpers = objeto("Helpers", null).transform;
        // Each helper lives on its own object under Helpers, since the other helpers' fields hold
        // the object rather than the component.
        EscenarioHelper escenario = objeto("EscenarioHelper", helpers).AddComponent<EscenarioHelper>();
        ProgramaHelper programa = objeto("ProgramaHelper", helpers).AddComponent<ProgramaHelper>();
        RobotSeleccionHelper seleccion = objeto("RobotSeleccionHelper", helpers).AddComponent<RobotSeleccionHelper>();
        RobotMovimientoHelper movimiento = objeto("RobotMovimientoHelper", helpers).AddComponent<RobotMovimientoHelper>();
        MapaHelper mapa = objeto("MapaHelper", helpers).AddComponent<MapaHelper>();
        ConsolaHelper consola = objeto("ConsolaHelper", helpers).AddComponent<ConsolaHelper>();
        FeedbackHelper feedback = objeto("FeedbackHelper", helpers).AddComponent<FeedbackHelper>();
        CamaraHelper camara = objeto("CamaraHelper", helpers).AddComponent<CamaraHelper>();
        NotificacionesHelper notificaciones = objeto("NotificacionesHelper", helpers).AddComponent<NotificacionesHelper>();

        // Speed
        Slider slider = objeto("Slider", canvas).AddComponent<Slider>();
        // The speed slider runs from 0.5 to 3 and starts at 1; RobotMovimientoHelper receives its
        // object further down.
        slider.minValue = 0.5f;
        slider.maxValue = 3;
        slider.value = 1;

        // Palette, program and console
        textoI18n("TituloInstrucciones", canvas, "ESCENARIOS_TITULO_PANEL_INSTRUCCIONES");
        GameObject paleta = objeto("Instrucciones", canvas);
        // Entrada.buscarBloque finds the palette by this tag and searches it before the program.
        paleta.tag = "panelInstrucciones";
        textoI18n("TituloPrograma", canvas, "ESCENARIOS_TITULO_PANEL_PROGRAMA");
        GameObject vista = objeto("VistaPrograma", canvas);
        vista.AddComponent<ScrollRect>();
        GameObject panelPrograma = objeto("Programa", vista.transform);
        panelPrograma.tag = "panelPrograma";
        GameObject scrollbar = objeto("ScrollbarPrograma", vista.transform);
        scrollbar.AddComponent<Scrollbar>();
        // The Dropzone fills the very panel it sits on; Entrada.arrastrar finds it with
        // FindObjectOfType and lays out this panel's children.
        Dropzone zona = panelPrograma.AddComponent<Dropzone>();
        zona.panelALlenar = panelPrograma;
        zona.scrollbar = scrollbar;

        GameObject vistaConsola = objeto("VistaConsola", canvas);
        vistaConsola.AddComponent<ScrollRect>();
        GameObject panelConsola = objeto("Consola", vistaConsola.transform);
        Transform luces = objeto("Luces", vistaConsola.transform).transform;
        consola.consolaLuzVerde = objeto("LuzVerde", luces);
        consola.consolaLuzAmarilla = objeto("LuzAmarilla", luces);
        consola.consolaLuzRoja = objeto("LuzRoja", luces);
        // The three console lights start off.
        foreach (GameObject luz in new[] { consola.consolaLuzVerde, consola.consolaLuzAmarilla, consola.consolaLuzRoja }) luz.SetActive(false);
        consola.prefabMensajeConsola = mensaje;
        consola.consolaUI = panelConsola;
        consola.scrollbar = vistaConsola;
        consola.colorNormal = Color.green;
        consola.colorAdvertencia = Color.yellow;
        consola.colorError = Color.red;
        consola.feedbackHelper = feedback.gameObject;

        // Buttons around the program
        programa.botonEjecutar = boton("Ejecutar", canvas, escenario.construirPrograma).gameObject;
        programa.botonParar = boton("Parar", canvas, programa.parar).gameObject;
        programa.botonParar.SetActive(false);
        programa.botonBorrar = boton("Borrar", canvas, programa.limpiarPrograma).gameObject;
        programa.botonCambiarRobot = boton("CambiarRobot", canvas, seleccion.abrirPanelDeEleccionDeRobot).gameObject;
        // Guias is built with no action here; tutoriales adds its listener.
        programa.botonTutoriales = boton("Guias", canvas, null).gameObject;
        tutoriales(canvas, helpers, programa.botonTutoriales);
        programa.botonSalir = boton("Salir", canvas, escenario.salir).gameObject;
        boton("Camara", canvas, camara.cambiarCamara);

        // Feedback and badge panels
        GameObject panelFeedback = objeto("Feedback", canvas);
        Transform pf = objeto("Panel", panelFeedback.transform).transform;
        textoI18n("Titulo", pf, "ESCENARIOS_PANEL_FEEDBACK_TITULO");
        // badgeFeedback is filled with badge images further down.
        Transform badgeFeedback = objeto("Badge", pf).transform;
        Transform fb = objeto("Feedback", pf).transform;
        texto("Text", objeto("Subtitulo", fb).transform, string.Empty);
        texto("Tips", fb, string.Empty);
        // Reintentar only hides the feedback panel, while Continuar leaves through
        // escenario.salir.
        boton("Reintentar", pf, () => panelFeedback.SetActive(false));
        boton("Continuar", pf, escenario.salir);

        GameObject panelInsignia = objeto("Insignia", canvas);
        Transform pi = objeto("Panel", panelInsignia.transform).transform;
        Transform badgeInsignia = objeto("Badge", pi).transform;
        // FeedbackHelper writes the earned badge's name here, so no I18nText writes over it.
        texto("Nombre Insignia", pi, Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_INSIGNIA_SIN_INSIGNIA"));
        boton("Cerrar", pi, () => panelInsignia.SetActive(false));
        // Both badge holders get six images named 0 to 5, with only 0 shown at the start.
        for (int i = 0; i <= 5; i++)
        {
            objeto(i.ToString(), badgeFeedback).AddComponent<Image>().gameObject.SetActive(i == 0);
            objeto(i.ToString(), badgeInsignia).AddComponent<Image>().gameObject.SetActive(i == 0);
        }
        // BotonInsignia reopens the badge panel that its Cerrar button hides.
        programa.botonBadge = boton("BotonInsignia", canvas, () => panelInsignia.SetActive(true)).gameObject;
        // The panels are hidden only after all their children are built.
        panelFeedback.SetActive(false);
        panelInsignia.SetActive(false);

        GameObject avisos = objeto("Notificaciones", canvas);
        avisos.AddComponent<Text>();
        avisos.AddComponent<Notificaciones>();
        avisos.SetActive(false);
        // The notifications object starts hidden, and NotificacionesHelper holds it.
        notificaciones.notificaciones = avisos;

        // Robot panel
        GameObject panelRobot = objeto("PanelRobot", canvas);
        textoI18n("TituloRobot", panelRobot.transform, "ESCENARIOS_SELECCION_ROBOT_TITULO");
        seleccion.panelEleccionDeRobot = panelRobot;
        seleccion.textoNombre = texto("Nombre", panelRobot.transform, string.Empty).gameObject;
        seleccion.textoDescripcion = texto("Descripcion", panelRobot.transform, string.Empty).gameObject;
        seleccion.textoDondeSeConsigue = texto("Lugar", panelRobot.transform, string.Empty).gameObject;
        seleccion.instruccionesPanelUI = objeto("InstruccionesRobot", panelRobot.transform);
        GameObject[] candados = new GameObject[4];
        GameObject[] resaltados = new GameObject[4];
        string[] nombres = { "Explorador", "Laserbot", "Drone", "Perrobot" };
        for (int i = 0; i < 4; i++)
        {
            // clave is the lower-case name, such as laserbot, and is declared inside the loop so
            // each button passes its own.
            string clave = nombres[i].ToLower();
            Transform robot = boton(nombres[i], panelRobot.transform, () => seleccion.cambiarDatos(clave)).transform;
            candados[i] = objeto("Candado" + nombres[i], robot);
            resaltados[i] = objeto("Highlight" + nombres[i], robot);
            // Each robot button gets a lock child, left active, and a highlight child, hidden.
            resaltados[i].SetActive(false);
        }
        seleccion.CandadoExplorador = candados[0];
        seleccion.CandadoLaserbot = candados[1];
        seleccion.CandadoDrone = candados[2];
        seleccion.CandadoPerrobot = candados[3];
        seleccion.hightlightExplorador = resaltados[0];
        seleccion.hightlightLaserbot = resaltados[1];
        seleccion.hightlightDrone = resaltados[2];
        seleccion.hightlightPerrobot = resaltados[3];
        boton("Seleccionar", panelRobot.transform, escenario.seleccionarRobot);
        boton("Cancelar", panelRobot.transform, seleccion.cerrarPanelDeEleccionDeRobot);
        Transform imagenes = objeto("Robot", canvas).transform;
        seleccion.imagenRobotExplorador = objeto("ImagenExplorador", imagenes);
        seleccion.imagenRobotLaserbot = objeto("ImagenLaserbot", imagenes);
        seleccion.imagenRobotDrone = objeto("ImagenDrone", imagenes);
        seleccion.imagenRobotPerrobot = objeto("ImagenPerrobot", imagenes);
        // The four robot images start hidden.
        foreach (Transform t in imagenes) t.gameObject.SetActive(false);
        seleccion.prefabInstruccion = instruccion;
        seleccion.prefabCondicion = condicion;

        // The helpers' references, as the inspector fills them
        escenario.padreMapa = casilleros;
        escenario.instruccionesUI = paleta;
        escenario.programaHelper = programa.gameObject;
        escenario.robotSeleccionHelper = seleccion.gameObject;
        escenario.robotMovimientoHelper = movimiento.gameObject;
        escenario.mapaHelper = mapa.gameObject;
        escenario.consolaHelper = consola.gameObject;
        escenario.feedbackHelper = feedback.gameObject;
        escenario.camaraHelper = camara.gameObject;
        escenario.prefabCasilleroPrimero = primero;
        escenario.prefabCasilleroVacio = vacio;
        escenario.prefabCasilleroPieza = pieza;
        escenario.prefabCasilleroPared = pared;
        escenario.prefabCasilleroCofre = cofre;
        escenario.prefabCasilleroTierra = tierra;
        escenario.prefabCasilleroAgua = agua;
        // EscenarioHelper, ProgramaHelper and RobotSeleccionHelper all hold these same instruction
        // and condition block templates.
        escenario.prefabInstruccion = instruccion;
        escenario.prefabCondicion = condicion;
        escenario.prefabEstructuraSi = si;
        escenario.prefabEstructuraMientras = mientras;
        escenario.prefabEstructuraRepetir = repetir;

        programa.prefabInstruccion = instruccion;
        programa.prefabCondicion = condicion;
        programa.prefabEstructuraSi = si;
        programa.prefabEstructuraMientras = mientras;
        programa.prefabEstructuraRepetir = repetir;
        programa.instruccionesUI = paleta;
        // The program panel is shared by ProgramaHelper, FeedbackHelper and the Dropzone's
        // panelALlenar.
        programa.programaUI = panelPrograma;
        programa.scrollbar = scrollbar;

        movimiento.slider = slider.gameObject;
        movimiento.camaraHelper = camara.gameObject;
        // RobotMovimientoHelper and EscenarioHelper share the tiles' parent as padreMapa.
        movimiento.padreMapa = casilleros;
        movimiento.modeloExplorador = explorador;
        movimiento.modeloLaserbot = laserbot;
        movimiento.modeloDrone = drone;
        movimiento.modeloPerrobot = perrobot;

        feedback.feedbackPanel = panelFeedback;
        feedback.insigniaConseguidaPanel = panelInsignia;
        feedback.programaUI = panelPrograma;
        feedback.notificacionesHelper = notificaciones.gameObject;

        // CamaraHelper gets the main camera here; the robot cameras stay under each robot model.
        camara.camaraPrincipal = camaraPrincipal;
    }
}
