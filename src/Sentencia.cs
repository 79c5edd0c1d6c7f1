using UnityEngine;

/// <summary>
/// Base de todos los bloques del programa: instrucciones, condiciones y estructuras de control.
/// </summary>
public abstract class Sentencia
{
    private string nombre;

    // Prefab del bloque y panel de instrucciones disponibles donde se instancia
    public GameObject prefab;
    public GameObject instruccionesDisponiblesUI;

    public string getNombre() { return this.nombre; }
    public void setNombre(string nuevoNombre) { this.nombre = nuevoNombre; }
}
