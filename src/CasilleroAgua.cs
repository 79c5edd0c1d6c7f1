/*
 * Water cell that places its prefab at the cell's point, with board Y mapped to world Z and
 * lowered 0.2, under the given parent; only drones may enter it.
 */
using UnityEngine;

public class CasilleroAgua : Casillero
{
    public CasilleroAgua(Punto punto, GameObject prefab, GameObject padre)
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
        else
        {
            return false;
        }
    }
}
