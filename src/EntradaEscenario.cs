/*
 * Marks a scenario entrance with particles while none of its four progress values is above zero.
 * Using the entrance hands the chosen scenario to EscenariosSingleton and loads the Escenario
 * scene. Progress keys are built from the id: id 4 gives "scenario4e", "scenario4l", "scenario4d"
 * and "scenario4p".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using System.Linq;
using UnityStandardAssets.Characters.FirstPerson;

public class EntradaEscenario : MonoBehaviour {
    public GameObject FPS;
	public GameObject cargando;
    public int idEscenario;
    public string escenaVolver;

    void Start () {
        var particulas = transform.Find("ParticulasEntradaEscenario").gameObject;
        var listaEstadoEscenario = new List<int>();
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + idEscenario.ToString() + "e"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + idEscenario.ToString() + "l"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + idEscenario.ToString() + "d"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + idEscenario.ToString() + "p"]);
        // Any single value above zero, as in 0, 0, 2, 0, hides the particles; all four at zero or
        // below shows them.
        if(listaEstadoEscenario.Max() > 0){
            particulas.SetActive(false);
        } else {
            particulas.SetActive(true);
        }
    }

    public string pedirAccion()
    {
        return Singleton<I18n>.Instance.getString("PLANETAS_ENTRADA_ESCENARIO_ACCION");
    }
    /// <summary>
    /// Shows the loading object and frees the cursor first. It then writes the id, the return scene
    /// name and the parsed JSON of that scenario into the singleton before LoadScene is called.
    /// </summary>
    public void ejecutarAccion()
    {
        cargando.SetActive(true);
        FPS.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
        Cursor.visible = true; 
		Cursor.lockState = CursorLockMode.None;
		Singleton<EscenariosSingleton>.Instance.escenarioEnCurso = idEscenario;
		Singleton<EscenariosSingleton>.Instance.escenaVolver = escenaVolver;
		Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado = JSON.Parse(Singleton<EscenariosSingleton>.Instance.escenarios[idEscenario]);
		SceneManager.LoadScene("Escenario");
    }
}
