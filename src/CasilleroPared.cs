/*
 * Wall cell that blocks every robot except drones until destruir swaps the wall model for an
 * explosion; reiniciar rebuilds it.
 */
using UnityEngine;

public class CasilleroPared : Casillero
{
    /// <summary>
    /// Starts false, so a new wall blocks robots that are not drones.
    /// </summary>
    private bool paredDestruida;

    public CasilleroPared(Punto punto, GameObject prefab, GameObject padre)
    {
        componenteGrafico = GameObject.Instantiate(prefab, new Vector3(punto.getX(), -0.2f, punto.getY()), Quaternion.identity);
        componenteGrafico.transform.SetParent(padre.transform);
    }

    public new bool esAccesible(Robot robot)
    {
        if (robot is RobotDrone)
        {
            return true;
        }
        else if (paredDestruida)
        {
            return true;
        }
        return false;
    }

    public new bool esDestructible()
    {
        return true;
    }

    /// <summary>
    /// Expects the prefab to have pared and explosion children; calling it twice leaves the same
    /// state.
    /// </summary>
    public void destruir()
    {
        componenteGrafico.transform.Find("pared").gameObject.SetActive(false);
        componenteGrafico.transform.Find("explosion").gameObject.SetActive(true);
        paredDestruida = true;
    }

    /// <summary>
    /// Exact inverse of destruir, restoring both children and the flag.
    /// </summary>
    public new void reiniciar()
    {
        componenteGrafico.transform.Find("explosion").gameObject.SetActive(false);
        componenteGrafico.transform.Find("pared").gameObject.SetActive(true);
        paredDestruida = false;
    }
}
