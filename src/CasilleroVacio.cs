/*
 * Empty cell that only places its prefab at the point under the parent and keeps every default
 * from Casillero.
 */
using UnityEngine;

public class CasilleroVacio : Casillero
{
    public CasilleroVacio (Punto punto, GameObject prefab, GameObject padre)
    {
        componenteGrafico = GameObject.Instantiate(prefab, new Vector3(punto.getX(), -0.2f, punto.getY()), Quaternion.identity);
        componenteGrafico.transform.SetParent(padre.transform);
    }
}
