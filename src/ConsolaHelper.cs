/*
 * Adds coloured messages to an on-screen console list and can clear the list. Each message is a
 * prefab instance; its Text gets the message and a colour chosen by a keyword, and then the list
 * is scrolled to the bottom. Warning messages also set a flag on the FeedbackHelper.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConsolaHelper : MonoBehaviour
{

    public GameObject prefabMensajeConsola;
    public GameObject consolaUI;
    public GameObject consolaLuzVerde;
    public GameObject consolaLuzAmarilla;
    public GameObject consolaLuzRoja;
    public GameObject scrollbar;

    public Color colorNormal;
    public Color colorAdvertencia;
    public Color colorError;
    public GameObject feedbackHelper;

    public FeedbackHelper getFeedbackHelper()
    {
        return feedbackHelper.GetComponent<FeedbackHelper>();
    }

    public void agregarMensaje(string mensaje, string color)
    {

        GameObject mensajeConsola = Instantiate(prefabMensajeConsola, transform.position, transform.rotation);
        mensajeConsola.GetComponent<Text>().text = mensaje;
        // Unknown keywords fall back to the normal colour. Only advertencia touches the
        // FeedbackHelper.
        switch (color)
        {
            case "normal":
                mensajeConsola.GetComponent<Text>().color = colorNormal;
                break;
            case "advertencia":
                getFeedbackHelper().hayWarnings = true;
                mensajeConsola.GetComponent<Text>().color = colorAdvertencia;
                break;
            case "error":
                mensajeConsola.GetComponent<Text>().color = colorError;
                break;
            default:
                mensajeConsola.GetComponent<Text>().color = colorNormal;
                break;
        }

        mensajeConsola.transform.SetParent(consolaUI.transform);
        // Forcing a canvas update before scrolling lets the layout include the new message. A
        // verticalNormalizedPosition of 0 is the bottom of the list.
        Canvas.ForceUpdateCanvases();
        scrollbar.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
        Canvas.ForceUpdateCanvases();
    }

    public void limpiar()
    {
        foreach (Transform go in consolaUI.transform)
        {
            // Destroy takes effect at the end of the frame, so the removed messages stay in the
            // hierarchy until then.
            Destroy(go.gameObject);
        }   
    }
}
