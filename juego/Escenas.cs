/*
 * Builds scenes in code: registrar hands Motor a builder for each scene name, three of them
 * defined here and the rest registered through the class's other parts. The builders stack small
 * pieces, each returning what it made so callers can chain: objeto makes a named object,
 * optionally under a parent, the UI pieces add their components on top of it, and the I18n
 * variants attach an I18nText that carries a key.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scenes' builders: each creates only the objects, components and references that the
/// scene's scripts look up, with blank art and no layout.
/// </summary>
public static partial class Escenas
{
    public static void registrar()
    {
        Motor.registrarEscena("Inicio", inicio);
        Motor.registrarEscena("SeleccionIdioma", seleccionIdioma);
        Motor.registrarEscena("SeleccionModo", seleccionModo);
        registrarMenu();
        registrarEscenario();
        registrarPlanetas();
        registrarCinematicas();
    }

    // ---- pieces

    public static GameObject objeto(string nombre, Transform padre)
    {
        GameObject go = new GameObject(nombre);
        // With worldPositionStays false, the new object keeps its zero local position, so it sits
        // at its parent's origin.
        if (padre != null) go.transform.SetParent(padre, false);
        return go;
    }

    public static Text texto(string nombre, Transform padre, string valor)
    {
        Text t = objeto(nombre, padre).AddComponent<Text>();
        t.text = valor;
        return t;
    }

    /// <summary>A label whose text comes from I18n by key.</summary>
    public static Text textoI18n(string nombre, Transform padre, string clave)
    {
        Text t = texto(nombre, padre, string.Empty);
        t.gameObject.AddComponent<I18nText>().textKey = clave;
        return t;
    }

    /// <summary>A button with its image and the child Text that the scripts fade.</summary>
    public static Button boton(string nombre, Transform padre, UnityAction accion)
    {
        GameObject go = objeto(nombre, padre);
        go.AddComponent<Image>();
        Button b = go.AddComponent<Button>();
        if (accion != null) b.onClick.AddListener(accion);
        // The label is a child named Text that holds the button's own name; botonI18n finds it by
        // that name, and the tutorial panel finds it as the first Text below the button.
        texto("Text", go.transform, nombre);
        return b;
    }

    /// <summary>A button whose label comes from I18n by key.</summary>
    public static Button botonI18n(string nombre, Transform padre, UnityAction accion, string clave)
    {
        Button b = boton(nombre, padre, accion);
        // The I18nText goes on the label child that boton made, not on the button itself.
        b.transform.Find("Text").gameObject.AddComponent<I18nText>().textKey = clave;
        return b;
    }

    public static InputField campo(string nombre, Transform padre)
    {
        GameObject go = objeto(nombre, padre);
        go.AddComponent<Image>();
        InputField f = go.AddComponent<InputField>();
        f.textComponent = texto("Text", go.transform, string.Empty);
        return f;
    }

    // ---- the first screens

    private static void inicio()
    {
        // The splash scene holds only its PlacaHelper, given tiempo 3 and the language screen as
        // the scene that follows.
        PlacaHelper placa = objeto("Placa", null).AddComponent<PlacaHelper>();
        placa.tiempo = 3;
        placa.siguienteEscena = "SeleccionIdioma";
    }

    private static void seleccionIdioma()
    {
        Transform canvas = objeto("Canvas", null).transform;
        SelectorIdioma selector = canvas.gameObject.AddComponent<SelectorIdioma>();
        foreach (string idioma in new[] { "en", "es-int", "es-arg" })
        {
            // The foreach variable is fresh for each pass, so each button's lambda passes its own
            // code; the button's name, and so its label, is that code, such as es-arg.
            boton(idioma, canvas, () => selector.seleccionar(idioma));
        }
    }

    private static void seleccionModo()
    {
        Transform canvas = objeto("Canvas", null).transform;
        SelectorModo selector = canvas.gameObject.AddComponent<SelectorModo>();
        textoI18n("Titulo", canvas, "MENU_MODOS_TITULO");
        botonI18n("Online", canvas, selector.seleccionarOnline, "MENU_MODOS_ONLINE_TITULO");
        botonI18n("Offline", canvas, selector.seleccionarOffline, "MENU_MODOS_OFFLINE_TITULO");
    }
}
