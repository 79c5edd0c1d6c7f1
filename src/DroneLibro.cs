/*
 * Lets the player inspect a mission object that plays a grab animation, waits six seconds and
 * shows the mission text in the objectives panel. Once the text is read, the mission moves from
 * taken-without-objectives to taken-with-objectives and is saved. Personaje calls pedirAccion and
 * ejecutarAccion by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DroneLibro : MonoBehaviour {
	[TextArea(10,10)]
	public string textoMision;
	public int idMision;
	public GameObject objetivos;
	public GameObject notificacionesHelper;

    public string pedirAccion()
    {
        // The >= test relies on the integer order of the progress states. Below
        // TOMADA_SIN_OBJETIVOS it returns null, so Personaje offers no action.
        if (Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] >= (int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS)
        {
            return Singleton<I18n>.Instance.getString("PLANETAS_NPC_INSPECCIONAR");
        }
        else return null;
    }
	public void ejecutarAccion()
    {
        StartCoroutine("animar");
	}

	IEnumerator animar(){
		GetComponent<Animator>().SetTrigger("agarrar");
		yield return new WaitForSeconds(6f);
		objetivos.GetComponent<Objetivos>().iniciarObjetivos(Singleton<I18n>.Instance.getString(textoMision),
			() => {
				actualizarProgreso();
			});
		yield return null;
	}


	/// <summary>
	/// Only the taken-without-objectives state is promoted, so reading the text again later changes
	/// and saves nothing. Offline saves go through a local event and online ones through the save
	/// coroutine.
	/// </summary>
	public void actualizarProgreso(){
		if(Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] == (int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS){
			Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] = (int)MisionesSingleton.ProgresoMision.TOMADA_CON_OBJETIVOS;
			if(Singleton<DataSingleton>.Instance.modoOffline){
				Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
			} else {
				StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));	
			}
			
		}
	}
}
