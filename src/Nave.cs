/*
 * Lets the player take off from the current planet once every required scenario has some progress.
 * Otherwise it shows a one-line dialogue saying the ship is not repaired. Taking off marks the
 * planet as done with 1 and opens the planet selector.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System.Linq;

public class Nave : MonoBehaviour {

    public int planetaActual;
    public GameObject dialogos;
    public GameObject selectorPlaneta;
    private Dialogo mensajePlanetaNoTerminado;
    public int[] escenariosObligatorias;

    // Use this for initialization
    void Start () {
        // Built once from translated strings and reused on every failed attempt.
        mensajePlanetaNoTerminado = new Dialogo();
        mensajePlanetaNoTerminado.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_NAVE_NO_REPARADA");
        mensajePlanetaNoTerminado.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_NAVE_SEGUIR_BUSCANDO");
	}

	public string pedirAccion(){
		return Singleton<I18n>.Instance.getString("PLANETAS_NAVE_DESPEGAR");
	}

    public void ejecutarAccion(){
		bool reparada = true;
        // A scenario counts when any of its e, l, d or p values is above zero, so one scenario at
        // 0, 0, 0, 0 keeps reparada false. An empty array leaves it true.
        for (int i = 0; i < escenariosObligatorias.Length; i++)
        {
            var listaEstadoEscenario = new List<int>();
            listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenariosObligatorias[i].ToString() + "e"]);
            listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenariosObligatorias[i].ToString() + "l"]);
            listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenariosObligatorias[i].ToString() + "d"]);
            listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenariosObligatorias[i].ToString() + "p"]);
            reparada = reparada && listaEstadoEscenario.Max() > 0;
        }
		if(reparada){
			Singleton<DataSingleton>.Instance.progresoPlanetas["planet" + planetaActual.ToString()] = 1;
			selectorPlaneta.GetComponent<SelectorPlaneta>().mostrar();
		} else {
			List<Dialogo> dialogoNoReparada = new List<Dialogo>();
			dialogoNoReparada.Add(mensajePlanetaNoTerminado);
			// Dialogos always invokes the callback, so an empty lambda is passed instead of null.
			dialogos.GetComponent<Dialogos>().iniciarDialogos(dialogoNoReparada, () => {});	
		}
    }
}
