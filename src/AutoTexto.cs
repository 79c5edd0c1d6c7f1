/*
 * Types a translated text into the attached Text component one character at a time, waiting
 * tiempoEntreLetra seconds between characters. Typing starts on Start when autoStart is set, or
 * whenever escribir is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoTexto : MonoBehaviour
{
    [TextArea(10, 10)]
    public string texto;

    private string textoTraducido;
    public bool autoStart;
    private Text t;
    public float tiempoEntreLetra = 0.1f;

    // Start is called before the first frame update
    void Start()
    {
        t = GetComponent<Text>();
        if (autoStart)
        {
            escribir();
        }
    }

    public void escribir()
    {
        // texto is passed to I18n's getString, and the returned string is what gets typed out.
        textoTraducido = Singleton<I18n>.Instance.getString(texto);
        StartCoroutine("escribirCorutina");
    }

    IEnumerator escribirCorutina()
    {
        for(int i = 0; i < textoTraducido.Length; i++)
        {
            // Characters are appended to the existing text, so a second call to escribir adds to
            // the text already shown.
            t.text += textoTraducido[i];
            yield return new WaitForSeconds(tiempoEntreLetra);
        }
    }
}
