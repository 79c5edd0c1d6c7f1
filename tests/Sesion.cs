using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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

    /// <summary>The game reaches the server stand-in when one is given, else a port where no one listens.</summary>
    public Sesion(string escena = null, ServidorDePrueba servidor = null)
    {
        Directory.CreateDirectory(carpeta);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", carpeta);
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + (servidor?.puerto ?? ServidorDePrueba.puertoLibre()) + "/api/");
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

/// <summary>The server stand-in, in-process on a free loopback port, with the data it ships with.</summary>
public class ServidorDePrueba : IDisposable
{
    public readonly int puerto = puertoLibre();
    private readonly Servidor servidor;

    public ServidorDePrueba()
    {
        servidor = new Servidor(puerto, Path.Combine(AppContext.BaseDirectory, "datos.json"));
    }

    public static int puertoLibre()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return puerto;
    }

    public void Dispose()
    {
        servidor.detener();
    }
}
