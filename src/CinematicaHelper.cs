/*
 * Shows a slide for segundosSlide seconds. After that it either loads siguienteEscena by itself,
 * or it reveals the accion object and waits for Space before loading the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CinematicaHelper : MonoBehaviour
{
    public float segundosSlide;
    public GameObject accion;
    public string siguienteEscena;
    public bool autoTransicion;
    bool accionDisponible;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("mostrarAccion");
    }

    // Update is called once per frame
    void Update()
    {
        // accionDisponible is only set to true by the coroutine after the wait, so Space does
        // nothing until then and never does in automatic mode.
        if(accionDisponible && Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene(siguienteEscena);
        }
    }

    IEnumerator mostrarAccion()
    {
        accionDisponible = false;
        if (!autoTransicion)
        {
            // The accion object is hidden only in manual mode; with autoTransicion it is left in
            // whatever state it already has.
            accion.SetActive(false);
        }
        yield return new WaitForSeconds(segundosSlide);
        if (autoTransicion)
        {
            SceneManager.LoadScene(siguienteEscena);
        }
        else
        {
            accionDisponible = true;
            accion.SetActive(true);
        }
    }
}
