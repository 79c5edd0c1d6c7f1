/*
 * Tests custom scenarios, listed from the test server when online and from .scenario files in the
 * session folder when offline. resolverPasillo opens the named scenario, picks the explorer, drags
 * in a four-block program, runs it for ten seconds and returns the feedback dump. In that dump,
 * the badge section shows the old value followed by the new one. The online test also swaps the
 * bearer token and stops the server to see how listing reacts.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PersonalizadosTests
{
    /// <summary>Solves "Pasillo del cofre" (datos.json's first scenario) with the explorer.</summary>
    private static string resolverPasillo(Sesion s)
    {
        // The scenario button must be visible, so callers clear the search or type a term that
        // matches it first.
        s.jugar("clic Pasillo del cofre", "clic Explorador", "clic Seleccionar");
        s.jugar("arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar", "clic Ejecutar", "esperar 10");
        return s.jugar("ver Feedback");
    }

    [Fact]
    public void LaListaOnlineFiltraAbreYGuardaLaInsigniaEnElServidor()
    {
        using ServidorDePrueba servidor = new ServidorDePrueba();
        using Sesion s = new Sesion("SeleccionModo", servidor);
        OnlineTests.entrar(s, "beto@escuela.example", "meteoro");
        string retirado = Singleton<DataSingleton>.Instance.bearer;
        string lista = s.jugar("clic EscenariosPersonalizados", "ver Listado");
        Assert.Contains("Nombre: Pasillo del cofre", lista);
        Assert.Contains("Nombre: Muro de tierra", lista);
        Assert.Null(GameObject.Find("Cargando"));
        lista = s.jugar("escribir Buscar MURO", "ver Listado");
        Assert.DoesNotContain("Pasillo", lista);
        Assert.Contains("Muro de tierra", lista);

        s.jugar("escribir Buscar");
        // The feedback badge goes from 0 to 4. The win is saved to the server and stored in
        // progresoEscenarioCustomE, and the list then shows the new badge.
        Assert.Contains("Badge\n      0\n      4\n", resolverPasillo(s));
        Assert.Contains("Notificaciones: Juego guardado.", s.jugar("ver Notificaciones"));
        Assert.Equal(4, Singleton<DataSingleton>.Instance.progresoEscenarioCustomE);
        Assert.Contains("[escena EscenariosPersonalizados]", s.jugar("clic Continuar"));
        Assert.Contains("Nombre: Pasillo del cofre\n    Insignia\n      4\n", s.jugar("ver Listado"));

        // Zeroing the local value and opening the badge view brings it back to 4.
        Singleton<DataSingleton>.Instance.progresoEscenarioCustomE = 0;
        s.jugar("clic Pasillo del cofre", "clic BotonInsignia");
        Assert.Contains("Badge\n      4\n    Nombre Insignia: Insignia de programador intergaláctico", s.jugar("ver Insignia"));
        Assert.Equal(4, Singleton<DataSingleton>.Instance.progresoEscenarioCustomE);

        // A retired token can still list scenarios. An unknown token gives the retrieval error,
        // and a stopped server gives the no-response notice.
        Singleton<DataSingleton>.Instance.bearer = retirado;
        Assert.Contains("Nombre: Muro de tierra", s.jugar("clic Salir", "esperar 0.1", "ver Listado"));
        Singleton<DataSingleton>.Instance.bearer = "desconocido";
        s.abrir("EscenariosPersonalizados");
        Assert.Contains("Notificaciones: Error al obtener los escenarios personalizados.", s.jugar("ver Notificaciones"));
        servidor.Dispose();
        s.abrir("EscenariosPersonalizados");
        Assert.Contains("Notificaciones: El servidor no responde o se perdió conexión.", s.jugar("ver Notificaciones"));
    }

    [Fact]
    public void LaListaOfflineLeeLosArchivosScenarioDeLaCarpeta()
    {
        using Sesion s = new Sesion("MenuOffline");
        // Takes the first scenario's json text from datos.json next to the test binaries and
        // writes it under two names. Only the .scenario copy is listed, so Listado has exactly one
        // child.
        string pasillo = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "datos.json"));
        pasillo = SimpleJSON.JSON.Parse(pasillo)["escenarios"][0]["json"].ToString();
        File.WriteAllText(Path.Combine(s.carpeta, "pasillo.scenario"), pasillo);
        File.WriteAllText(Path.Combine(s.carpeta, "otro.json"), pasillo);

        string vista = s.jugar("clic EscenariosPersonalizados", "ver");
        Assert.Contains("[escena EscenariosPersonalizadosOffline]", vista);
        Assert.Contains("Directorio: " + s.carpeta, vista);
        Assert.Single(GameObject.Find("Listado").transform);
        Assert.DoesNotContain("Pasillo", s.jugar("escribir Buscar muro", "ver Listado"));
        s.jugar("escribir Buscar PASILLO");
        Assert.Contains("Badge\n      0\n      4\n", resolverPasillo(s));
        Assert.Equal(4, Singleton<DataSingleton>.Instance.progresoEscenarioCustomE);
        Assert.Contains("[escena EscenariosPersonalizadosOffline]", s.jugar("clic Continuar"));
    }
}
