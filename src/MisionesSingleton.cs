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

    protected MisionesSingleton () {}
}
