/*
 * Sets fullscreen 1280x720 and, after tiempo seconds, loads the scene named siguienteEscena.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class PlacaHelper : MonoBehaviour {

    public float tiempo;

    public string siguienteEscena;

	void Start () {
        StartCoroutine("cerrar");
        Screen.SetResolution(1280, 720, true);
    }

    IEnumerator cerrar() {
        // Uses scaled time: with timeScale at zero the scene never loads.
        yield return new WaitForSeconds(tiempo);
        SceneManager.LoadScene(siguienteEscena);
    }
}
