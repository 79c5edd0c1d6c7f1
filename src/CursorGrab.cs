using UnityEngine;

/// <summary>
/// On every block that can be dragged. The scripts only enable, disable or remove it.
/// </summary>
public class CursorGrab : MonoBehaviour
{
}
