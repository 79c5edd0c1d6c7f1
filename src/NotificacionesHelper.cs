using UnityEngine;

/// <summary>
/// Lleva la referencia al objeto con Notificaciones de la escena.
/// </summary>
public class NotificacionesHelper : MonoBehaviour
{
    public GameObject notificaciones;
}
