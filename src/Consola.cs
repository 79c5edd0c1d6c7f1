/*
 * Program console that keeps the message list and mirrors each message on the ConsolaHelper view.
 * Three lights show the most severe type since the last limpiar: red for error, yellow for
 * advertencia, green for normal.
 */
using System.Collections.Generic;
using UnityEngine;

public class Consola
{
    private GameObject consolaHelper;
    private readonly List<string> mensajes = new List<string>();

    public Consola(GameObject nuevaConsolaHelper)
    {
        setConsolaHelper(nuevaConsolaHelper);
    }

    public ConsolaHelper getConsolaHelper()
    {
        // The component is looked up on every call rather than stored.
        return consolaHelper.GetComponent<ConsolaHelper>();
    }

    public void setConsolaHelper(GameObject nuevaConsolaHelper)
    {
        consolaHelper = nuevaConsolaHelper;
    }

    public List<string> getMensajes()
    {
        return mensajes;
    }

    public void limpiar()
    {
        mensajes.Clear();
        getConsolaHelper().limpiar();
        apagarLuces();
    }

    public List<string> agregarMensaje(string mensaje, string tipo)
    {
        mensajes.Add(mensaje);
        getConsolaHelper().agregarMensaje(mensaje, tipo);
        prenderLuces(tipo);
        // Returns the internal list itself, so callers see later additions and clears.
        return mensajes;
    }

    public void apagarLuces()
    {
        getConsolaHelper().consolaLuzVerde.SetActive(false);
        getConsolaHelper().consolaLuzAmarilla.SetActive(false);
        getConsolaHelper().consolaLuzRoja.SetActive(false);
    }

    public void prenderLuces(string tipo)
    {
        // Lights never step down: after an error, a later normal or advertencia leaves red on, and
        // only limpiar clears it. Any other tipo changes nothing.
        switch (tipo)
        {
            case "normal":
                if (!getConsolaHelper().consolaLuzRoja.activeSelf && !getConsolaHelper().consolaLuzAmarilla.activeSelf)
                {
                    apagarLuces();
                    getConsolaHelper().consolaLuzVerde.SetActive(true);
                }
                break;
            case "advertencia":
                if (!getConsolaHelper().consolaLuzRoja.activeSelf)
                {
                    apagarLuces();
                    getConsolaHelper().consolaLuzAmarilla.SetActive(true);
                }
                break;
            case "error":
                apagarLuces();
                getConsolaHelper().consolaLuzRoja.SetActive(true);
				// Expects a scene object named Sonidos with an Error child that carries an
				// AudioSource.
				GameObject.Find("Sonidos").transform.Find("Error").GetComponent<AudioSource>().Play();
                break;
        }
    }
}
