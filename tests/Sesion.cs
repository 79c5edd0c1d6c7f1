using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A player's session: the start's own runner on a temporary PERSISTENT_DATA_PATH, its output
/// kept to be read.
/// </summary>
public class Sesion : IDisposable
{
    public readonly string carpeta = Path.Combine(Path.GetTempPath(), "juego-" + Guid.NewGuid());
    private readonly StringWriter salida = new StringWriter();
    public readonly Juego juego;
    private int leido;

    public Sesion(string escena = null)
    {
        Directory.CreateDirectory(carpeta);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
        juego = new Juego(salida);
        juego.iniciar(escena);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string jugar(params string[] comandos)
    {
        foreach (string c in comandos) juego.ejecutar(c);
        string todo = salida.ToString();
        string nuevo = todo.Substring(leido);
        leido = todo.Length;
        return nuevo;
    }

    /// <summary>Loads that scene as the engine does and lets its Start run.</summary>
    public string abrir(string escena)
    {
        UnityEngine.Motor.cargarEscena(escena);
        return jugar("esperar 0.1");
    }

    public void Dispose()
    {
        Directory.Delete(carpeta, true);
    }
}
