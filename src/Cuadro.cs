/*
 * Shows the info panel with localized text while any collider is inside this trigger, and hides it
 * on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cuadro : MonoBehaviour {

    public GameObject infoCuadros;

    [TextArea(10, 10)]
    public string texto;

    private void OnTriggerEnter(Collider col)
    {
        // texto holds a localization key, not the displayed text; the child path
        // Panel/Contenido/Texto must exist.
        infoCuadros.transform.Find("Panel").Find("Contenido").Find("Texto").GetComponent<Text>().text = Singleton<I18n>.Instance.getString(texto);
        infoCuadros.transform.Find("Panel").gameObject.SetActive(true);
    }

    private void OnTriggerExit(Collider col)
    {
        infoCuadros.transform.Find("Panel").gameObject.SetActive(false);
    }

}
