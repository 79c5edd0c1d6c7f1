/*
 * Shows a single text panel for mission objectives while freeing the cursor and pausing the menu
 * and action prompt. leido closes the panel, restores all of that and runs the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class Objetivos : MonoBehaviour {
	public GameObject FPS;
	public GameObject acciones;
	private System.Action callback;
	private Text mensaje;
	public GameObject menu;

	/// <summary>
	/// mensaje is found in Start, so iniciarObjetivos must not run before this object has started.
	/// </summary>
	void Start(){
		mensaje = transform.Find("Panel").Find("Contenido").Find("Texto").GetComponent<Text>();
	}

	public void iniciarObjetivos(string m, System.Action cb){
		mensaje.text = m;
		callback = cb;
		iniciar();
	}

	public void iniciar(){
		transform.Find("Panel").gameObject.SetActive(true);
		FPS.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
		menu.GetComponent<Menu>().desabilitar();
		acciones.SetActive(false);
	}

	/// <summary>
	/// Runs the callback unconditionally, so iniciarObjetivos must have set it first.
	/// </summary>
	public void leido(){
		transform.Find("Panel").gameObject.SetActive(false);
		FPS.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
		acciones.SetActive(true);
		menu.GetComponent<Menu>().habilitar();
		callback();
	}
}
