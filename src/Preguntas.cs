/*
 * Runs a multiple-choice quiz panel over a list of questions and reports a single pass/fail result
 * to a callback. iniciarPreguntas caches the panel's text and four answer buttons, stores the list
 * and callback, and calls iniciar. iniciar resets the score, shows the first question, and hands
 * the cursor to the UI while disabling the menu and action bar. Each responder call scores the
 * current question and then either shows the next one or, after the last, hides the panel,
 * restores cursor, menu and actions, and invokes the callback.
 */
using System.Collections.Generic;
using System;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A quiz question with up to four answers. An answer equal to "-" hides its button, and
/// respuestaCorrecta is compared with the value passed to responder.
/// </summary>
public struct Pregunta
{
    public string pregunta;
    public string respuesta1;
    public string respuesta2;
    public string respuesta3;
    public string respuesta4;
    public int respuestaCorrecta;
}

public class Preguntas : MonoBehaviour
{
    public GameObject FPS;
    public GameObject acciones;
    public GameObject menu;

    private List<Pregunta> preguntas;
    private int preguntaActual;
    private PreguntaMisionDelegate callback;

    private GameObject botonRespuesta1;
    private GameObject botonRespuesta2;
    private GameObject botonRespuesta3;
    private GameObject botonRespuesta4;
    private Text pregunta;

    /// <summary>
    /// Starts true and stays true only while every answer so far has been correct.
    /// </summary>
    private bool resultado;

    public void iniciarPreguntas(List<Pregunta> lp, PreguntaMisionDelegate cb)
    {
        botonRespuesta1 = transform.Find("Panel").Find("Botones").Find("Respuesta1").gameObject;
        botonRespuesta2 = transform.Find("Panel").Find("Botones").Find("Respuesta2").gameObject;
        botonRespuesta3 = transform.Find("Panel").Find("Botones").Find("Respuesta3").gameObject;
        botonRespuesta4 = transform.Find("Panel").Find("Botones").Find("Respuesta4").gameObject;
        pregunta = transform.Find("Panel").Find("Contenido").Find("Pregunta").GetComponent<Text>();

        preguntas = lp;
        callback = cb;
        iniciar();
    }

	/// <summary>
	/// Relies on the references and list cached by iniciarPreguntas. It also needs at least one
	/// question, since it reads index 0.
	/// </summary>
	public void iniciar()
    {
        resultado = true;
        preguntaActual = 0;
        transform.Find("Panel").gameObject.SetActive(true);
        pregunta.text = preguntas[preguntaActual].pregunta;
        if(preguntas[preguntaActual].respuesta1 != "-")
        {
            botonRespuesta1.SetActive(true);
            botonRespuesta1.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta1;
        }
        else
        {
            botonRespuesta1.SetActive(false);
        }
        if(preguntas[preguntaActual].respuesta2 != "-")
        {
            botonRespuesta2.SetActive(true);
            botonRespuesta2.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta2;
        }
        else
        {
            botonRespuesta2.SetActive(false);
        }
        if(preguntas[preguntaActual].respuesta3 != "-")
        {
            botonRespuesta3.SetActive(true);
            botonRespuesta3.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta3;
        }
        else
        {
            botonRespuesta3.SetActive(false);
        }
        if(preguntas[preguntaActual].respuesta4 != "-")
        {
            botonRespuesta4.SetActive(true);
            botonRespuesta4.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta4;
        }
        else
        {
            botonRespuesta4.SetActive(false);
        }
        FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
        menu.GetComponent<Menu>().desabilitar();
        acciones.SetActive(false);
	}

    public void responder(int respuestaElegida)
    {
        // One wrong answer fixes the result at false, but the quiz still runs to the end. For
        // answers right, wrong, right the result goes true, false, false.
        resultado = resultado && (preguntas[preguntaActual].respuestaCorrecta == respuestaElegida);

        preguntaActual++;

        // Reached after the last question, for example when preguntaActual becomes 3 for a list of
        // 3.
        if(preguntaActual == preguntas.Count)
        {
            transform.Find("Panel").gameObject.SetActive(false);
            FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
            acciones.SetActive(true);
            // Controls are restored before the callback, so anything the callback starts, such as
            // a follow-up dialogue, sees the normal input state.
            menu.GetComponent<Menu>().habilitar();

            callback.Invoke(resultado);
        }
        else
        {
            // Uses the same per-button rule as iniciar: an answer of "-" hides that button,
            // otherwise the button's label gets the answer text.
            pregunta.text = preguntas[preguntaActual].pregunta;
            if(preguntas[preguntaActual].respuesta1 != "-")
            {
                botonRespuesta1.SetActive(true);
                botonRespuesta1.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta1;
            }
            else
            {
                botonRespuesta1.SetActive(false);
            }
            if(preguntas[preguntaActual].respuesta2 != "-")
            {
                botonRespuesta2.SetActive(true);
                botonRespuesta2.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta2;
            }
            else
            {
                botonRespuesta2.SetActive(false);
            }
            if(preguntas[preguntaActual].respuesta3 != "-")
            {
                botonRespuesta3.SetActive(true);
                botonRespuesta3.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta3;
            }
            else
            {
                botonRespuesta3.SetActive(false);
            }
            if(preguntas[preguntaActual].respuesta4 != "-")
            {
                botonRespuesta4.SetActive(true);
                botonRespuesta4.transform.Find("Text").GetComponent<Text>().text = preguntas[preguntaActual].respuesta4;
            }
            else
            {
                botonRespuesta4.SetActive(false);
            }
        }
    }
}
