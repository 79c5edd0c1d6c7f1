using UnityEngine;

/// <summary>
/// Va en cada bloque arrastrable. Los scripts solo lo habilitan, deshabilitan o quitan.
/// </summary>
public class CursorGrab : MonoBehaviour
{
}
