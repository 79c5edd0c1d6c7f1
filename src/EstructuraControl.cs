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
    /// Blocks the body takes in the program panel: one per inner sentence, and for an inner
    /// structure also its own body and its end block.
    /// </summary>
    public int getCantBloques()
    {
        int cantBloques = 0;
        foreach (SentenciaEjecutable sentencia in this.sentencias)
            cantBloques += (sentencia is EstructuraControl) ? ((EstructuraControl)sentencia).getCantBloques() + 2 : 1;
        return cantBloques;
    }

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
