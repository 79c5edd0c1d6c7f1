/*
 * Dirt cell that must be dug out before any piece under it can be collected. Its starting depth is
 * random and is added to a running total on the shared FeedbackHelper, both when it is built and
 * on every reiniciar. excavar lowers the remaining depth and hides the dirt model when it reaches
 * zero.
 */
using UnityEngine;

public class CasilleroTierra : Casillero
{
    private bool pieza;
    private bool piezaAgarrada;
    private int cantTierra; //Cantidad de tierra en el casillero
    private int tierraRestante; //cantidad de tierra que no se excavó todavia
    GameObject piezaRandom;
    private GameObject feedbackHelper;
    public CasilleroTierra(Punto punto, GameObject prefab, GameObject padre, GameObject feedbackh)
    {
        componenteGrafico = GameObject.Instantiate(prefab, new Vector3(punto.getX(), -0.2f, punto.getY()), Quaternion.identity);
        componenteGrafico.transform.SetParent(padre.transform);
        pieza = false;
        cantTierra = Random.Range(1, 6); //la cantidad de tierra va a ser un número entre 1 y 5
        tierraRestante = cantTierra;
        feedbackHelper = feedbackh;
        // The total only grows: reiniciar adds a new random depth without taking away the old one.
        feedbackHelper.GetComponent<FeedbackHelper>().cantTierraRandom += cantTierra;
    }

    public bool getPieza()
    {
        return pieza;
    }

    public void setPieza(bool tiene)
    {
        pieza = tiene;
        if (pieza)
        {
            int rand = Random.Range(1, 4);
            piezaRandom = componenteGrafico.transform.Find("pieza" + rand).gameObject;
            piezaRandom.SetActive(true);
        }
        else
        {
            componenteGrafico.transform.Find("pieza1").gameObject.SetActive(false);
            componenteGrafico.transform.Find("pieza2").gameObject.SetActive(false);
            componenteGrafico.transform.Find("pieza3").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// While any dirt remains the piece stays hidden; with cantTierra 3, three excavar calls are
    /// needed before this can return true.
    /// </summary>
    public new bool hayPieza()
    {
        if (hayTierra())
        {
            return false;
        }
        else
            return (pieza && !piezaAgarrada);
    }

    public new bool hayTierra()
    {
        return tierraRestante > 0;
    }

    public new bool esExcavable()
    {
        return true;
    }

    public new void excavar()
    {
        // There is no lower bound: calls after zero go below it, hayTierra stays false and the
        // dirt stays hidden.
        tierraRestante--;
        componenteGrafico.GetComponent<ParticulasTierra>().particulasExcavar();
        if (tierraRestante == 0)
        {
            //si es 0 se comeletó la excavacion
            componenteGrafico.transform.Find("tierra").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// piezaRandom is set only by setPieza(true), which must have run first.
    /// </summary>
    public new void agarrar()
    {
        piezaAgarrada = true;
        piezaRandom.SetActive(false);
    }

    public new void reiniciar()
    {
        componenteGrafico.transform.Find("tierra").gameObject.SetActive(true);
        // A fresh depth is drawn, so the same cell can need a different number of digs on each
        // attempt.
        cantTierra = Random.Range(1, 6);
        feedbackHelper.GetComponent<FeedbackHelper>().cantTierraRandom += cantTierra;
        tierraRestante = cantTierra;
        piezaAgarrada = false;
        if (pieza)
        {
            piezaRandom.SetActive(true);
        }
    }
}
