/*
 * Resets every tile of a map by invoking each tile's reiniciar method through reflection.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapaHelper : MonoBehaviour
{
    public void escenario_reiniciar(Mapa mapa)
    {
        foreach (KeyValuePair<Punto, Casillero> casilleroActual in mapa.getCasilleros())
        {
            casilleroActual.Value.GetType().GetMethod("reiniciar").Invoke(casilleroActual.Value, null);
        }
    }
}
