using UnityEngine;

/// <summary>
/// Holds the reference to the scene's object that carries Notificaciones.
/// </summary>
public class NotificacionesHelper : MonoBehaviour
{
    public GameObject notificaciones;
}
