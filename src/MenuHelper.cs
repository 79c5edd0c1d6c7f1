using UnityEngine;

/// <summary>
/// Start has no body.
/// </summary>
public class MenuHelper : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
}
