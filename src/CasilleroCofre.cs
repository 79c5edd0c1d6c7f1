/*
 * Chest cell that only drones can enter and that may hold one piece, shown as one of three random
 * models inside its cofre child. Grabbing the piece hides that model and reiniciar brings it back.
 */
using UnityEngine;

public class CasilleroCofre : Casillero
{
    private bool pieza;
    private bool piezaAgarrada;

    /// <summary>
    /// Assigned only by setPieza(true), so agarrar, and reiniciar on a chest with a piece, need
    /// that call first.
    /// </summary>
    GameObject piezaRandom;

    public CasilleroCofre(Punto punto, GameObject prefab, GameObject padre)
    {
        componenteGrafico = GameObject.Instantiate(prefab, new Vector3(punto.getX(), -0.2f, punto.getY()), Quaternion.identity);
        componenteGrafico.transform.SetParent(padre.transform);
        pieza = false;
        piezaAgarrada = false;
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
            // Random.Range with integers excludes the upper bound, so rand is 1, 2 or 3, picking
            // pieza1 to pieza3.
            int rand = Random.Range(1, 4);
            piezaRandom = componenteGrafico.transform.Find("cofre").Find("pieza" + rand).gameObject;
            piezaRandom.SetActive(true);
        }
        else
        {
            // Clearing the piece hides every model, not only piezaRandom.
            componenteGrafico.transform.Find("cofre").Find("pieza1").gameObject.SetActive(false);
            componenteGrafico.transform.Find("cofre").Find("pieza2").gameObject.SetActive(false);
            componenteGrafico.transform.Find("cofre").Find("pieza3").gameObject.SetActive(false);
        }
    }

    public bool getPiezaAgarrada()
    {
        return piezaAgarrada;
    }

    public void setPiezaAgarrada (bool nuevaPiezaAgarrada)
    {
        piezaAgarrada = nuevaPiezaAgarrada;
    }

    /// <summary>
    /// A piece counts only while it is present and not yet grabbed.
    /// </summary>
    public new bool hayPieza()
    {
        return (pieza && !piezaAgarrada);
    }

    public new bool esAccesible(Robot robot)
    {
        if (robot is RobotDrone)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public new void agarrar()
    {
        piezaAgarrada = true;
        piezaRandom.SetActive(false);
    }

    public new void reiniciar()
    {
        piezaAgarrada = false;
        if (pieza)
        {
            piezaRandom.SetActive(true);
        }
    }
}
