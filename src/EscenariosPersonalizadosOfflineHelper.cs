/*
 * Lists custom scenarios stored as .scenario files in the application's persistent data folder,
 * reading them from disk instead of from the server, and shows that folder's path on screen.
 * filtrar hides or shows items by name in the same way as the online list.
 */
using SimpleJSON;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EscenariosPersonalizadosOfflineHelper : MonoBehaviour
{
    public GameObject prefabItemListado;
    public GameObject listado;
    public GameObject notificaciones;
    public GameObject input;
    public GameObject scrollbar;
    public GameObject cargando;
    public GameObject directorioEscenarios;

    // Start is called before the first frame update
    void Start()
    {
        cargarEscenariosPersonalizados();
        directorioEscenarios.GetComponent<Text>().text = Application.persistentDataPath;
    }

    void cargarEscenariosPersonalizados()
    {
        cargando.SetActive(true);

        // Limpiamos la vista de los escenarios anteriormente cargados
        foreach (Transform child in listado.transform)
        {
            // Old items are removed first so that a reload does not duplicate them; Destroy takes
            // effect at the end of the frame.
            Destroy(child.gameObject);
        }

        // Buscamos los escenarios
        DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath);
        FileInfo[] info = dir.GetFiles();
        foreach (FileInfo file in info)
        {
            // Only files whose extension is exactly .scenario are read; the comparison is
            // case-sensitive, so .SCENARIO files are skipped.
            if (File.Exists(file.FullName) && file.Extension == ".scenario") {
                JSONNode jsonEscenario = JSON.Parse(File.ReadAllText(file.FullName));
                GameObject o = Instantiate(prefabItemListado);
                o.transform.Find("Nombre").GetComponent<Text>().text = jsonEscenario["nombre"].Value;
                o.GetComponent<EscenarioListado>().json = jsonEscenario;
                // Local scenarios have no server id, so 0 is stored, and no badge is set.
                o.GetComponent<EscenarioListado>().id = 0;
                o.transform.SetParent(listado.transform);
            }
        }

        scrollbar.GetComponent<Scrollbar>().value = 1;
        cargando.SetActive(false);
    }
    

    public void filtrar()
    {
        string q = input.GetComponent<InputField>().text;

        foreach (Transform hijo in listado.transform)
        {
            if (hijo.Find("Nombre").GetComponent<Text>().text.ToLower().Contains(q.ToLower()))
            {
                hijo.gameObject.SetActive(true);
            }
            else
            {
                hijo.gameObject.SetActive(false);
            }
        }

        scrollbar.GetComponent<Scrollbar>().value = 1;
    }
}
