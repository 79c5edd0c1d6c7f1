using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Logs this RectTransform's lower and upper vertical bounds in world position on Start.
/// </summary>
public class Prueba : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Limite inferior: " + this.transform.position.y);
        Debug.Log("Limite superior: " + (this.transform.position.y + this.GetComponent<RectTransform>().rect.height));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
