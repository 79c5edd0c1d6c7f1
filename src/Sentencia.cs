using UnityEngine;

/// <summary>
/// Base of every block of the program: instructions, conditions and control structures.
/// </summary>
public abstract class Sentencia
{
    private string nombre;

    // The block's prefab, and the panel of available instructions where it is instantiated
    public GameObject prefab;
    public GameObject instruccionesDisponiblesUI;

    public string getNombre() { return this.nombre; }
    public void setNombre(string nuevoNombre) { this.nombre = nuevoNombre; }
}
