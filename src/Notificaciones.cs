using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Muestra un mensaje al jugador en el texto del objeto de notificaciones.
/// </summary>
public class Notificaciones : MonoBehaviour
{
    public void notificar(string mensaje)
    {
        gameObject.SetActive(true);
        GetComponentInChildren<Text>().text = mensaje;
    }
}
