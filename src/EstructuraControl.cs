using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base for blocks that hold an ordered list of inner sentences, the order in which the run
/// executes them.
/// </summary>
public abstract class EstructuraControl : SentenciaEjecutable
{
    private List<SentenciaEjecutable> sentencias = new List<SentenciaEjecutable>();

    protected EstructuraControl()
    {

    }

    public List<SentenciaEjecutable> getSentencias() { return this.sentencias; }
    public List<SentenciaEjecutable> agregarSentencia(SentenciaEjecutable sentencia) { this.sentencias.Add(sentencia); return this.sentencias; }

    /// <summary>
    /// An empty block only gets a warning; it always counts as valid here.
    /// </summary>
    public bool esValido(Consola consola)
    {
        if (this.getSentencias().Count < 1)
        {
            consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_ESTRUCTURA_VACIA"),"advertencia");
        }

        return true;
    }
}
