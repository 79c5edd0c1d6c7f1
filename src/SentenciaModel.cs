/*
 * Holds the data for one program statement: name, associated operation, statement type and repeat
 * count, with accessors. Draggable copies fields between instances through these accessors, and
 * EstructurasHover checks tipoSentencia for SentenciaFin.
 */
using UnityEngine;
using UnityEngine.UI;

public class SentenciaModel : MonoBehaviour
{
    public string nombre, operacionAsociada, tipoSentencia;
    public int repeticiones;

    public string getNombre()
    {
        return nombre;
    }
    public void setNombre(string nuevoNombre)
    {
        nombre = nuevoNombre;
    }
    public string getOperacionAsociada()
    {
        return operacionAsociada;
    }
    public void setOperacionAsociada(string nuevaOperacionAsociada)
    {
        operacionAsociada = nuevaOperacionAsociada;
    }
    public string getTipoSentencia()
    {
        return tipoSentencia;
    }
    public void setTipoSentencia(string nuevoTipoSentencia)
    {
        tipoSentencia = nuevoTipoSentencia;
    }
    public int getRepeticiones()
    {
        return repeticiones;
    }
    public void setRepeticiones(int nuevasReps)
    {
        repeticiones = nuevasReps;
    }
    public void aumentarRepeticiones()
    {
        setRepeticiones(getRepeticiones()+1);
        // The first child must hold a Text component, which shows the count after every change.
        gameObject.transform.GetChild(0).GetComponent<Text>().text = getRepeticiones().ToString();
    }
    public void disminuirRepeticiones()
    {
        setRepeticiones(getRepeticiones()-1);
        // The count has a floor of 1: decreasing from 1 gives 0, which is reset to 1. Increasing
        // has no upper limit.
        if(getRepeticiones()<1) 
        {
            setRepeticiones(1);
        }
        gameObject.transform.GetChild(0).GetComponent<Text>().text = getRepeticiones().ToString();
    }
}
