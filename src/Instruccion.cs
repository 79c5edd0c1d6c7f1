using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A single robot action; the operation name must match a public method on the robot type with no
/// parameters that returns ResultadoEjecucion, because the run finds it by reflection.
/// </summary>
public class Instruccion : SentenciaEjecutable
{
    private string operacionAsociada;
    //Nombre está en Sentencia

    public Instruccion(string nuevoNombre, string nuevaOperacionAsociada, GameObject prefab, GameObject instruccionesDisponiblesUI)
    {
        this.setNombre(nuevoNombre);
        this.prefab = prefab;
        this.instruccionesDisponiblesUI = instruccionesDisponiblesUI;
        this.setOperacionAsociada(nuevaOperacionAsociada);
    }

    public string getOperacionAsociada() { return this.operacionAsociada; }
    public void setOperacionAsociada(string nuevaOperacionAsociada) { this.operacionAsociada = nuevaOperacionAsociada; }

    /// <summary>
    /// Instructions are always valid here, so a bad operation name only fails when the run reaches
    /// it.
    /// </summary>
    public bool esValido(Consola consola)
    {
        return true;
    }

    /// <summary>
    /// Puts this instruction into the palette; unlike the blocks, its item also carries the
    /// operation name.
    /// </summary>
    public void agregarComoDisponible() //Para mostrar las instrucciones disponibles para programar
    {
        GameObject prefabInstrucciones = MonoBehaviour.Instantiate(this.prefab, Vector3.zero, Quaternion.identity); //Instancio el prefab (cargado desde escenario)

        prefabInstrucciones.transform.SetParent(this.instruccionesDisponiblesUI.transform);
        prefabInstrucciones.GetComponentInChildren<Text>().text = I18n.Instance.getString(this.getNombre());

        //El JSON del prefab solo tiene los datos de la sentencia del escenario, pero no la de la clase en c#, por eso necesito estos 3 métodos
        prefabInstrucciones.GetComponent<SentenciaModel>().setNombre(this.getNombre());
        // This type name is stored as text and must match this class name.
        prefabInstrucciones.GetComponent<SentenciaModel>().setTipoSentencia("Instruccion");
        prefabInstrucciones.GetComponent<SentenciaModel>().setOperacionAsociada(this.getOperacionAsociada());
    }
}
