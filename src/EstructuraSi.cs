using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An if block whose inner sentences run once when the robot condition holds.
/// </summary>
public class EstructuraSi:EstructuraControl
{
    private Condicion condicion;

    public EstructuraSi(string nombre, Condicion condicion, GameObject prefab, GameObject instruccionesDisponiblesUI)
    {
        this.setNombre(nombre);
        this.setCondicion(condicion);
        this.prefab = prefab;
        this.instruccionesDisponiblesUI = instruccionesDisponiblesUI;
    }

    public Condicion getCondicion() { return this.condicion; }
    public void setCondicion(Condicion nuevaCondicion) { this.condicion = nuevaCondicion; }

    /// <summary>
    /// Hides the base check. An empty condition name is an error and makes the block invalid; the
    /// empty-body warning is still added.
    /// </summary>
    new public bool esValido(Consola consola)
    {
        bool valida = true;

        if (this.getCondicion().getOperacionAsociada() == string.Empty) //Si no tiene condicion, es inválida la estructura si
        {
            valida = false;
            consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_SI_SIN_CONDICION"), "error");
        }

        return base.esValido(consola) && valida;
    }

    /// <summary>
    /// Puts a copy of the if prefab into the palette of available blocks.
    /// </summary>
    public void agregarComoDisponible() //Para mostrar las instrucciones disponibles para programar
    {
        GameObject prefabInstrucciones = MonoBehaviour.Instantiate(this.prefab, Vector3.zero, Quaternion.identity); //Instancio el prefab (cargado desde escenario)

        prefabInstrucciones.transform.SetParent(this.instruccionesDisponiblesUI.transform);
        prefabInstrucciones.GetComponentInChildren<Text>().text = I18n.Instance.getString(this.getNombre());

        //El JSON del prefab solo tiene los datos de la sentencia del escenario, pero no la de la clase en c#, por eso necesito estos métodos
        prefabInstrucciones.GetComponent<SentenciaModel>().setNombre(this.getNombre());
        // This type name is stored as text and must match this class name.
        prefabInstrucciones.GetComponent<SentenciaModel>().setTipoSentencia("EstructuraSi");
    }
}
