using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for this game: registers the scenes' builders, loads the first scene,
/// and runs the player's commands with frames between them.
/// </summary>
public class Juego
{
    private const int FRAMES_ENTRE_COMANDOS = 3;
    private readonly TextWriter salida;

    public Juego(TextWriter salida)
    {
        this.salida = salida;
    }

    /// <summary>
    /// Starts at Inicio, or at the named scene with a fresh offline profile.
    /// </summary>
    public void iniciar(string escena)
    {
        Motor.reiniciar();
        Debug.salida = salida.WriteLine;
        Motor.escenaCargada = nombre => salida.WriteLine("[escena " + nombre + "]");
        Motor.sinConstructor = nombre => salida.WriteLine("(la escena " + nombre + " no tiene constructor: queda vacía)");
        Escenas.registrar();
        // The texts are loaded before any scene is built, so a builder can read them.
        _ = Singleton<I18n>.Instance;
        if (escena != null)
        {
            // A named scene starts from an empty offline profile, saved before the scene loads so
            // it finds data.
            Singleton<LocalSave>.Instance.saveToData(new DataOffline());
            Singleton<DataSingleton>.Instance.modoOffline = true;
            Singleton<LocalSave>.Instance.StartListening();
        }
        Motor.cargarEscena(escena ?? "Inicio");
        // One frame runs so the first scene's objects start before any command.
        correr(1);
    }

    public bool terminado()
    {
        return Motor.terminado;
    }

    public void correr(int frames)
    {
        for (int i = 0; i < frames && !Motor.terminado; i++)
        {
            Entrada.permanecer();
            Entrada.volar();
            Motor.correrFrame();
        }
    }

    public void ejecutar(string linea)
    {
        // Only " # " with spaces around it starts a trailing comment, so a '#' inside a name is
        // kept; a line starting with '#' is all comment.
        int comentario = linea.IndexOf(" # ");
        linea = (comentario >= 0 ? linea.Substring(0, comentario) : linea).Trim();
        if (linea == string.Empty || linea.StartsWith("#")) return;
        int espacio = linea.IndexOf(' ');
        string comando = espacio < 0 ? linea : linea.Substring(0, espacio);
        string resto = espacio < 0 ? string.Empty : linea.Substring(espacio + 1).Trim();
        try
        {
            switch (comando)
            {
                case "clic": clic(resto); break;
                case "escribir": escribir(resto); break;
                // The key name is matched ignoring case. An unknown name throws ArgumentException,
                // which reaches Motor.informar and not the player message.
                case "tecla": Input.presionar((KeyCode)Enum.Parse(typeof(KeyCode), resto, true)); break;
                case "arrastrar": Entrada.arrastrar(this, resto); break;
                case "apuntar": Entrada.apuntar(buscar(resto)); break;
                case "entrar": Entrada.entrar(buscar(resto)); break;
                case "salir": Entrada.salir(buscar(resto)); break;
                case "esperar":
                    // Seconds are parsed with a dot whatever the locale, and rounded up to whole
                    // frames, so any positive wait runs at least one frame.
                    correr((int)Math.Ceiling(float.Parse(resto, System.Globalization.CultureInfo.InvariantCulture) / Motor.tiempoFrame));
                    break;
                case "ver": ver(resto); break;
                // An unknown command returns before the frames that run after every other command.
                default: salida.WriteLine("(comando desconocido: " + comando + ")"); return;
            }
        }
        catch (ErrorJugador e)
        {
            salida.WriteLine("(" + e.Message + ")");
        }
        catch (Exception e)
        {
            Motor.informar(e);
        }
        // Frames run even after a failed command, so the game goes on as described for
        // ErrorJugador.
        correr(FRAMES_ENTRE_COMANDOS);
    }

    /// <summary>The active object of that name, else the one that shows that text.</summary>
    public GameObject buscar(string nombre)
    {
        // GameObject.Find sees only active objects; failing that, the lookup falls back to a
        // visible text and takes the first one found.
        GameObject go = GameObject.Find(nombre);
        if (go == null)
        {
            go = Motor.objetosActivos().FirstOrDefault(o => o.GetComponent<Text>() != null && o.GetComponent<Text>().text == nombre);
        }
        if (go == null) throw new ErrorJugador("no hay ningún objeto activo llamado " + nombre);
        return go;
    }

