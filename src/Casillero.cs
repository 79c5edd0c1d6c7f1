/*
 * Base for board cells with default answers: every robot may enter, and there is nothing to
 * collect, dig or destroy. These members are not virtual, so a subclass version declared with new
 * runs only through a reference typed as that subclass.
 */
using UnityEngine;

public abstract class Casillero
{
    public GameObject componenteGrafico;
    protected Casillero()
    {

    }

    public bool esAccesible(Robot robot)
    {
        return true;
    }

    public bool hayPieza()
    {
        return false;
    }

    public bool hayTierra()
    {
        return false;
    }

    public bool esExcavable()
    {
        return false;
    }

    public bool esDestructible()
    {
        return false;
    }

    public void excavar()
    {

    }

    public void agarrar()
    {

    }

    public void reiniciar()
    {

    }
}
