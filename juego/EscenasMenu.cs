using UnityEngine;
using UnityEngine.UI;

/// <summary>The offline profiles and the main menu.</summary>
public static partial class Escenas
{
    private static void registrarMenu()
    {
        Motor.registrarEscena("MenuOffline", menuOffline);
        Motor.registrarEscena("SobreAC", sobreAC);
        Motor.registrarEscena("NuevaPartidaOffline", nuevaPartidaOffline);
        Motor.registrarEscena("CargarPartidaOffline", cargarPartidaOffline);
    }

    /// <summary>A BotonSalir that loads escena, or escenaOffline in offline mode; no escena quits.</summary>
    public static BotonSalir salir(string nombre, Transform padre, string clave, string escena, string escenaOffline)
    {
        Button boton = botonI18n(nombre, padre, null, clave);
        BotonSalir b = boton.gameObject.AddComponent<BotonSalir>();
        b.escena = escena;
        b.escenaOffline = escenaOffline;
        boton.onClick.AddListener(b.salir);
        return b;
    }

    private static void menuOffline()
    {
        Transform canvas = objeto("Canvas", null).transform;
        MenuPrincipal menu = canvas.gameObject.AddComponent<MenuPrincipal>();
        textoI18n("Titulo", canvas, "MENU_INICIAL_TITULO");
        botonI18n("ModoHistoria", canvas, menu.modoHistoria, "MENU_INICIAL_MODO_HISTORIA");
        botonI18n("EscenariosPersonalizados", canvas, menu.escenariosPersonalizados, "MENU_INICIAL_ESCENARIOS_PERSONALIZADOS");
        botonI18n("SobreAC", canvas, menu.sobreAstroCodigo, "MENU_INICIAL_SOBRE_ASTROCODIGO");
        botonI18n("NuevaPartida", canvas, menu.nuevaPartidaOffline, "MENU_INICIAL_NUEVA_PARTIDA");
        botonI18n("CargarPartida", canvas, menu.cargarPartidaOffline, "MENU_INICIAL_CARGAR_PARTIDA");
        salir("Salir", canvas, "MENU_VOLVER_SALIR", string.Empty, string.Empty);
    }

    private static void sobreAC()
    {
        Transform canvas = objeto("Canvas", null).transform;
        textoI18n("Texto", canvas, "MENU_SOBRE_ASTROCODIGO");
        salir("Volver", canvas, "MENU_VOLVER_MENU", "Menu", "MenuOffline");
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
            go.GetComponent<InputField>().onValueChanged.AddListener(_ => nueva.chequearValido());
        }
        nueva.botonComenzar = botonI18n("Comenzar", canvas, nueva.comenzar, "MENU_NUEVA_PARTIDA_BOTON").gameObject;
        salir("Volver", canvas, "MENU_VOLVER_MENU", "MenuOffline", string.Empty);
    }

    private static void cargarPartidaOffline()
    {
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
        cargar.input.GetComponent<InputField>().onValueChanged.AddListener(_ => cargar.filtrar());
        cargar.listado = objeto("Listado", canvas);
        cargar.scrollbar = objeto("Scrollbar", canvas);
        cargar.scrollbar.AddComponent<Scrollbar>();
        salir("Volver", canvas, "MENU_VOLVER_MENU", "MenuOffline", string.Empty);
    }
}
