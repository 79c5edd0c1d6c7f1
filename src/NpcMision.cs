/*
 * Drives a mission-giver character. Talking to it picks a dialogue from the mission's stored
 * progress, and the dialogue callbacks advance and save that progress. A mission not yet taken
 * becomes taken-without-objectives. Once the objectives are done, a pre-question dialogue hands
 * over to Preguntas, whose result comes back to procesarRespuesta. That either finishes the
 * mission or leaves it open for another try. The mision field is set on each talk and read later
 * by procesarRespuesta.
 */
using UnityEngine;

public class NpcMision : MonoBehaviour {
    public int idMision;
    private Mision mision;
    public GameObject dialogos;
    public GameObject preguntas;
    public GameObject notificacionesHelper;
	private GameObject signo;
    private PreguntaMisionDelegate pmd;

    void Start(){
		signo = transform.Find("Signo").gameObject;
	}

    public string pedirAccion()
    {
        return Singleton<I18n>.Instance.getString("PLANETAS_NPC_HABLAR");
    }
	public void ejecutarAccion()
    {
		GetComponent<Animator>().SetTrigger("Hablar");
        mision = Singleton<MisionesSingleton>.Instance.misiones[idMision];
        // Each case sets Idle from its dialogue callback, except the question case, where
        // procesarRespuesta does it. A value that matches no case starts no dialogue and leaves
        // the Hablar trigger set.
        switch(Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision])
        {
            case (int)MisionesSingleton.ProgresoMision.NO_TOMADA:
                dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionNoTomada,
                    () => {
                        actualizarProgreso((int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS);
						GetComponent<Animator>().SetTrigger("Idle");
                    });
                break;
			// Talking again before the objectives are done only repeats the reminder. Progress
			// moves on through ObjetivoMision or DroneLibro.
			case (int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS:
                dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionTomadaSinObjetivo,
                    () => {
						GetComponent<Animator>().SetTrigger("Idle");
					});
                break;
            case (int)MisionesSingleton.ProgresoMision.TOMADA_CON_OBJETIVOS:
                // The delegate is kept in a field and only used after the pre-question dialogue
                // has been clicked through.
                pmd = new PreguntaMisionDelegate(procesarRespuesta);
                dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPrePreguntas,
                    () => {
                        preguntas.GetComponent<Preguntas>().iniciarPreguntas(mision.preguntas, pmd);
                    });
                break;
            case (int)MisionesSingleton.ProgresoMision.TERMINADA:
                dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionFinalizada, 
                    () => {
						GetComponent<Animator>().SetTrigger("Idle");
					});
                break;
        }
    }

    /// <summary>
    /// A failed answer leaves progress at TOMADA_CON_OBJETIVOS, so the sign stays on and the
    /// questions can be tried again.
    /// </summary>
    public void procesarRespuesta(bool resultadoPreguntas){
        if(resultadoPreguntas){
            dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPostPreguntasExitosas,
                () => {
                    actualizarProgreso((int)MisionesSingleton.ProgresoMision.TERMINADA);
					GetComponent<Animator>().SetTrigger("Idle");
				});
        } else {
            dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPostPreguntasFallidas,
                () => {
					GetComponent<Animator>().SetTrigger("Idle");
				});
        }
    }

	/// <summary>
	/// The new state is written first so that the save, whether local event or online coroutine,
	/// includes it.
	/// </summary>
	public void actualizarProgreso(int nuevoProgreso){
		Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] = nuevoProgreso;
		if(Singleton<DataSingleton>.Instance.modoOffline){
			Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
		} else {
			StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));	
		}
	}

	/// <summary>
	/// The sign shows in the two states where talking moves the mission forward.
	/// </summary>
	void Update(){
		int estado = Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision];
		if(estado == (int)MisionesSingleton.ProgresoMision.NO_TOMADA || estado == (int)MisionesSingleton.ProgresoMision.TOMADA_CON_OBJETIVOS){
			signo.SetActive(true);
		} else {
			signo.SetActive(false);
		}
	}
}
