using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player a message in the text of the notifications object.
/// </summary>
public class Notificaciones : MonoBehaviour
{
    public void notificar(string mensaje)
    {
        gameObject.SetActive(true);
        GetComponentInChildren<Text>().text = mensaje;
    }
}