    private void clic(string nombre)
    {
        Transform t = buscar(nombre).transform;
        while (t.parent != null && t.GetComponent<Button>() == null) t = t.parent;
        Button boton = t.GetComponent<Button>();
        if (boton == null) throw new ErrorJugador(nombre + " no es un botón");
        if (!boton.enabled || !boton.interactable) throw new ErrorJugador(nombre + " está deshabilitado");
        boton.onClick.Invoke();
    }

    /// <summary>The object's name is the longest start of the line that names an active field.</summary>
    private void escribir(string resto)
    {
        // Try the longest prefix first, cutting only at spaces, so field names with spaces work.
        // In "Nombre completo Ana", "Nombre completo" is tried before "Nombre".
        for (int i = resto.Length; i > 0; i--)
        {
            if (i < resto.Length && resto[i] != ' ') continue;
            GameObject go = GameObject.Find(resto.Substring(0, i));
            if (go == null) continue;
            // When the whole line is the name, the text written is empty.
            string texto = i < resto.Length ? resto.Substring(i + 1) : string.Empty;
            InputField campo = go.GetComponent<InputField>();
            Slider slider = go.GetComponent<Slider>();
            if (campo != null) { campo.Select(); campo.text = texto; return; }
            // An object with neither a field nor a slider does not end the search; shorter
            // prefixes are still tried.
            if (slider != null) { slider.value = float.Parse(texto, System.Globalization.CultureInfo.InvariantCulture); return; }
        }
        throw new ErrorJugador("no hay ningún campo activo en: " + resto);
    }

    private void ver(string nombre)
    {
        StringBuilder sb = new StringBuilder();
        if (nombre != string.Empty) dibujar(buscar(nombre), 0, sb);
        else foreach (GameObject raiz in Motor.raicesEscena().Where(r => r.activeSelf && !esSingleton(r))) dibujar(raiz, 0, sb);
        salida.Write(sb.ToString());
    }

    private static bool esSingleton(GameObject go)
    {
        // Singletons and the EventSystem are left out of the whole-scene tree.
        return go.name.StartsWith("(singleton)") || go.name == "EventSystem";
    }

    private static void dibujar(GameObject go, int nivel, StringBuilder sb)
    {
        Text texto = go.GetComponent<Text>();
        Image imagen = go.GetComponent<Image>();
        // An image switched off (a highlight) is not seen.
        if (imagen != null && !imagen.enabled && texto == null && go.transform.childCount == 0) return;
        sb.Append(new string(' ', nivel * 2)).Append(go.name);
        InputField campo = go.GetComponent<InputField>();
        Slider slider = go.GetComponent<Slider>();
        Button boton = go.GetComponent<Button>();
        if (campo != null) sb.Append(" [").Append(campo.text).Append(']');
        else if (texto != null && texto.enabled) sb.Append(": ").Append(texto.text.Replace("\n", " / ")).Append(color(texto.color));
        if (slider != null) sb.Append(" [").Append(slider.value).Append(']');
        if (boton != null && (!boton.enabled || !boton.interactable)) sb.Append(" (deshabilitado)");
        sb.Append('\n');
        foreach (Transform hijo in go.transform)
        {
            // A field's own text child is left out, since the field already shows its text in
            // brackets.
            bool textoDelCampo = campo != null && campo.textComponent != null && hijo == campo.textComponent.transform;
            if (hijo.gameObject.activeSelf && !textoDelCampo) dibujar(hijo.gameObject, nivel + 1, sb);
        }
    }

    private static string color(Color c)
    {
        if (c == Color.green) return " {verde}";
        if (c == Color.yellow) return " {amarillo}";
        if (c == Color.red) return " {rojo}";
        return string.Empty;
    }
}

/// <summary>A command the player cannot do: printed, and the game goes on.</summary>
public class ErrorJugador : Exception
{
    public ErrorJugador(string mensaje) : base(mensaje) { }
}
