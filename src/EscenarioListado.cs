/*
 * Holds one scenario entry. Selecting it stores the entry's JSON, its id and the scene to return
 * to in the shared EscenariosSingleton instance, then loads the Escenario scene.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

public class EscenarioListado :MonoBehaviour
{
    public JSONNode json;
    public int id;
    public string escenaVolver = "EscenariosPersonalizados";

    public void seleccionarEscenario(){
        Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado = json;
        Singleton<EscenariosSingleton>.Instance.idEscenarioCustom=id;
        Singleton<EscenariosSingleton>.Instance.escenaVolver=escenaVolver;
        SceneManager.LoadScene("Escenario");
    }
}
