using System.Collections.Generic;

/// <summary>
/// Este singleton contiene todas las misiones y estados que llevan los personajes en los escenarios
/// </summary>
public class MisionesSingleton : Singleton<MisionesSingleton> 
{
    /// <summary>
    /// Starts false while misiones is still empty.
    /// </summary>
    public bool inicializadas = false;

    /// <summary>
    /// Este diccionario contiene en su key el numero de la mision (1, 2, 3, etc.) y en su value contiene
    /// toda la informacion de la misma.
    /// </summary>
    public Dictionary<int, Mision> misiones = new Dictionary<int, Mision>();

    /// <summary>
    /// A mission's state, as progresoMisiones keeps it under "quest" + its number.
    /// </summary>
    public enum ProgresoMision
    {
        NO_TOMADA = 0,
        TOMADA_SIN_OBJETIVOS = 1,
        TOMADA_CON_OBJETIVOS = 2,
        TERMINADA = 3
    }

    protected MisionesSingleton () {}
}
