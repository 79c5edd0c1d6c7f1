using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A repeat block running its inner sentences a fixed number of times.
/// </summary>
public class EstructuraRepetir: EstructuraControl
{
    private int repeticiones;

    public EstructuraRepetir(string nombre, int repeticiones, GameObject prefab, GameObject instruccionesDisponiblesUI)
    {
        this.setNombre(nombre);
        this.setRepeticiones(repeticiones);
        this.prefab = prefab;
        this.instruccionesDisponiblesUI = instruccionesDisponiblesUI;
    }

    public int getRepeticiones() { return this.repeticiones; }
    public void setRepeticiones(int nuevasRepeticiones) { this.repeticiones = nuevasRepeticiones; }

    /// <summary>
    /// Hides the base check. A single repetition only warns and is still valid; zero or negative
    /// counts are not flagged here.
    /// </summary>
    new public bool esValido(Consola consola)
    {
        if (this.getRepeticiones() == 1)
        {
            consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_REPETIR_UNA_REPETICION"), "advertencia");
        }

        return base.esValido(consola);
    }

    /// <summary>
    /// Puts a copy of the repeat prefab into the palette of available blocks.
    /// </summary>
    public void agregarComoDisponible() //Para mostrar las instrucciones disponibles para programar
    {
        GameObject prefabInstrucciones = MonoBehaviour.Instantiate(this.prefab, Vector3.zero, Quaternion.identity); //Instancio el prefab (cargado desde escenario)

        prefabInstrucciones.transform.SetParent(this.instruccionesDisponiblesUI.transform);
        prefabInstrucciones.GetComponentInChildren<Text>().text = I18n.Instance.getString(this.getNombre());

        //El JSON del prefab solo tiene los datos de la sentencia del escenario, pero no la de la clase en c#, por eso necesito estos métodos
        prefabInstrucciones.GetComponent<SentenciaModel>().setNombre(this.getNombre());
        // This type name is stored as text and must match this class name.
        prefabInstrucciones.GetComponent<SentenciaModel>().setTipoSentencia("EstructuraRepetir");
    }
}
