/*
 * Shows a list of dialogue lines one at a time, with each line's reply as the label of the forward
 * button, and lets the player step back and forth through them. iniciarDialogos stores the list
 * and a callback, and iniciar opens the panel, frees the cursor and pauses the menu and action
 * prompt; stepping past the last line undoes all of that and runs the callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class Dialogos : MonoBehaviour {
	public GameObject FPS;
	public GameObject acciones;
	private List<Dialogo> dialogos;
	private int dialogoActual;
	private System.Action callback;
	GameObject botonSiguiente;
	GameObject botonAnterior;
	Text mensaje;

	public GameObject menu;

	/// <summary>
	/// The child buttons and text are looked up again on every call. The list must hold at least
	/// one entry, because iniciar reads index 0 straight away.
	/// </summary>
	public void iniciarDialogos(List<Dialogo> ld, System.Action cb){
		botonSiguiente = transform.Find("Panel").Find("Botones").Find("Siguiente").gameObject;
		botonAnterior = transform.Find("Panel").Find("Botones").Find("Anterior").gameObject;
		mensaje = transform.Find("Panel").Find("Contenido").Find("Texto").GetComponent<Text>();
		dialogos = ld;
		callback = cb;
		iniciar();
	}

	void iniciar(){
		dialogoActual = 0;
		transform.Find("Panel").gameObject.SetActive(true);
		botonAnterior.SetActive(false);
		mensaje.text = dialogos[dialogoActual].mensaje;
		botonSiguiente.transform.Find("Text").GetComponent<Text>().text = dialogos[dialogoActual].respuesta;
		FPS.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
		menu.GetComponent<Menu>().desabilitar();
		acciones.SetActive(false);
	}

	public void siguiente(){
		dialogoActual++;
		// With three lines, pressing at index 2 makes the index 3, equal to Count, so the panel
		// closes and the callback runs. The callback is always invoked, so it must not be null.
		if(dialogoActual == dialogos.Count){
			transform.Find("Panel").gameObject.SetActive(false);
			FPS.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
			acciones.SetActive(true);
			menu.GetComponent<Menu>().habilitar();
			callback();
		} else {
			botonAnterior.SetActive(true);
			mensaje.text = dialogos[dialogoActual].mensaje;
			botonSiguiente.transform.Find("Text").GetComponent<Text>().text = dialogos[dialogoActual].respuesta;
		}
		
	}

	public void anterior(){
		dialogoActual--;
		// On reaching the first line the back button is hidden too.
		if (dialogoActual == 0){
			botonAnterior.SetActive(false);
		}
		mensaje.text = dialogos[dialogoActual].mensaje;
		botonSiguiente.transform.Find("Text").GetComponent<Text>().text = dialogos[dialogoActual].respuesta;
		
	}
}
