/*
 * Drives a quest-giving character whose behaviour depends on the mission's saved progress, stored
 * under "quest" plus idMision. When the player acts on it, it plays a talk animation and picks a
 * dialogue sequence for the current progress. Finishing a dialogue may advance that progress and
 * save it. In the objectives-met state the dialogue hands off to the Preguntas quiz, whose result
 * comes back through procesarRespuesta; a full pass marks the mission finished and starts
 * finalizar, which fades out and loads the final cinematic. Update keeps the "Signo" marker in
 * step with progress every frame.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Carries the overall quiz outcome, which is true only when every question was answered correctly.
/// </summary>
public delegate void PreguntaMisionDelegate(bool resultadoPreguntas);

public class PiratasMision : MonoBehaviour 
{

	public int idMision;
	public GameObject dialogos;
	public GameObject preguntas;
	public GameObject notificacionesHelper;
	public GameObject fade;
	public GameObject FPS;

	private Mision mision;
	private GameObject signo;
	private PreguntaMisionDelegate pmd;

	// Use this for initialization
	void Start () 
	{
		// Cached here and read by Update every frame, so a child named "Signo" must exist.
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
		switch(Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision])
		{
			case (int)MisionesSingleton.ProgresoMision.NO_TOMADA:
				dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionNoTomada, delegate(){
					actualizarProgreso((int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS);
					GetComponent<Animator>().SetTrigger("Idle");
				});
				break;
			case (int)MisionesSingleton.ProgresoMision.TOMADA_SIN_OBJETIVOS:
				dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionTomadaSinObjetivo, delegate(){
					GetComponent<Animator>().SetTrigger("Idle");
				});
				break;
			case (int)MisionesSingleton.ProgresoMision.TOMADA_CON_OBJETIVOS:
				// Preguntas receives this callback and invokes it once, after the last question.
				pmd = new PreguntaMisionDelegate(procesarRespuesta);
				dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPrePreguntas, delegate(){
					preguntas.GetComponent<Preguntas>().iniciarPreguntas(mision.preguntas, pmd);
				});
				break;
			case (int)MisionesSingleton.ProgresoMision.TERMINADA:
				dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosMisionFinalizada, delegate(){
					GetComponent<Animator>().SetTrigger("Idle");
				});
				break;
			default:
				break;
		}
	}

	public void procesarRespuesta(bool resultadoPreguntas)
	{
		if(resultadoPreguntas)
		{
			dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPostPreguntasExitosas, delegate(){
				actualizarProgreso((int)MisionesSingleton.ProgresoMision.TERMINADA);
				GetComponent<Animator>().SetTrigger("Idle");
				// The coroutine is started by its name, so renaming finalizar breaks this call.
				StartCoroutine("finalizar");
			});
		}
		else
		{
			dialogos.GetComponent<Dialogos>().iniciarDialogos(mision.dialogosPostPreguntasFallidas, delegate(){
				GetComponent<Animator>().SetTrigger("Idle");
			});
		}
	}

	public void actualizarProgreso(int nuevoProgreso)
	{
		Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision] = nuevoProgreso;
		// Offline saving fires an event and returns at once; online saving runs as a coroutine
		// that is started but not waited for here.
		if(Singleton<DataSingleton>.Instance.modoOffline)
		{
			Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
		}
		else
		{
			StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));
		}
	}

	public IEnumerator finalizar()
	{
		yield return new WaitForSeconds(3f);
		fade.GetComponent<Animator>().SetTrigger("fade");
		yield return new WaitForSeconds(3f);
		// The cursor is released before the scene switch.
		FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
		UnityEngine.SceneManagement.SceneManager.LoadScene("CinematicaFinal1");
		yield return null;
	}

	// Update is called once per frame
	void Update () 
	{
		int estado = Singleton<DataSingleton>.Instance.progresoMisiones["quest" + idMision];
		// The marker shows in the two states where talking moves the mission forward: not yet
		// taken, and taken with objectives met.
		if(estado == (int)MisionesSingleton.ProgresoMision.NO_TOMADA || estado == (int)MisionesSingleton.ProgresoMision.TOMADA_CON_OBJETIVOS)
		{
			signo.SetActive(true);
		}
		else
		{
			signo.SetActive(false);
		}
	}
}
