/*
 * Covers local profiles: creating, listing and loading them, the offline main menu, and the save
 * round trip. guardar imitates the game's save. It resets the singleton by passing a new
 * DataOffline to LocalSave.saveToData, fills a few fields and raises GUARDAR_LOCAL, which writes a
 * .sav file named after the user into s.carpeta. CARGAR_LOCAL reads the folder's .sav files into
 * LocalSave.partidasLocales, and saveToData copies a chosen entry back into DataSingleton. Files
 * stay in the folder between steps of one test, so the order of steps matters.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class PartidasOfflineTests
{
    /// <summary>Saves a profile as the game does: DataSingleton, then GUARDAR_LOCAL.</summary>
    private static void guardar(string usuario, string nombre, string apellido, int planeta, int cinematica)
    {
        // Resetting first stops values from a previously saved profile, such as a cinematic
        // counter, from leaking into this one.
        Singleton<LocalSave>.Instance.saveToData(new DataOffline());
        DataSingleton d = Singleton<DataSingleton>.Instance;
        d.usuario = usuario; d.nombre = nombre; d.apellido = apellido; d.planet = planeta;
        // The cinematic counter decides where a loaded profile opens. Planet 2 with counter 1
        // opens the planet itself; planet 3 with counter 0 opens that planet's cinematic.
        d.progresoCinematicas["cinematic" + planeta] = cinematica;
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
    }

    [Fact]
    public void UnaPartidaNuevaPideLosTresDatosYSeGuarda()
    {
        using Sesion s = new Sesion("MenuOffline");
        s.jugar("clic NuevaPartida", "escribir Email ana@escuela.example", "escribir Nombre Ana");
        // Comenzar stays disabled until email, name and surname are all filled in; clicking it
        // while disabled only reports that.
        Assert.Contains("Comenzar (deshabilitado)", s.jugar("ver"));
        Assert.Contains("está deshabilitado", s.jugar("clic Comenzar"));

        s.jugar("escribir Apellido Pérez");
        Assert.DoesNotContain("(deshabilitado)", s.jugar("ver"));
        Assert.Contains("[escena CinematicaIntroduccion1]", s.jugar("clic Comenzar"));
        Assert.True(File.Exists(Path.Combine(s.carpeta, "ana@escuela.example.sav")));
    }

    [Fact]
    public void CargarPartidaListaFiltraYAbreElPlanetaGuardado()
    {
        using Sesion s = new Sesion("MenuOffline");
        guardar("ana@escuela.example", "Ana", "Pérez", 2, 1);
        guardar("beto@escuela.example", "Beto", "Gil", 3, 0);
        s.jugar("clic CargarPartida");
        string lista = s.jugar("ver Listado");
        Assert.Contains("Nombre: Ana Pérez (ana@escuela.example)", lista);
        Assert.Contains("Nombre: Beto Gil (beto@escuela.example)", lista);

        // The search matches the surname regardless of letter case, so "PÉR" keeps the first
        // profile and drops the second.
        lista = s.jugar("escribir Buscar PÉR", "ver Listado");
        Assert.Contains("Ana Pérez", lista);
        Assert.DoesNotContain("Beto", lista);

        Assert.Contains("[escena Planeta2]", s.jugar("clic Ana Pérez (ana@escuela.example)"));
        Assert.Equal("Ana", Singleton<DataSingleton>.Instance.nombre);
        s.abrir("MenuOffline");
        Assert.Contains("[escena CinematicaTercerPlaneta1]", s.jugar("clic CargarPartida", "clic Beto Gil (beto@escuela.example)"));
    }

    [Fact]
    public void ElMenuPrincipalAbreCadaPantalla()
    {
        using Sesion s = new Sesion("MenuOffline");
        // Story mode opens the intro cinematic until cinematic1 is 1, and opens Planeta1 after
        // that.
        Assert.Contains("[escena CinematicaIntroduccion1]", s.jugar("clic ModoHistoria"));
        Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic1"] = 1;
        s.abrir("MenuOffline");
        Assert.Contains("[escena Planeta1]", s.jugar("clic ModoHistoria"));
        s.abrir("MenuOffline");
        Assert.Contains("[escena EscenariosPersonalizadosOffline]", s.jugar("clic EscenariosPersonalizados"));
        // With modoOffline false, the custom-scenarios button leads to the online list, and Volver
        // from About goes to Menu instead of MenuOffline.
        Singleton<DataSingleton>.Instance.modoOffline = false;
        s.abrir("MenuOffline");
        Assert.Contains("[escena EscenariosPersonalizados]", s.jugar("clic EscenariosPersonalizados"));
        s.abrir("MenuOffline");
        Assert.Contains("[escena Menu]", s.jugar("clic SobreAC", "clic Volver"));
        Singleton<DataSingleton>.Instance.modoOffline = true;
        s.abrir("MenuOffline");
        Assert.Contains("AstroCódigo es un juego", s.jugar("clic SobreAC", "ver"));
        Assert.Contains("[escena MenuOffline]", s.jugar("clic Volver"));
        Assert.Contains("[escena NuevaPartidaOffline]", s.jugar("clic NuevaPartida"));
        s.abrir("MenuOffline");
        Assert.Contains("[escena CargarPartidaOffline]", s.jugar("clic CargarPartida"));
        s.abrir("MenuOffline");
        s.jugar("clic Salir");
        // Salir loads no scene; instead the session's juego reports that it has finished.
        Assert.True(s.juego.terminado());
    }

    [Fact]
    public void UnPerfilSobreviveGuardadoYCargaEnteroYOtroTipoSeRechaza()
    {
        using Sesion s = new Sesion("MenuOffline");
        // Sets a mix of flags, position and progress keys, saves, resets, loads and copies the
        // first loaded profile back, so every checked value must survive the full round trip.
        Singleton<LocalSave>.Instance.saveToData(new DataOffline());
        DataSingleton d = Singleton<DataSingleton>.Instance;
        d.usuario = "ana@escuela.example"; d.nombre = "Ana"; d.apellido = "Pérez";
        d.tieneLaserbot = true; d.tienePerrobot = true;
        d.posX = 1.5f; d.posY = 2; d.posZ = -3; d.rotY = 90; d.planet = 3;
        d.progresoEscenarios["scenario10p"] = 4; d.progresoEscenarios["scenario1e"] = 5;
        d.progresoMisiones["quest10"] = 3; d.progresoCinematicas["cinematic3"] = 1; d.progresoPlanetas["planet2"] = 1;
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);

        Singleton<LocalSave>.Instance.saveToData(new DataOffline());
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.CARGAR_LOCAL);
        // Entry 0 is the profile saved above, because it is the only .sav file in the folder at
        // this point.
        Singleton<LocalSave>.Instance.saveToData(Singleton<LocalSave>.Instance.partidasLocales[0]);
        Assert.Equal(("Ana", "Pérez", true, false, true, 3), (d.nombre, d.apellido, d.tieneLaserbot, d.tieneDrone, d.tienePerrobot, d.planet));
        Assert.Equal((1.5f, 2f, -3f, 90f), (d.posX, d.posY, d.posZ, d.rotY));
        // scenario5d was never set, yet it reads 0 after loading, so the loaded data carries that
        // key with a zero value.
        Assert.Equal((4, 5, 0), (d.progresoEscenarios["scenario10p"], d.progresoEscenarios["scenario1e"], d.progresoEscenarios["scenario5d"]));
        Assert.Equal((3, 1, 1), (d.progresoMisiones["quest10"], d.progresoCinematicas["cinematic3"], d.progresoPlanetas["planet2"]));

#pragma warning disable SYSLIB0011
        // A .sav file that holds a different serialized type makes the next load throw
        // SerializationException rather than being skipped.
        using (FileStream f = File.Create(Path.Combine(s.carpeta, "otro.sav")))
            new BinaryFormatter().Serialize(f, new System.Collections.Generic.List<int> { 1 });
#pragma warning restore SYSLIB0011
        Assert.Throws<SerializationException>(() => Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.CARGAR_LOCAL));
    }
}
