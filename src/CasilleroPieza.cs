/*
 * Cell that starts with a visible piece, one of three models picked at random when it is built;
 * agarrar hides it and reiniciar shows the same model again.
 */
using UnityEngine;

public class CasilleroPieza : Casillero
{
    private bool pieza = true;

    GameObject piezaRandom;

    public CasilleroPieza(Punto punto, GameObject prefab, GameObject padre)
    {
        componenteGrafico = GameObject.Instantiate(prefab, new Vector3(punto.getX(), -0.2f, punto.getY()), Quaternion.identity);
        componenteGrafico.transform.SetParent(padre.transform);
        // Integer Random.Range excludes 4, so pieza1, pieza2 or pieza3 is shown.
        int rand = Random.Range(1, 4);
        piezaRandom = componenteGrafico.transform.Find("pieza" + rand).gameObject;
        piezaRandom.SetActive(true);
    }

    public bool getPieza()
    {
        return pieza;
    }

    public new bool hayPieza()
    {
        return getPieza();
    }

    public new void agarrar()
    {
        pieza = false;
        piezaRandom.SetActive(false);
    }

    public new void reiniciar()
    {
        pieza = true;
        piezaRandom.SetActive(true);
    }
}
