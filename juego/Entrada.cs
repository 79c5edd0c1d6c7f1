using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The pointer and the player's body: what the engine's event system and physics would raise.
/// </summary>
public static class Entrada
{
    private static GameObject apuntado;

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

    /// <summary>The player's collider walks into or out of that trigger.</summary>
    public static void trigger(GameObject go, string metodo)
    {
        GameObject jugador = GameObject.FindWithTag("Player");
        Collider col = jugador == null ? null : jugador.GetComponentsInChildren<Collider>().FirstOrDefault();
        go.SendMessage(metodo, col);
    }

    public static void arrastrar(Juego juego, string resto)
    {
        throw new ErrorJugador("no hay bloques que arrastrar en esta escena");
    }
}
