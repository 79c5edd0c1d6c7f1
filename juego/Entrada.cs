using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The pointer and the player's body: what the engine's event system and physics would raise.
/// </summary>
public static class Entrada
{
    private const float ALTO_BLOQUE = 10f;
    private const float VELOCIDAD_CUERPOS = 40f;
    private const float ALCANCE_CUERPOS = 1.5f;
    private static GameObject apuntado;
    private static readonly List<GameObject> dentro = new List<GameObject>();

    /// <summary>Moves the pointer off the previous object and onto this one.</summary>
    public static void apuntar(GameObject go)
    {
        PointerEventData datos = new PointerEventData { pointerEnter = go };
        if (apuntado != null && apuntado != go)
        {
            foreach (IPointerExitHandler h in apuntado.GetComponents<IPointerExitHandler>()) h.OnPointerExit(datos);
        }
        apuntado = go;
        foreach (IPointerEnterHandler h in go.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(datos);
    }

    /// <summary>
    /// The player walks into that trigger and stands where it is, so the triggers it was in, save
    /// those that hold this one, hear the exit; as the engine's physics does, the trigger and the
    /// player both hear of it, each with the other's collider.
    /// </summary>
    public static void entrar(GameObject go)
    {
        GameObject jugador = GameObject.FindWithTag("fps");
        if (jugador != null)
        {
            foreach (GameObject dejado in dentro.Where(d => d != null && !contiene(d.transform, go.transform)).ToArray()) salir(dejado);
            jugador.transform.position = go.transform.position;
        }
        avisar(go, jugador, "OnTriggerEnter");
        if (!dentro.Contains(go)) dentro.Add(go);
    }

    public static void salir(GameObject go)
    {
        dentro.Remove(go);
        avisar(go, GameObject.FindWithTag("fps"), "OnTriggerExit");
    }

    /// <summary>Each frame, the triggers the player is inside, and the player, hear OnTriggerStay.</summary>
    public static void permanecer()
    {
        dentro.RemoveAll(go => go == null);
        GameObject jugador = GameObject.FindWithTag("fps");
        foreach (GameObject go in dentro.ToArray()) avisar(go, jugador, "OnTriggerStay");
    }

    /// <summary>
    /// What physics does for the pushed bodies (the shots of a cinematic), plainly: each frame a
    /// body flies along the force it was given, and an unmoved object with a collider that it comes
    /// near hears OnTriggerEnter with the body's collider.
    /// </summary>
    public static void volar()
    {
        List<GameObject> objetos = Motor.objetosActivos().ToList();
        List<Rigidbody> cuerpos = objetos.Select(o => o.GetComponent<Rigidbody>()).Where(c => c != null && c.fuerza != Vector3.zero).ToList();
        if (cuerpos.Count == 0) return;
        List<GameObject> quietos = objetos.Where(o => o.GetComponent<Collider>() != null && o.GetComponent<Rigidbody>() == null).ToList();
        foreach (Rigidbody cuerpo in cuerpos)
        {
            cuerpo.transform.localPosition += cuerpo.fuerza.normalized * VELOCIDAD_CUERPOS * Time.deltaTime;
            foreach (GameObject blanco in quietos)
            {
                if ((enMundo(blanco.transform) - enMundo(cuerpo.transform)).magnitude < ALCANCE_CUERPOS) blanco.SendMessage("OnTriggerEnter", cuerpo.GetComponent<Collider>());
            }
        }
    }

    /// <summary>A place in the world: the transform's position added to its parents', as no rotation is kept.</summary>
    private static Vector3 enMundo(Transform t)
    {
        return t.parent == null ? t.localPosition : enMundo(t.parent) + t.localPosition;
    }

    /// <summary>Whether t is that trigger or lies under it.</summary>
    private static bool contiene(Transform trigger, Transform t)
    {
        return t != null && (t == trigger || contiene(trigger, t.parent));
    }

    private static void avisar(GameObject go, GameObject jugador, string metodo)
    {
        go.SendMessage(metodo, jugador == null ? null : jugador.GetComponent<Collider>());
        if (jugador != null) jugador.SendMessage(metodo, go.GetComponent<Collider>());
    }

    /// <summary>
    /// arrastrar &lt;bloque&gt; [Programa | fuera | #n]: the block is named by its label (palette first,
    /// then program) or as #n, the n-th block of the program. It lands at the end of the program,
    /// before its n-th block, or outside any panel. The engine's drag events run in their order:
    /// begin, drag, enter or exit the program, drag, drop, end.
    /// </summary>
    public static void arrastrar(Juego juego, string resto)
    {
        Dropzone zona = Object.FindObjectOfType<Dropzone>();
        if (zona == null) throw new ErrorJugador("no hay bloques que arrastrar en esta escena");
        Transform programa = zona.panelALlenar.transform;

        string destino = "Programa";
        int espacio = resto.LastIndexOf(' ');
        if (espacio > 0)
        {
            string ultimo = resto.Substring(espacio + 1);
            if (ultimo == "Programa" || ultimo == "fuera" || ultimo.StartsWith("#"))
            {
                destino = ultimo;
                resto = resto.Substring(0, espacio);
            }
        }
        GameObject bloque = buscarBloque(resto, programa);
        GameObject delante = destino.StartsWith("#") ? buscarBloque(destino, programa) : null;
        Draggable d = bloque.GetComponent<Draggable>();
        if (d == null || !d.isActiveAndEnabled) throw new ErrorJugador(resto + " no se puede arrastrar");

        ordenar(programa);
        PointerEventData datos = new PointerEventData { pointerDrag = bloque, position = bloque.transform.position };
        d.OnBeginDrag(datos);
        ordenar(programa);
        d.OnDrag(datos);
        if (destino == "fuera") zona.OnPointerExit(datos);
        else zona.OnPointerEnter(datos);
        for (int i = 0; i < 3; i++)
        {
            ordenar(programa);
            datos.position = new Vector2(0, delante != null ? delante.transform.position.y + ALTO_BLOQUE / 2 : -1e6f);
            d.OnDrag(datos);
        }
        if (destino != "fuera") zona.OnDrop(datos);
        d.OnEndDrag(datos);
    }

    /// <summary>The layout: each child of the program one block lower than the one before.</summary>
    private static void ordenar(Transform programa)
    {
        for (int i = 0; i < programa.childCount; i++)
        {
            programa.GetChild(i).position = new Vector3(0, -i * ALTO_BLOQUE, 0);
        }
    }

    private static GameObject buscarBloque(string nombre, Transform programa)
    {
        if (nombre.StartsWith("#") && int.TryParse(nombre.Substring(1), out int n))
        {
            if (n < 1 || n > programa.childCount) throw new ErrorJugador("el programa no tiene bloque " + nombre);
            return programa.GetChild(n - 1).gameObject;
        }
        GameObject paleta = GameObject.FindWithTag("panelInstrucciones");
        foreach (Transform panel in new[] { paleta == null ? null : paleta.transform, programa })
        {
            if (panel == null) continue;
            foreach (Transform t in panel)
            {
                Text etiqueta = t.GetComponentInChildren<Text>();
                if (etiqueta != null && etiqueta.text == nombre) return t.gameObject;
            }
        }
        throw new ErrorJugador("no hay ningún bloque " + nombre);
    }
}
