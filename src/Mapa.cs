using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Reflection;

/// <summary>
/// Grid of squares keyed by point, plus the piece total the run compares against to decide a win.
/// </summary>
public class Mapa
{
    private GameObject feedbackHelper;

    /// <summary>
    /// Each point holds at most one square; adding the same point twice throws.
    /// </summary>
    private Dictionary<Punto, Casillero> casilleros = new Dictionary<Punto, Casillero>(); //El punto es la clave para el diccionario

    private int cantPiezasTotales;

    public Mapa(GameObject feedbackh)
    {
        this.feedbackHelper = feedbackh;
    }

    public int getCantPiezasTotales() { return this.cantPiezasTotales; }
    public void setCantPiezasTotales(int nuevaCantPiezasTotales) { this.cantPiezasTotales = nuevaCantPiezasTotales; }

    public Dictionary<Punto, Casillero> getCasilleros() { return this.casilleros; }

    public void agregarCasillero(Punto nuevoPunto, Casillero nuevoCasillero) { this.casilleros.Add(nuevoPunto, nuevoCasillero); }

    public void reiniciarPiezas() { //Saca piezas previamente puestas (se usa antes del repartir automático)
        foreach (KeyValuePair<Punto, Casillero> c in this.casilleros)
        {
            // Only chest and earth squares get random pieces, so only they are cleared; manual
            // piece squares keep theirs.
            if (c.Value is CasilleroCofre || c.Value is CasilleroTierra)
            {
                c.Value.GetType().GetMethod("setPieza").Invoke(c.Value, new object[] { false });
            }
        }
    }

    public void repartirPiezas() {
        List<Casillero> casillerosTerrestres = new List<Casillero>();
        int cantPiezasRandom = 0;
        int cantPiezasManuales = 0;
        int cantPiezasDisponibles = 0;

        foreach (KeyValuePair<Punto, Casillero> c in this.casilleros)
        {
            if (c.Value is CasilleroCofre || c.Value is CasilleroTierra)
            {
                casillerosTerrestres.Add(c.Value);
            }

            if (c.Value is CasilleroPieza)
            {
                cantPiezasManuales++;
            }
        }

        if (casillerosTerrestres.Count > 0)
        {
            // The upper bound of the integer Range is exclusive, so the count is from 1 to one
            // less than the number of candidates; with 5 candidates it is 1 to 4, and a single
            // candidate gives 1.
            cantPiezasRandom = UnityEngine.Random.Range(1, casillerosTerrestres.Count);

            this.feedbackHelper.GetComponent<FeedbackHelper>().cantPiezasRandom = cantPiezasRandom;

            // Each chosen square is removed from the list, so no square gets two pieces; the inner
            // check is only a guard.
            for (int i = 1; i <= cantPiezasRandom; i++)
            {
                if (casillerosTerrestres.Count > 0)
                { //Escojo uno al azar entre los disponibles
                    int numero = UnityEngine.Random.Range(0, casillerosTerrestres.Count);

                    casillerosTerrestres[numero].GetType().GetMethod("setPieza").Invoke(casillerosTerrestres[numero], new object[] { true }); //Coloco la pieza ahi
                    casillerosTerrestres.RemoveAt(numero); //Lo quito de la lista para que no se elija uno repetido
                }
            }
        }
        // Squares with no candidates leave the random count at 0, so the total is just the manual
        // pieces.
        this.setCantPiezasTotales(cantPiezasManuales + cantPiezasRandom);
    }

    public bool esAccesible(Robot robot) //El método es genérico para cierto tipo de casilleros... Si es inaccesible, el robot rebota a la posición en la que está
    {
        try
        {
            // A next point outside the grid throws KeyNotFoundException, which is caught and
            // treated as inaccessible.
            return (bool)this.casilleros[robot.getRobotSiguienteCasillero()].GetType().GetMethod("esAccesible").Invoke(this.casilleros[robot.getRobotSiguienteCasillero()], new object[] { robot }); //Convierto el objeto devuelto del método a booleano
        }
        catch (KeyNotFoundException)
        { //Motivo: casillero no existe (robot fuera del mapa)
            return false;
        }
    }

    public bool hayPieza(Robot robot)
    {
        // Unlike esAccesible, these current-square lookups throw if the robot's position is not on
        // the grid.
        return (bool)this.casilleros[robot.getPosicion()].GetType().GetMethod("hayPieza").Invoke(this.casilleros[robot.getPosicion()], null); //Convierto el objeto devuelto del método a booleano
    }

    public bool hayTierra(Robot robot)
    {
        return (bool)this.casilleros[robot.getPosicion()].GetType().GetMethod("hayTierra").Invoke(this.casilleros[robot.getPosicion()], null); //Convierto el objeto devuelto del método a booleano
    }


    public bool esExcavable(Robot robot)
    {
        return (bool)this.casilleros[robot.getPosicion()].GetType().GetMethod("esExcavable").Invoke(this.casilleros[robot.getPosicion()], null); //Convierto el objeto devuelto del método a booleano
    }


    public bool esDestructible(Robot robot)
    {
        // These act on the square in front of the robot, and unlike esAccesible they throw if that
        // point is off the grid.
        return (bool)this.casilleros[robot.getRobotSiguienteCasillero()].GetType().GetMethod("esDestructible").Invoke(this.casilleros[robot.getRobotSiguienteCasillero()], null); //Convierto el objeto devuelto del método a booleano
    }

    public void excavar(Robot robot)
    {
        this.casilleros[robot.getPosicion()].GetType().GetMethod("excavar").Invoke(this.casilleros[robot.getPosicion()], null);
    }

    public void destruir(Robot robot)
    {
        this.casilleros[robot.getRobotSiguienteCasillero()].GetType().GetMethod("destruir").Invoke(this.casilleros[robot.getRobotSiguienteCasillero()], null);
    }

    public void agarrar(Robot robot)
    { 
        this.casilleros[robot.getPosicion()].GetType().GetMethod("agarrar").Invoke(this.casilleros[robot.getPosicion()], null);
    }

    public void reiniciar()
    {
        // Old random pieces are cleared before new ones are placed so the counts don't accumulate
        // between runs.
        this.reiniciarPiezas();
        this.repartirPiezas();

        this.feedbackHelper.GetComponent<FeedbackHelper>().cantTierraRandom = 0;

        foreach (KeyValuePair<Punto, Casillero> c in this.casilleros)
        { //Vuelvo al mapa al estado inicial luego de cada ejecución
            // Each square's own reset runs after piece placement, so it must not undo pieces set
            // by repartirPiezas.
            c.Value.GetType().GetMethod("reiniciar").Invoke(c.Value, null);
        }
    }
}
