/*
 * Drives a scenario's tutorial panel: Start builds one tutorial object for each key listed under
 * tutoriales in the selected scenario's JSON, and the siguiente and anterior buttons walk through
 * them plate by plate. Each tutorial has a placas child whose children are plates shown one at a
 * time, tracked by the pair tutActual and placaActual. The previous button is disabled and dimmed
 * on the first plate, and the next button reads Terminar on the last. Stepping past the end calls
 * cerrarPanel, which destroys the tutorials and resets both indices; abrirTutorial reopens the
 * panel with a single named tutorial.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System.Collections.Generic;

public class TutorialesHelper : MonoBehaviour
{

    public GameObject panelTutoriales;
    public GameObject contenedorTutoriales;
    public GameObject prefabTutorialObjetivo;
    public GameObject prefabTutorialCasilleroPieza;
    public GameObject prefabTutorialCasilleroPared;
    public GameObject prefabTutorialCasilleroAgua;
    public GameObject prefabTutorialCasilleroCofre;
    public GameObject prefabTutorialCasilleroTierra;
    public GameObject prefabTutorialRobotExplorador;
    public GameObject prefabTutorialRobotLaserbot;
    public GameObject prefabTutorialRobotDrone;
    public GameObject prefabTutorialRobotPerrobot;
    public GameObject prefabTutorialEstructuraSi;
    public GameObject prefabTutorialEstructuraRepetir;
    public GameObject prefabTutorialEstructuraMientras;
    public GameObject botonAnterior;
    public GameObject botonSiguiente;

    /// <summary>
    /// Tutorials in display order; tutActual indexes this list.
    /// </summary>
    private List<GameObject> tutoriales = new List<GameObject>();
    /// <summary>
    /// Scratch copy of the previous button's colour, used to change only its alpha.
    /// </summary>
    private Color color;
    private int tutActual;
    /// <summary>
    /// Child index within the current tutorial's placas, starting at 0.
    /// </summary>
    private int placaActual;

    void Start()
    {
        GameObject tut = null;
        foreach (string item in Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["tutoriales"].AsArray)
        {
            // Each known key maps to its prefab; the keys match those accepted by abrirTutorial.
            switch (item)
            {
                case "inicial":
                    tut = Instantiate(prefabTutorialObjetivo, Vector3.zero, Quaternion.identity);
                    break;
                case "pieza":
					tut = Instantiate(prefabTutorialCasilleroPieza, Vector3.zero, Quaternion.identity);
                    break;
                case "pared":
					tut = Instantiate(prefabTutorialCasilleroPared, Vector3.zero, Quaternion.identity);
                    break;
                case "agua":
					tut = Instantiate(prefabTutorialCasilleroAgua, Vector3.zero, Quaternion.identity);
                    break;
                case "cofre":
					tut = Instantiate(prefabTutorialCasilleroCofre, Vector3.zero, Quaternion.identity);
                    break;
                case "tierra":
					tut = Instantiate(prefabTutorialCasilleroTierra, Vector3.zero, Quaternion.identity);
                    break;
                case "explorador":
					tut = Instantiate(prefabTutorialRobotExplorador, Vector3.zero, Quaternion.identity);
                    break;
                case "laserbot":
					tut = Instantiate(prefabTutorialRobotLaserbot, Vector3.zero, Quaternion.identity);
                    break;
                case "drone":
					tut = Instantiate(prefabTutorialRobotDrone, Vector3.zero, Quaternion.identity);
                    break;
                case "perrobot":
					tut = Instantiate(prefabTutorialRobotPerrobot, Vector3.zero, Quaternion.identity);
                    break;
                case "si":
					tut = Instantiate(prefabTutorialEstructuraSi, Vector3.zero, Quaternion.identity);
                    break;
                case "repetir":
					tut = Instantiate(prefabTutorialEstructuraRepetir, Vector3.zero, Quaternion.identity);
                    break;
                case "mientras":
					tut = Instantiate(prefabTutorialEstructuraMientras, Vector3.zero, Quaternion.identity);
                    break;
                default:
                    break;
            }
            tut.transform.SetParent(contenedorTutoriales.transform);
			// Zero offsets put the rect's edges on its anchors, so it fills the container when
			// anchored to stretch.
			tut.GetComponent<RectTransform>().offsetMin = Vector2.zero;
			tut.GetComponent<RectTransform>().offsetMax = Vector2.zero;
			// Every tutorial starts hidden, and only the first is shown below.
			tut.SetActive(false);
            tutoriales.Add(tut);
        }

        // With an empty list the panel is left as it is.
        if (tutoriales.Count > 0)
        {
            panelTutoriales.SetActive(true);
			tutoriales[0].SetActive(true);
            // The plate is opened by name, but siguiente later hides child 0 as the current plate,
            // so Placa1 must be the first child of placas.
            tutoriales[0].transform.Find("placas").Find("Placa1").gameObject.SetActive(true);
            botonAnterior.GetComponent<Button>().enabled = false;
            // Alpha 0.2 dims the disabled button; siguiente sets it back to 1.
            color = botonAnterior.GetComponent<Image>().color;
            color.a = 0.2f;
            botonAnterior.GetComponent<Image>().color = color;
            // With one tutorial of one plate, the first press of siguiente closes the panel, so
            // the label reads Terminar from the start.
            if (tutoriales.Count == 1 && tutoriales[0].transform.Find("placas").childCount == 1)
            {
                botonSiguiente.transform.Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR");
            }
        }

    }

    public void pararTutorialActual()
    {
        // Requires every plate to have a Video child with a TutorialesVideo component.
        tutoriales[tutActual].transform.Find("placas").GetChild(placaActual).Find("Video").GetComponent<TutorialesVideo>().parar();
    }

    public void cerrarPanel()
    {
        panelTutoriales.SetActive(false);
        botonSiguiente.transform.Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE");
        // Clearing the list and zeroing both indices lets abrirTutorial start again from the first
        // plate.
        tutoriales.Clear();
        tutActual = 0;
        placaActual = 0;

        // Unity destroys objects at the end of the frame, so the children stay in the hierarchy
        // while this loop walks them.
        foreach (Transform tut in panelTutoriales.transform.Find("Panel Tutoriales").Find("Tutoriales"))
        {
            Destroy(tut.gameObject);
        }
    }

    public void siguiente ()
    {
        // Volver a habilitar boton anterior

        botonAnterior.GetComponent<Button>().enabled = true;
        color = botonAnterior.GetComponent<Image>().color;
        color.a = 1f;
        botonAnterior.GetComponent<Image>().color = color;

        // After the increment, the plate being left is placaActual - 1; it is hidden and its video
        // stopped before the next plate shows.
        placaActual += 1;
        tutoriales[tutActual].transform.Find("placas").GetChild(placaActual - 1).gameObject.SetActive(false);
        tutoriales[tutActual].transform.Find("placas").GetChild(placaActual - 1).Find("Video").GetComponent<TutorialesVideo>().parar();

        // Si no quedan placas en el actual, paso al siguiente tutorial
        if (placaActual > tutoriales[tutActual].transform.Find("placas").childCount - 1)
        {
            // Example with tutorials of 2 and 3 plates: from (0,1), placaActual becomes 2, past
            // index 1, so the view moves to (1,0).
            tutActual += 1;
            // placaaux keeps the index of the plate just left, so its video can be stopped if the
            // panel closes.
            int placaaux = placaActual - 1;
            placaActual = 0;
            // Si no quedan tutoriales pongo todo como al inicio
            if (tutActual > tutoriales.Count - 1)
            {
                // From (1,2) in that example, tutActual becomes 2, past the last index 1, so the
                // last video is stopped and the panel closed.
                tutoriales[tutActual - 1].transform.Find("placas").GetChild(placaaux).Find("Video").GetComponent<TutorialesVideo>().parar();
                cerrarPanel();
            }
            else
            {
                // Only one tutorial object is active at a time.
                tutoriales[tutActual - 1].SetActive(false);
                tutoriales[tutActual].SetActive(true);
                tutoriales[tutActual].transform.Find("placas").GetChild(placaActual).gameObject.SetActive(true);

            }
        }
        else
        {
            tutoriales[tutActual].transform.Find("placas").GetChild(placaActual).gameObject.SetActive(true);
        }
        // After cerrarPanel, tutActual is 0 and Count - 1 is -1, so the && stops before indexing
        // the empty list. Otherwise, reaching (1,2) in the example switches the label to Terminar.
        if (tutActual == tutoriales.Count-1 && placaActual == tutoriales[tutActual].transform.Find("placas").childCount-1)
        {
            botonSiguiente.transform.Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR");
        }

    }

    public void anterior()
    {
        // Any step back leaves at least one plate ahead, so the label always returns to Siguiente.
        botonSiguiente.transform.Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE");
        // Must not run at (0,0), where the button is disabled.
        placaActual -= 1;
        tutoriales[tutActual].transform.Find("placas").GetChild(placaActual + 1).gameObject.SetActive(false);
        tutoriales[tutActual].transform.Find("placas").GetChild(placaActual + 1).Find("Video").GetComponent<TutorialesVideo>().parar();
        if (placaActual < 0)
        {
            // Moving back across a tutorial lands on its last plate: from (1,0), with a first
            // tutorial of 2 plates, the view goes to (0,1).
            tutActual--;
            placaActual = tutoriales[tutActual].transform.Find("placas").childCount-1;
            tutoriales[tutActual+1].SetActive(false);
            tutoriales[tutActual].SetActive(true);
            tutoriales[tutActual].transform.Find("placas").GetChild(placaActual).gameObject.SetActive(true);
        }
        else
        {
            tutoriales[tutActual].transform.Find("placas").GetChild(placaActual).gameObject.SetActive(true);
        }
        // Back on the very first plate, the previous button is disabled and dimmed again, as in
        // Start.
        if (tutActual == 0 && placaActual == 0)
        {
            botonAnterior.GetComponent<Button>().enabled = false;
            color = botonAnterior.GetComponent<Image>().color;
            color.a = 0.2f;
            botonAnterior.GetComponent<Image>().color = color;
        }
    }

    /// <summary>
    /// Opens the panel with one tutorial, chosen by the same keys as Start. It appends to
    /// tutoriales and leaves tutActual and placaActual untouched, so it relies on the empty list
    /// and zero indices that cerrarPanel leaves.
    /// </summary>
    public void abrirTutorial(string nombre)
    {
        GameObject tut = null;
        panelTutoriales.SetActive(true);
        switch (nombre)
        {
            case "inicial":
				tut = Instantiate(prefabTutorialObjetivo, Vector3.zero, Quaternion.identity);
                break;
            case "pieza":
				tut = Instantiate(prefabTutorialCasilleroPieza, Vector3.zero, Quaternion.identity);
                break;
            case "pared":
				tut = Instantiate(prefabTutorialCasilleroPared, Vector3.zero, Quaternion.identity);
                break;
            case "agua":
				tut = Instantiate(prefabTutorialCasilleroAgua, Vector3.zero, Quaternion.identity);
                break;
            case "cofre":
				tut = Instantiate(prefabTutorialCasilleroCofre, Vector3.zero, Quaternion.identity);
                break;
            case "tierra":
				tut = Instantiate(prefabTutorialCasilleroTierra, Vector3.zero, Quaternion.identity);
                break;
            case "explorador":
				tut = Instantiate(prefabTutorialRobotExplorador, Vector3.zero, Quaternion.identity);
                break;
            case "laserbot":
				tut = Instantiate(prefabTutorialRobotLaserbot, Vector3.zero, Quaternion.identity);
                break;
            case "drone":
				tut = Instantiate(prefabTutorialRobotDrone, Vector3.zero, Quaternion.identity);
                break;
            case "perrobot":
				tut = Instantiate(prefabTutorialRobotPerrobot, Vector3.zero, Quaternion.identity);
                break;
            case "si":
				tut = Instantiate(prefabTutorialEstructuraSi, Vector3.zero, Quaternion.identity);
                break;
            case "repetir":
				tut = Instantiate(prefabTutorialEstructuraRepetir, Vector3.zero, Quaternion.identity);
                break;
            case "mientras":
				tut = Instantiate(prefabTutorialEstructuraMientras, Vector3.zero, Quaternion.identity);
                break;
            default:
                break;
        }
        tut.transform.SetParent(contenedorTutoriales.transform);
		tut.GetComponent<RectTransform>().offsetMin = Vector2.zero;
		tut.GetComponent<RectTransform>().offsetMax = Vector2.zero;
		tut.SetActive(true);
        // Unlike Start, the new tutorial is activated at once along with its first plate.
        tut.transform.Find("placas").Find("Placa1").gameObject.SetActive(true);
        tutoriales.Add(tut);
        botonAnterior.GetComponent<Button>().enabled = false;
        color = botonAnterior.GetComponent<Image>().color;
        color.a = 0.2f;
        botonAnterior.GetComponent<Image>().color = color;
        // Count is 1 only when the list was empty before this call.
        if (tutoriales.Count == 1 && tutoriales[0].transform.Find("placas").childCount == 1)
        {
            botonSiguiente.transform.Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR");
        }
    }

}
