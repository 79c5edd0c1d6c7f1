/*
 * A condition for the program editor that stores a name and an operation key;
 * agregarComoDisponible adds a matching entry to the panel of available instructions.
 */
using UnityEngine;
using UnityEngine.UI;

public class Condicion : Sentencia
{
	private string operacionAsociada;

	public Condicion (string nuevoNombre, string nuevaOperacionAsociada, GameObject prefab, GameObject instruccionesDisponiblesUI)
    {
		setNombre(nuevoNombre);
		setOperacionAsociada(nuevaOperacionAsociada);
		this.prefab = prefab;
        this.instruccionesDisponiblesUI = instruccionesDisponiblesUI;
	}

	public string getOperacionAsociada()
    {
		return operacionAsociada;
	}

	public void setOperacionAsociada(string nuevaOperacionAsociada)
    {
		operacionAsociada = nuevaOperacionAsociada;
	}

    public void agregarComoDisponible()
    {
        // Each call builds a new entry, so repeated calls add duplicates.
        GameObject sentencia = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        sentencia.transform.SetParent(instruccionesDisponiblesUI.transform);
        // The label shows the translated name, while the model below keeps the untranslated name
        // as its key.
        sentencia.GetComponentInChildren<Text>().text = Singleton<I18n>.Instance.getString(this.getNombre());
        sentencia.GetComponent<SentenciaModel>().setNombre(this.getNombre());
        sentencia.GetComponent<SentenciaModel>().setTipoSentencia("Condicion");
        sentencia.GetComponent<SentenciaModel>().setOperacionAsociada(this.getOperacionAsociada());
    }
}
