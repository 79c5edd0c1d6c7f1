/*
 * A mission objective the player inspects directly. It shows the mission text in the objectives
 * panel and, once the text is read, promotes the mission from taken-without-objectives to
 * taken-with-objectives and saves.
 */
using UnityEngine;

public class ObjetivoMision : MonoBehaviour {
	[TextArea(10,10)]
	public string textoMision;
	public int idMision;
	public GameObject objetivos;
	public GameObject notificacionesHelper;

    public string pedirAccion()
    {
        // Returns null below TOMADA_SIN_OBJETIVOS, which Personaje treats as no action to offer.
        if (Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] >= (int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS)
        {
            return Singleton<I18n>.Instance.getString("PLANETAS_NPC_INSPECCIONAR");
        }
        else return null;
    }
	public void ejecutarAccion()
    {
		objetivos.GetComponent<Objetivos>().iniciarObjetivos(Singleton<I18n>.Instance.getString(textoMision),
			() => {
				actualizarProgreso();
			});
	}

	/// <summary>
	/// Missions already promoted or finished are left unchanged, so reading the text again saves
	/// nothing.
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
