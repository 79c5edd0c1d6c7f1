/*
 * Builds the menu scenes' object trees in code. Each builder creates a root Canvas and puts its
 * controller component on it. It then creates the texts, fields and buttons and stores the created
 * objects in the controller's fields so the controller can reach them. registrarMenu pairs each
 * scene name with its builder. The online and offline variants share menuPrincipal and
 * listaPersonalizados, and differ only in the extra buttons and in the scenes their way-back
 * buttons name. salir, conectividad and icono are the pieces several scenes reuse.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The offline profiles, logging in, the main menus and the custom scenarios' lists.</summary>
public static partial class Escenas
{
    /// <summary>
    /// These scene names are the strings other builders give salir as targets, such as "Login",
    /// "Menu" and "MenuOffline", so renaming one here means changing every string that points to
    /// it.
    /// </summary>
    private static void registrarMenu()
    {
        Motor.registrarEscena("MenuOffline", menuOffline);
        Motor.registrarEscena("Login", login);
        Motor.registrarEscena("Menu", menu);
        Motor.registrarEscena("EscenariosPersonalizados", escenariosPersonalizados);
        Motor.registrarEscena("EscenariosPersonalizadosOffline", escenariosPersonalizadosOffline);
        Motor.registrarEscena("SobreAC", sobreAC);
        Motor.registrarEscena("NuevaPartidaOffline", nuevaPartidaOffline);
        Motor.registrarEscena("CargarPartidaOffline", cargarPartidaOffline);
    }

    /// <summary>A BotonSalir that loads escena, or escenaOffline in offline mode; no escena quits.</summary>
    public static BotonSalir salir(string nombre, Transform padre, string clave, string escena, string escenaOffline)
    {
        // The button is created with no click handler (null); the BotonSalir listener is bound
        // afterwards because the component must exist before its salir method can be passed.
        Button boton = botonI18n(nombre, padre, null, clave);
        BotonSalir b = boton.gameObject.AddComponent<BotonSalir>();
        // Callers pass string.Empty to mean "no scene": menuOffline passes it for both targets,
        // and the scenes with a single way back pass it for escenaOffline.
        b.escena = escena;
        b.escenaOffline = escenaOffline;
        boton.onClick.AddListener(b.salir);
        return b;
    }

    /// <summary>
    /// The connectivity icons: Conectividad shows the green or the red one as the server answers
    /// its ping; each icon shows its description while the pointer is on it.
    /// </summary>
    private static void conectividad(Transform padre)
    {
        // Both icons are children of Conectividad and come back from icono already inactive, so
        // neither shows until the component turns one on.
        Conectividad conectividad = objeto("Conectividad", padre).AddComponent<Conectividad>();
        conectividad.iconoVerde = icono("IconoVerde", conectividad.transform, "MENU_CONECTIVIDAD_OK");
        conectividad.iconoRojo = icono("IconoRojo", conectividad.transform, "MENU_CONECTIVIDAD_PERDIDA");
    }

    private static GameObject icono(string nombre, Transform padre, string clave)
    {
        GameObject go = objeto(nombre, padre);
        go.AddComponent<Image>();
        // The description text starts inactive and is handed to ConectividadIcono. The icon itself
        // is also created inactive, so nothing of it shows at build time.
        GameObject descripcion = textoI18n("Descripcion", go.transform, clave).gameObject;
        descripcion.SetActive(false);
        go.AddComponent<ConectividadIcono>().descripcion = descripcion;
        go.SetActive(false);
        return go;
    }

    private static void login()
    {
        Transform canvas = objeto("Canvas", null).transform;
        // LoginController sits on the canvas root and receives the two input objects and the login
        // button, whose click calls its enviarLogin.
        LoginController login = canvas.gameObject.AddComponent<LoginController>();
        textoI18n("Titulo", canvas, "MENU_LOGIN_TITULO");
        login.usernameInput = campo("Email", canvas).gameObject;
        login.contraseñaInput = campo("Contrasena", canvas).gameObject;
        login.botonLogin = botonI18n("Entrar", canvas, login.enviarLogin, "MENU_LOGIN_BOTON").gameObject;
        login.panelError = objeto("PanelError", canvas);
        // Mostrar toggles the error panel's children, so the blank Text that carries the message
        // must be a child of the panel, as it is here.
        animado(login.panelError, "mostrar", "ocultar");
        texto("Text", login.panelError.transform, string.Empty);
        // Back leads to SeleccionModo, with no separate offline scene.
        salir("Volver", canvas, "MENU_VOLVER_MENU", "SeleccionModo", string.Empty);
        conectividad(canvas);
    }

    /// <summary>The main menu's buttons that both modes have.</summary>
    private static MenuPrincipal menuPrincipal()
    {
        Transform canvas = objeto("Canvas", null).transform;
        // The controller is on the canvas object, so callers reach the same canvas through
        // menu.transform when they add their mode-specific buttons.
        MenuPrincipal menu = canvas.gameObject.AddComponent<MenuPrincipal>();
        textoI18n("Titulo", canvas, "MENU_INICIAL_TITULO");
        botonI18n("ModoHistoria", canvas, menu.modoHistoria, "MENU_INICIAL_MODO_HISTORIA");
        botonI18n("EscenariosPersonalizados", canvas, menu.escenariosPersonalizados, "MENU_INICIAL_ESCENARIOS_PERSONALIZADOS");
        botonI18n("SobreAC", canvas, menu.sobreAstroCodigo, "MENU_INICIAL_SOBRE_ASTROCODIGO");
        return menu;
    }

    private static void menu()
    {
        MenuPrincipal menu = menuPrincipal();
        // The online menu's exit goes back to Login; the offline one names no scene at all.
        salir("Salir", menu.transform, "MENU_VOLVER_LOGIN", "Login", string.Empty);
        conectividad(menu.transform);
    }

    private static void menuOffline()
    {
        MenuPrincipal menu = menuPrincipal();
        Transform canvas = menu.transform;
        // The offline-only buttons are created after the shared ones, so they come last in the
        // canvas's child order.
        botonI18n("NuevaPartida", canvas, menu.nuevaPartidaOffline, "MENU_INICIAL_NUEVA_PARTIDA");
        botonI18n("CargarPartida", canvas, menu.cargarPartidaOffline, "MENU_INICIAL_CARGAR_PARTIDA");
        salir("Salir", canvas, "MENU_VOLVER_SALIR", string.Empty, string.Empty);
    }

    private static void sobreAC()
    {
        Transform canvas = objeto("Canvas", null).transform;
        textoI18n("Texto", canvas, "MENU_SOBRE_ASTROCODIGO");
        // About is reached from both menus, so its way back names Menu and MenuOffline.
        salir("Volver", canvas, "MENU_VOLVER_MENU", "Menu", "MenuOffline");
        conectividad(canvas);
    }

    private static void nuevaPartidaOffline()
    {
        Transform canvas = objeto("Canvas", null).transform;
        NuevaPartidaOffline nueva = canvas.gameObject.AddComponent<NuevaPartidaOffline>();
        textoI18n("Titulo", canvas, "MENU_NUEVA_PARTIDA_TITULO");
        nueva.emailInput = campo("Email", canvas).gameObject;
        nueva.nombreInput = campo("Nombre", canvas).gameObject;
        nueva.apellidoInput = campo("Apellido", canvas).gameObject;
        foreach (GameObject go in new[] { nueva.emailInput, nueva.nombreInput, nueva.apellidoInput })
        {
            // A change in any of the three fields triggers the check; the lambda discards the new
            // text value.
            go.GetComponent<InputField>().onValueChanged.AddListener(_ => nueva.chequearValido());
        }
        nueva.botonComenzar = botonI18n("Comenzar", canvas, nueva.comenzar, "MENU_NUEVA_PARTIDA_BOTON").gameObject;
        salir("Volver", canvas, "MENU_VOLVER_MENU", "MenuOffline", string.Empty);
    }

    private static void cargarPartidaOffline()
    {
        // The list item is built under Motor.raizPrefabs rather than the canvas and is given to
        // the controller as prefabItemListado. Its click calls seleccionar on that item's own
        // PartidaOfflineListado.
        GameObject item = objeto("Partida", Motor.raizPrefabs);
        item.AddComponent<Image>();
        PartidaOfflineListado partida = item.AddComponent<PartidaOfflineListado>();
        item.AddComponent<Button>().onClick.AddListener(partida.seleccionar);
        texto("Nombre", item.transform, string.Empty);

        Transform canvas = objeto("Canvas", null).transform;
        CargarPartidaOffline cargar = canvas.gameObject.AddComponent<CargarPartidaOffline>();
        textoI18n("Titulo", canvas, "MENU_CARGAR_PARTIDAS_TITULO");
        cargar.prefabItemListado = item;
        cargar.input = campo("Buscar", canvas).gameObject;
        // Filtering runs on every change to the search text.
        cargar.input.GetComponent<InputField>().onValueChanged.AddListener(_ => cargar.filtrar());
        cargar.listado = objeto("Listado", canvas);
        cargar.scrollbar = objeto("Scrollbar", canvas);
        cargar.scrollbar.AddComponent<Scrollbar>();
        salir("Volver", canvas, "MENU_VOLVER_MENU", "MenuOffline", string.Empty);
    }

    /// <summary>
    /// A list of custom scenarios under that helper: its item prefab (Nombre, Insignia/1-5, a button
    /// that opens the scenario and comes back to escenaVolver), the search field that filters on
    /// each change, the scrollbar, the loading mark, the notifications and the way back to the menu.
    /// The online and offline helpers name these fields alike, so they are filled by name, as the
    /// inspector does.
    /// </summary>
    private static void listaPersonalizados(MonoBehaviour helper, UnityEngine.Events.UnityAction filtrar, string escenaVolver)
    {
        // The helper sits on the Canvas object, so its transform is the canvas the list is built
        // on.
        Transform canvas = helper.transform;
        GameObject item = objeto("Escenario", Motor.raizPrefabs);
        item.AddComponent<Image>();
        texto("Nombre", item.transform, string.Empty);
        Transform insignia = objeto("Insignia", item.transform).transform;
        // The insignia children are named 1 to 5 and all start hidden.
        for (int i = 1; i <= 5; i++) objeto(i.ToString(), insignia).AddComponent<Image>().gameObject.SetActive(false);
        EscenarioListado escenario = item.AddComponent<EscenarioListado>();
        // escenaVolver is the scene that built this list, so leaving a scenario returns to the
        // same list.
        escenario.escenaVolver = escenaVolver;
        item.AddComponent<Button>().onClick.AddListener(escenario.seleccionarEscenario);

        textoI18n("Titulo", canvas, "MENU_PERSONALIZADOS_RESULTADOS_TITULO");
        textoI18n("TituloBuscar", canvas, "MENU_PERSONALIZADOS_BUSCADOR_TITULO");
        InputField buscar = campo("Buscar", canvas);
        // filtrar comes in as a delegate because helper is typed as MonoBehaviour here and has no
        // filtrar of its own.
        buscar.onValueChanged.AddListener(_ => filtrar());
        GameObject scrollbar = objeto("Scrollbar", canvas);
        scrollbar.AddComponent<Scrollbar>();
        GameObject avisos = objeto("Notificaciones", canvas);
        avisos.AddComponent<Text>();
        avisos.AddComponent<Notificaciones>();
        avisos.SetActive(false);
        // The Cargando text is created inside this array initializer, so it is made after
        // Notificaciones.
        foreach ((string campo, GameObject valor) in new[] { ("prefabItemListado", item), ("listado", objeto("Listado", canvas)), ("input", buscar.gameObject),
            ("scrollbar", scrollbar), ("cargando", textoI18n("Cargando", canvas, "MENU_CARGANDO").gameObject), ("notificaciones", avisos) })
        {
            // Type.GetField(string) finds public fields only. If a helper renames such a field or
            // makes it non-public, GetField returns null and SetValue throws a
            // NullReferenceException at build time.
            helper.GetType().GetField(campo).SetValue(helper, valor);
        }
        salir("Volver", canvas, "MENU_VOLVER_MENU", "Menu", "MenuOffline");
    }

    private static void escenariosPersonalizados()
    {
        EscenariosPersonalizadosHelper helper = objeto("Canvas", null).AddComponent<EscenariosPersonalizadosHelper>();
        listaPersonalizados(helper, helper.filtrar, "EscenariosPersonalizados");
    }

    private static void escenariosPersonalizadosOffline()
    {
        EscenariosPersonalizadosOfflineHelper helper = objeto("Canvas", null).AddComponent<EscenariosPersonalizadosOfflineHelper>();
        listaPersonalizados(helper, helper.filtrar, "EscenariosPersonalizadosOffline");
        // Only the offline list gets the note and the Directorio text. Both are created after the
        // shared layout, and Directorio is left blank here.
        textoI18n("Nota", helper.transform, "MENU_PERSONALIZADOS_NOTA_OFFLINE");
        helper.directorioEscenarios = texto("Directorio", helper.transform, string.Empty).gameObject;
    }
}
