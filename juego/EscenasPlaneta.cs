/*
 * Builds the three planet scenes in code, registered as Planeta1 to Planeta3 and built by planeta
 * with the matching id. planeta creates the player and a canvas of hidden panels: dialogues,
 * objectives, info boards, questions, keys, robot notice, planet selector and the in-game menu. It
 * then lays out the world's triggers. The same player, actions object, menu object and
 * notification helper are handed to every controller that uses them. The per-planet data comes
 * from ESCENARIOS_PLANETA and MISIONES_PLANETA indexed by id - 1, and planets 2 and 3 add their
 * own set pieces. Mostrar and Viaje are the state behaviours the builders attach to animator
 * states.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using DigitalRuby.RainMaker;

/// <summary>
/// The planets: the player in first person, what it walks up to, and the panels over the view.
/// </summary>
public static partial class Escenas
{
    /// <summary>Each planet's scenarios, all of them needed to leave by ship.</summary>
    private static readonly int[][] ESCENARIOS_PLANETA = { new[] { 1, 2, 3, 4 }, new[] { 5, 6, 7, 8 }, new[] { 9, 10 } };
    /// <summary>
    /// Each planet's mission ids, indexed by id - 1 like ESCENARIOS_PLANETA. Mission 5 is the only
    /// one built as pirates and drone book rather than as character and monolith.
    /// </summary>
    private static readonly int[][] MISIONES_PLANETA = { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } };
    /// <summary>
    /// Each name becomes a castle board called Cuadro plus the name, with the text key
    /// PLANETAS_CUADROS_ plus the name.
    /// </summary>
    private static readonly string[] CUADROS = { "LAURA", "MARTA", "DIEGO", "TOMAS", "ADA", "TURING", "BILLY", "LINUS" };

    private static void registrarPlanetas()
    {
        for (int i = 1; i <= 3; i++)
        {
            // The copy gives each lambda its own id. A for loop shares one variable across
            // iterations, so capturing i would make all three scenes build planet 4, the value i
            // has when the loop ends.
            int id = i;
            Motor.registrarEscena("Planeta" + id, () => planeta(id));
        }
    }

    /// <summary>
    /// An animator whose "mostrar" state shows the object's children and "ocultar" hides them; it
    /// starts hidden.
    /// </summary>
    public static Animator animado(GameObject go, string mostrar, string ocultar)
    {
        // Both states use their name for both arguments of agregarEstado. The Mostrar attached to
        // each state does the showing and hiding, so the object's children change while the object
        // itself stays active.
        Animator animator = go.AddComponent<Animator>();
        animator.agregarEstado(ocultar, ocultar, new Mostrar(false));
        animator.agregarEstado(mostrar, mostrar, new Mostrar(true));
        return animator;
    }

    /// <summary>A trigger the player can walk into, with its collider and tag, at its place.</summary>
    private static GameObject trigger(string nombre, Transform padre, string tag, Vector3 lugar)
    {
        GameObject go = objeto(nombre, padre);
        go.tag = tag;
        go.AddComponent<Collider>();
        // transform.position is in world space and is set after parenting, so every lugar below is
        // a world coordinate whatever the parent.
        go.transform.position = lugar;
        return go;
    }

    /// <summary>A panel as the scripts look it up: a hidden "Panel" holding Contenido/Texto (or that text's name).</summary>
    private static Transform panel(string nombre, Transform padre, string textoContenido = "Texto")
    {
        // Returns the inner Panel, not the named object. For example, panel("Dialogos", canvas)
        // builds Dialogos/Panel/Contenido/Texto, and callers use .parent to reach Dialogos, where
        // the controller goes.
        Transform p = objeto("Panel", objeto(nombre, padre).transform).transform;
        texto(textoContenido, objeto("Contenido", p).transform, string.Empty);
        // Only the inner Panel is hidden; the named parent that carries the controller stays
        // active.
        p.gameObject.SetActive(false);
        return p;
    }

    private static void planeta(int id)
    {
        GameObject inicializacion = objeto("Inicializacion", null);
        inicializacion.AddComponent<InicializacionEscenarios>();
        inicializacion.AddComponent<InicializacionMisiones>();

        GameObject jugador = objeto("Jugador", null);
        jugador.tag = "fps";
        jugador.AddComponent<Collider>();
        jugador.AddComponent<FirstPersonController>();
        Personaje personaje = jugador.AddComponent<Personaje>();

        Transform canvas = objeto("Canvas", null).transform;
        // The same Acciones object is given to Dialogos, Objetivos, Preguntas, RobotConseguido and
        // SelectorPlaneta, so all five act on one overlay.
        personaje.acciones = objeto("Acciones", canvas);
        GameObject espacio = objeto("Espacio", personaje.acciones.transform);
        texto("Texto", espacio.transform, string.Empty);
        espacio.SetActive(false);
        // The loading and saving notices start hidden. cargando goes to every scenario entrance,
        // and guardando goes to the menu and the planet selector.
        GameObject cargando = textoI18n("Cargando", canvas, "PLANETAS_CARGANDO").gameObject;
        cargando.SetActive(false);
        GameObject guardando = textoI18n("Guardando", canvas, "PLANETAS_GUARDANDO").gameObject;
        guardando.SetActive(false);
        // The helper is a scene root while its Notificaciones display sits on the canvas.
        // Controllers receive the helper's object, not the display.
        NotificacionesHelper notificaciones = objeto("NotificacionesHelper", null).AddComponent<NotificacionesHelper>();
        notificaciones.notificaciones = objeto("Notificaciones", canvas);
        notificaciones.notificaciones.AddComponent<Text>();
        notificaciones.notificaciones.AddComponent<Notificaciones>();
        notificaciones.notificaciones.SetActive(false);

        // The menu is built before the panels because each panel controller receives
        // menu.gameObject.
        Menu menu = menuJuego(canvas, jugador, guardando, notificaciones.gameObject, id);

        Transform pd = panel("Dialogos", canvas);
        // Dialogos goes on the named parent, while its buttons are added inside the hidden Panel.
        Dialogos dialogos = pd.parent.gameObject.AddComponent<Dialogos>();
        dialogos.FPS = jugador;
        dialogos.acciones = personaje.acciones;
        dialogos.menu = menu.gameObject;
        Transform botones = objeto("Botones", pd).transform;
        botonI18n("Anterior", botones, dialogos.anterior, "PLANETAS_PANEL_DIALOGOS_ANTERIOR");
        boton("Siguiente", botones, dialogos.siguiente);

        Transform po = panel("Objetivos", canvas);
        Objetivos objetivos = po.parent.gameObject.AddComponent<Objetivos>();
        objetivos.FPS = jugador;
        objetivos.acciones = personaje.acciones;
        objetivos.menu = menu.gameObject;
        botonI18n("Leido", po, objetivos.leido, "PLANETAS_PANEL_OBJETIVOS_LEIDO");

        GameObject infoCuadros = panel("InfoCuadros", canvas).parent.gameObject;

        // In the questions panel the text is named Pregunta instead of Texto.
        Transform pp = panel("Preguntas", canvas, "Pregunta");
        Preguntas preguntas = pp.parent.gameObject.AddComponent<Preguntas>();
        preguntas.FPS = jugador;
        preguntas.acciones = personaje.acciones;
        preguntas.menu = menu.gameObject;
        Transform respuestas = objeto("Botones", pp).transform;
        for (int i = 1; i <= 4; i++)
        {
            // respuesta is a per-iteration copy, for the same capture reason as in
            // registrarPlanetas, so Respuesta1 to Respuesta4 call responder(1) to responder(4).
            int respuesta = i;
            boton("Respuesta" + i, respuestas, () => preguntas.responder(respuesta));
        }
        GameObject fundido = objeto("Fundido", canvas);
        objeto("Negro", fundido.transform).AddComponent<Image>().color = new Color(0, 0, 0);
        // "fade" shows the black Negro child and "nada" hides it. The pirates receive this object
        // as fade.
        animado(fundido, "fade", "nada");

        Teclas teclas = objeto("Teclas", canvas).AddComponent<Teclas>();
        teclas.fpc = jugador;
        foreach (string clave in new[] { "TITULO", "MOVIMIENTO", "SHIFT", "MENU", "ESPACIO" })
        {
            // Each key text is named by its suffix; for example, the MENU child gets the key
            // PLANETAS_PANEL_TECLAS_MENU.
            textoI18n(clave, teclas.transform, "PLANETAS_PANEL_TECLAS_" + clave);
        }
        botonI18n("Cerrar", teclas.transform, teclas.cerrar, "PLANETAS_PANEL_TECLAS_BOTON_CERRAR");
        teclas.gameObject.SetActive(false);

        RobotConseguido robot = objeto("RobotConseguido", canvas).AddComponent<RobotConseguido>();
        robot.FPS = jugador;
        robot.menu = menu.gameObject;
        robot.acciones = personaje.acciones;
        textoI18n("Titulo", robot.transform, "PLANETAS_ROBOT_CONSEGUIDO_TITULO");
        Transform robots = objeto("Robots", robot.transform).transform;
        foreach (string nombre in new[] { "Explorador", "Laserbot", "Drone", "Perrobot" })
        {
            // The key is built from the upper-cased name, so Perrobot gives
            // PLANETAS_ROBOT_CONSEGUIDO_PERROBOT.
            textoI18n(nombre, robots, "PLANETAS_ROBOT_CONSEGUIDO_" + nombre.ToUpper());
        }
        botonI18n("Entendido", robot.transform, robot.cerrar, "PLANETAS_ROBOT_CONSEGUIDO_ENTENDIDO");
        robot.gameObject.SetActive(false);

        SelectorPlaneta selector = objeto("SelectorPlaneta", canvas).AddComponent<SelectorPlaneta>();
        selector.planetaActual = id;
        selector.FPS = jugador;
        selector.menu = menu.gameObject;
        selector.acciones = personaje.acciones;
        selector.guardando = guardando;
        selector.notificacionesHelper = notificaciones.gameObject;
        textoI18n("Titulo", selector.transform, "PLANETAS_SELECTOR_PLANETAS_TITULO");
        Transform planetas = objeto("Planetas", selector.transform).transform;
        for (int i = 1; i <= 3; i++)
        {
            int destino = i;
            // Every planet gets a button, the current one included, each with a child named
            // Candado; destino makes them call ir(1), ir(2) and ir(3).
            objeto("Candado", botonI18n("Planeta" + i, planetas, () => selector.ir(destino), "PLANETAS_SELECTOR_PLANETAS_PLANETA_" + i).transform);
        }
        botonI18n("Cerrar", selector.transform, selector.cerrar, "PLANETAS_SELECTOR_PLANETAS_CERRAR");
        selector.gameObject.SetActive(false);

        PlanetaHelper helper = objeto("PlanetaHelper", null).AddComponent<PlanetaHelper>();
        helper.idPlaneta = id;
        helper.FPS = jugador;
        // FPS and fpc both receive the same player object.
        helper.fpc = jugador;
        helper.notificacionesHelper = notificaciones.gameObject;
        // The player's place inside the ship is turned 180 degrees about Y. The ship trigger
        // itself stands at (0, 0, -10).
        helper.posicionEnNave = new Vector3(0, 1, -5);
        helper.rotacionEnNave = new Vector3(0, 180, 0);
        helper.dialogosHelper = dialogos.gameObject;
        helper.robotConseguido = robot.gameObject;
        helper.dialogoInicial = "PLANETAS_DIALOGO_INICIAL_PLANETA_" + id;
        helper.respuestaInicial = "PLANETAS_DIALOGO_INICIAL_RESPUESTA";
        helper.teclas = teclas.gameObject;

        // The world: the ship and the scenarios' entrances
        Transform mundo = objeto("Mundo", null).transform;
        Nave nave = trigger("Nave", mundo, "nave", new Vector3(0, 0, -10)).AddComponent<Nave>();
        nave.planetaActual = id;
        nave.dialogos = dialogos.gameObject;
        nave.selectorPlaneta = selector.gameObject;
        // Nave gets the table's own array, while menuJuego gives the menu List copies of the same
        // ids.
        nave.escenariosObligatorias = ESCENARIOS_PLANETA[id - 1];
        foreach (int escenario in ESCENARIOS_PLANETA[id - 1])
        {
            // Entrances are spaced by scenario id: scenario 3 stands at (30, 0, 10) and scenario 9
            // at (90, 0, 10). Each entrance returns to this planet's scene.
            EntradaEscenario entrada = trigger("EntradaEscenario" + escenario, mundo, "entradaEscenario", new Vector3(10 * escenario, 0, 10)).AddComponent<EntradaEscenario>();
            entrada.FPS = jugador;
            entrada.cargando = cargando;
            entrada.idEscenario = escenario;
            entrada.escenaVolver = "Planeta" + id;
            objeto("ParticulasEntradaEscenario", entrada.transform);
        }
        // Only planet 2 gets the elevator and wall, and only planet 3 gets the castle, rain and
        // storm.
        if (id == 2) ascensorYPared(mundo);
        if (id == 3) castillo(mundo, jugador, infoCuadros);

        // The missions: planets 1 and 2 a character and a monolith each, planet 3 the pirates and
        // the drone's book.
        foreach (int mision in MISIONES_PLANETA[id - 1])
        {
            // Mission 5 puts the pirates at (-30, 0, 0) and the drone book at (-40, 0, 0).
            // continue then skips the character-and-monolith path below.
            if (mision == 5)
            {
                PiratasMision piratas = personajeMision("Piratas", mundo, "piratasMision", new Vector3(-30, 0, 0)).AddComponent<PiratasMision>();
                piratas.idMision = mision;
                piratas.dialogos = dialogos.gameObject;
                piratas.preguntas = preguntas.gameObject;
                piratas.notificacionesHelper = notificaciones.gameObject;
                piratas.fade = fundido;
                piratas.FPS = jugador;
                GameObject libro = trigger("DroneLibro", mundo, "droneLibro", new Vector3(-40, 0, 0));
                // The book's animator gets the single state agarrar, with no behaviour attached.
                libro.AddComponent<Animator>().agregarEstado("agarrar", "agarrar");
                DroneLibro drone = libro.AddComponent<DroneLibro>();
                drone.textoMision = "PLANETAS_MONOLITOS_MISION_" + mision;
                drone.idMision = mision;
                drone.objetivos = objetivos.gameObject;
                drone.notificacionesHelper = notificaciones.gameObject;
                continue;
            }
            // The other missions stand 10 units apart by id; for example, mission 3's character is
            // at (-30, 0, 30) and its monolith at (-40, 0, 30).
            NpcMision npc = personajeMision("NpcMision" + mision, mundo, "npcMision", new Vector3(-30, 0, 10 * mision)).AddComponent<NpcMision>();
            npc.idMision = mision;
            npc.dialogos = dialogos.gameObject;
            npc.preguntas = preguntas.gameObject;
            npc.notificacionesHelper = notificaciones.gameObject;
            ObjetivoMision monolito = trigger("Monolito" + mision, mundo, "objetivoMision", new Vector3(-40, 0, 10 * mision)).AddComponent<ObjetivoMision>();
            monolito.textoMision = "PLANETAS_MONOLITOS_MISION_" + mision;
            monolito.idMision = mision;
            monolito.objetivos = objetivos.gameObject;
            monolito.notificacionesHelper = notificaciones.gameObject;
        }
    }

    /// <summary>A mission's character: the sign over it and its animator, talking or idle.</summary>
    private static GameObject personajeMision(string nombre, Transform mundo, string tag, Vector3 lugar)
    {
        // Built on trigger, so the character has a collider and the given tag, plus a child named
        // Signo.
        GameObject go = trigger(nombre, mundo, tag, lugar);
        objeto("Signo", go.transform);
        Animator animator = go.AddComponent<Animator>();
        animator.agregarEstado("Idle", "Idle");
        animator.agregarEstado("Hablar", "Hablar");
        return go;
    }

    /// <summary>
    /// The in-game menu (M), its two lists and the info panel beside them; each opens and closes by
    /// its animator.
    /// </summary>
    private static Menu menuJuego(Transform canvas, GameObject jugador, GameObject guardando, GameObject notificaciones, int id)
    {
        GameObject go = objeto("MenuJuego", canvas);
        go.AddComponent<AudioSource>();
        animado(go, "abrir", "cerrar");
        Menu menu = go.AddComponent<Menu>();
        menu.fpc = jugador;
        menu.guardando = guardando;
        menu.notificacionesHelper = notificaciones;
        // The menu gets List copies of this planet's ids; for planet 3, escenarios is [9, 10] and
        // misiones is [5].
        menu.escenarios = new System.Collections.Generic.List<int>(ESCENARIOS_PLANETA[id - 1]);
        menu.misiones = new System.Collections.Generic.List<int>(MISIONES_PLANETA[id - 1]);
        textoI18n("Titulo", go.transform, "PLANETAS_MENU_TITULO");
        botonI18n("Misiones", go.transform, menu.abrirSubmenuMisiones, "PLANETAS_MENU_BOTON_MISIONES");
        botonI18n("Escenarios", go.transform, menu.abrirSubmenuEscenarios, "PLANETAS_MENU_BOTON_ESCENARIOS");
        botonI18n("SalirJuego", go.transform, menu.salir, "PLANETAS_MENU_BOTON_SALIR");
        botonI18n("Volver", go.transform, menu.cerrarMenu, "PLANETAS_MENU_BOTON_VOLVER");
        // BotonMenu is a child of the canvas, not of MenuJuego, so it stays visible when the
        // menu's animator hides MenuJuego's children.
        menu.botonMenu = botonI18n("BotonMenu", canvas, menu.abrirMenu, "PLANETAS_MENU_BOTON").gameObject;
        // Each submenu is a separate canvas child with its own abrir and cerrar animator.
        menu.submenu = submenu("SubmenuLista", canvas);
        menu.submenuInfo = submenu("SubmenuInfo", canvas);

        menu.prefabEscenarioBoton = botonSubmenu("BotonEscenario");
        menu.prefabMisionBoton = botonSubmenu("BotonMision");
        // Only the mission button prefab has an Estado text.
        texto("Estado", menu.prefabMisionBoton.transform, string.Empty);
        menu.prefabEscenarioInfo = prefab("InfoEscenario");
        textoI18n("TituloDescripcion", menu.prefabEscenarioInfo.transform, "PLANETAS_MENU_SUBMENU_ESCENARIO_DESCRIPCION");
        texto("Descripcion", menu.prefabEscenarioInfo.transform, string.Empty);
        textoI18n("TituloInsignia", menu.prefabEscenarioInfo.transform, "PLANETAS_MENU_SUBMENU_ESCENARIO_INSIGNIA");
        Transform insignia = objeto("Insignia", menu.prefabEscenarioInfo.transform).transform;
        // Unlike the custom scenario items, which have 1 to 5, this insignia has six children
        // named 0 to 5, all hidden.
        for (int i = 0; i <= 5; i++) objeto(i.ToString(), insignia).AddComponent<Image>().gameObject.SetActive(false);
        menu.prefabMisionInfo = prefab("InfoMision");
        textoI18n("TituloDescripcion", menu.prefabMisionInfo.transform, "PLANETAS_MENU_SUBMENU_MISION_DESCRIPCION");
        texto("Descripcion", menu.prefabMisionInfo.transform, string.Empty);
        return menu;
    }

    private static GameObject submenu(string nombre, Transform canvas)
    {
        GameObject go = objeto(nombre, canvas);
        animado(go, "abrir", "cerrar");
        texto("Titulo", go.transform, string.Empty);
        // Builds Submenu/Contenedor/Panel. Titulo and Submenu are the children the animator shows
        // and hides.
        objeto("Panel", objeto("Contenedor", objeto("Submenu", go.transform).transform).transform);
        return go;
    }

    /// <summary>A list's button: BotonSubmenu wires its click to the menu when it starts.</summary>
    private static GameObject botonSubmenu(string nombre)
    {
        GameObject go = prefab(nombre);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        go.AddComponent<BotonSubmenu>();
        texto("Titulo", go.transform, string.Empty);
        return go;
    }

    /// <summary>Planet 2: an elevator that the platforms call, and a wall that can be brought down.</summary>
    private static void ascensorYPared(Transform mundo)
    {
        GameObject ascensor = trigger("Ascensor", mundo, "ascensor", new Vector3(-10, 0, 0));
        ascensor.AddComponent<Ascensor>();
        Animator animator = ascensor.AddComponent<Animator>();
        animator.agregarEstado("Nada", "Nada");
        // Viaje sets the triggers Abajo and Arriba, which match the first arguments given to the
        // last two states.
        animator.agregarEstado("usar", "Viajando", new Viaje());
        animator.agregarEstado("Abajo", "Abajo");
        animator.agregarEstado("Arriba", "Arriba");
        foreach (bool abajo in new[] { false, true })
        {
            // The upper platform is at y 10 with esAbajo false, and the lower one at y 0. Both sit
            // at x -10, z 2 and point to the same elevator.
            AscensorPlataforma plataforma = trigger(abajo ? "PlataformaAbajo" : "PlataformaArriba", mundo, "Untagged", new Vector3(-10, abajo ? 0 : 10, 2)).AddComponent<AscensorPlataforma>();
            plataforma.ascensor = ascensor;
            plataforma.esAbajo = abajo;
        }

        GameObject muro = objeto("Muro", mundo);
        objeto("Ladrillos", muro.transform);
        Animator derrumbe = muro.AddComponent<Animator>();
        derrumbe.agregarEstado("Entero", "Entero");
        // Entering destruir hides Muro's children, that is Ladrillos, through Mostrar(false). The
        // Pared trigger at (-20, 0, 0) names Muro and that trigger.
        derrumbe.agregarEstado("destruir", "destruir", new Mostrar(false));
        AnimationTrigger pared = trigger("Pared", mundo, "animation", new Vector3(-20, 0, 0)).AddComponent<AnimationTrigger>();
        pared.animator = muro;
        pared.trigger = "destruir";
    }

    /// <summary>
    /// Planet 3: the rain outside and the castle, where it does not rain and the info boards are;
    /// the storm's lightning.
    /// </summary>
    private static void castillo(Transform mundo, GameObject jugador, GameObject infoCuadros)
    {
        // The rain component goes on the player. The outdoor rain is built at intensity 0.7, and
        // the indoor object starts hidden.
        Lluvia lluvia = jugador.AddComponent<Lluvia>();
        lluvia.lluvia = objeto("Lluvia", mundo);
        lluvia.lluvia.AddComponent<RainScript>().RainIntensity = 0.7f;
        lluvia.lluviaInterior = objeto("LluviaInterior", mundo);
        lluvia.lluviaInterior.SetActive(false);
        Transform castillo = trigger("Castillo", mundo, "castillo", new Vector3(0, 0, 40)).transform;
        for (int i = 0; i < CUADROS.Length; i++)
        {
            // Boards are children of the castle, 2 units apart along x at z 42; for example, the
            // third one (i = 2) is at (4, 0, 42).
            Cuadro cuadro = trigger("Cuadro" + CUADROS[i], castillo, "Untagged", new Vector3(2 * i, 0, 42)).AddComponent<Cuadro>();
            cuadro.infoCuadros = infoCuadros;
            cuadro.texto = "PLANETAS_CUADROS_" + CUADROS[i];
        }

        Rayos rayos = objeto("Tormenta", mundo).AddComponent<Rayos>();
        rayos.rayosPrincipales = new[] { objeto("RayoPrincipal1", rayos.transform), objeto("RayoPrincipal2", rayos.transform) };
        rayos.rayosSecundarios = new[] { objeto("RayoSecundario1", rayos.transform), objeto("RayoSecundario2", rayos.transform) };
        rayos.relampago = objeto("Relampago", rayos.transform);
        rayos.trueno = objeto("Trueno", rayos.transform);
        rayos.trueno.AddComponent<AudioSource>();
        // This runs after all six children exist. Only Trueno stays active, while the four rays
        // and Relampago start hidden.
        foreach (Transform t in rayos.transform) t.gameObject.SetActive(t.name == "Trueno");
    }
}

/// <summary>
/// An animation as the host gives it to a state: entering the state shows or hides the animated
/// object's children (a panel sliding in or out, a wall coming down).
/// </summary>
public class Mostrar : StateMachineBehaviour
{
    /// <summary>
    /// Set once in the constructor, so showing and hiding need separate Mostrar instances, one per
    /// state.
    /// </summary>
    private readonly bool visible;

    public Mostrar(bool visible)
    {
        this.visible = visible;
    }

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Only direct children change; for example, on the login error panel, entering mostrar
        // activates its Text child.
        foreach (Transform hijo in animator.transform) hijo.gameObject.SetActive(visible);
    }
}

/// <summary>The elevator's ride: three seconds after it sets off, it is at the other floor.</summary>
public class Viaje : StateMachineBehaviour
{
    /// <summary>
    /// abajo starts false and flips before each trigger, so the first ride ends with Abajo, the
    /// next with Arriba, and so on. The value is kept on this instance between rides.
    /// </summary>
    private bool abajo;
    private float tiempo;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Reset on each entry, so every ride counts three seconds from entering the state.
        tiempo = 0;
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        tiempo += Time.deltaTime;
        // Frame times accumulate; at 60 frames a second, the trigger fires on about the 180th
        // update.
        if (tiempo < 3) return;
        abajo = !abajo;
        animator.SetTrigger(abajo ? "Abajo" : "Arriba");
    }
}
