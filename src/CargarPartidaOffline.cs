/*
 * Builds one UI row per locally saved game and hides rows that don't match typed text. Start makes
 * LocalSave listen, subscribes generarListado to CARGAR_LOCAL_LISTO, then fires CARGAR_LOCAL. When
 * the ready event arrives, the rows are rebuilt from LocalSave.partidasLocales, and each row
 * receives its DataOffline.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

public class CargarPartidaOffline : MonoBehaviour {

	public GameObject prefabItemListado;
    public GameObject listado;
    public GameObject input;
    public GameObject scrollbar;

    void Start()
    {
        Singleton<LocalSave>.Instance.StartListening();

        // Subscribing before triggering means the handler is already registered if the ready event
        // is raised during the TriggerEvent call itself.
        Singleton<EventManager>.Instance.StartListening(EventManager.Events.CARGAR_LOCAL_LISTO, generarListado);
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.CARGAR_LOCAL);
    }

    void generarListado()
    {
        // Clearing first stops a repeated ready event from stacking duplicate rows; Destroy only
        // takes effect at the end of the frame.
        foreach (Transform child in listado.transform)
        {
            Destroy(child.gameObject);
        }

        foreach (DataOffline data in Singleton<LocalSave>.Instance.partidasLocales)
        {
            GameObject itemPartida = Instantiate(prefabItemListado);
            itemPartida.transform.Find("Nombre").GetComponent<Text>().text = data.nombre + " " + data.apellido + " (" + data.usuario + ")";
            itemPartida.GetComponent<PartidaOfflineListado>().data = data;

            itemPartida.transform.SetParent(listado.transform);
        }

        scrollbar.GetComponent<Scrollbar>().value = 1;
    }

    public void filtrar()
    {
        string filtro = input.GetComponent<InputField>().text;
        foreach(Transform child in listado.transform)
        {
            // Matching ignores case and finds substrings in the displayed "nombre apellido
            // (usuario)" label, so filter "ABC" matches a label containing "abc". An empty filter
            // shows every row.
            if (child.Find("Nombre").GetComponent<Text>().text.ToLower().Contains(filtro.ToLower()))
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
        scrollbar.GetComponent<Scrollbar>().value = 1;
    }
}
