using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Esta estructura se utiliza para contener información de las misiones que hará el personaje.
/// </summary>
public struct Mision 
{
    // nombre de la mision
	public string nombre;
    // descricpion de la misión que aparece una vez tomada
    public string descripcion;
    // lista de dialogos asociados a la mision para que la tome
    public List<Dialogo> dialogosMisionNoTomada;
    public List<Dialogo> dialogosMisionTomadaSinObjetivo;
    public List<Dialogo> dialogosPrePreguntas;
    // preguntas de la mision
    public List<Pregunta> preguntas;
    public List<Dialogo> dialogosPostPreguntasExitosas;
    public List<Dialogo> dialogosPostPreguntasFallidas;
    public List<Dialogo> dialogosMisionFinalizada;

    /// <summary>
    /// Fills every list so that none is null; default(Mision) leaves them null. A copy of this
    /// struct shares the same lists as the original.
    /// </summary>
    public Mision(string nom, string desc)
    {
        nombre = nom;
        descripcion = desc;
        dialogosMisionNoTomada = new List<Dialogo>();
        preguntas = new List<Pregunta>();
        dialogosMisionTomadaSinObjetivo = new List<Dialogo>();
        dialogosPrePreguntas = new List<Dialogo>();
        dialogosPostPreguntasExitosas = new List<Dialogo>();
        dialogosPostPreguntasFallidas = new List<Dialogo>();
        dialogosMisionFinalizada = new List<Dialogo>();
    }
}
