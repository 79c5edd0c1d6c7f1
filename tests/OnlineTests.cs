/*
 * Checks online login, the connectivity icons and server-side saving against a ServidorDePrueba
 * passed into the Sesion. entrar fills in the Online form, and other test classes reuse it.
 * ganarNivel1 picks scenario 1 with the explorer, drags in a fixed program and runs it through
 * volverAGanar, which reruns the current program and returns the notification text. Login leaves a
 * bearer token in the data singleton; the tests overwrite it to see how later saves react.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests
{
    /// <summary>
    /// Public so other test classes can log in with the same sequence of clicks and typing.
    /// </summary>
    public static void entrar(Sesion s, string email, string contrasena)
    {
        s.jugar("clic Online", "escribir Email " + email, "escribir Contrasena " + contrasena, "clic Entrar");
    }

    /// <summary>Plays the first level through with the explorer and returns the notification.</summary>
    private static string ganarNivel1(Sesion s)
    {
        s.abrir("MenuSeleccionEscenario");
        s.jugar("clic Escenario 1", "clic Cerrar", "clic Explorador", "clic Seleccionar");
        s.jugar("arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Derecha", "arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar");
        return volverAGanar(s);
    }

    private static string volverAGanar(Sesion s)
    {
        // Hides any earlier notification so the dump after the run holds only the new result. The
        // null-conditional covers the case where no notification object is active yet.
        GameObject.Find("Notificaciones")?.SetActive(false);
        // The 15-second wait lets the program finish before the notification is read. Reintentar
        // is clicked afterwards so a later call can run the program again.
        s.jugar("clic Ejecutar", "esperar 15");
        string aviso = s.jugar("ver Notificaciones");
        s.jugar("clic Reintentar");
        return aviso;
    }

    [Fact]
    public void EntrarPideLosDosDatosYTraeAlJugadorDelServidor()
    {
        using ServidorDePrueba servidor = new ServidorDePrueba();
        using Sesion s = new Sesion("SeleccionModo", servidor);
        // Submitting empty fields gives the prompt for both values. Tab then moves focus from
        // Email to Contrasena and wraps back to Email.
        s.jugar("clic Online", "clic Entrar");
        Assert.Contains("Text: Escriba su email y contraseña.", s.jugar("ver PanelError"));
        s.jugar("tecla Tab");
        Assert.True(GameObject.Find("Contrasena").GetComponent<InputField>().isFocused);
        s.jugar("tecla Tab");
        Assert.True(GameObject.Find("Email").GetComponent<InputField>().isFocused);

        // Return submits the form just as Entrar does, and a wrong password gives the wrong-data
        // message.
        s.jugar("escribir Email ana@escuela.example", "escribir Contrasena otra", "tecla Return");
        Assert.Contains("Text: Datos incorrectos.", s.jugar("ver PanelError"));

        s.jugar("escribir Contrasena cometa");
        // Invoking the button directly lets the test see it disabled while the request is pending,
        // before the 0.1-second wait reaches the Menu scene.
        Button entrar = GameObject.Find("Entrar").GetComponent<Button>();
        entrar.onClick.Invoke();
        Assert.False(entrar.enabled);
        Assert.Contains("[escena Menu]", s.jugar("esperar 0.1"));
        // Every checked field comes from the test server's record for this user: identity, robots,
        // progress counters and saved position.
        DataSingleton d = Singleton<DataSingleton>.Instance;
        Assert.Equal((1, "Ana", "Pérez", 2009, "Escuela 12"), (d.id, d.nombre, d.apellido, d.año, d.institucion));
        Assert.True(d.tieneExplorador && d.tieneLaserbot && d.tieneDrone && d.tienePerrobot);
        Assert.Equal((4, 0, 3, 1, 1), (d.progresoEscenarios["scenario1e"], d.progresoEscenarios["scenario1l"], d.progresoMisiones["quest2"], d.progresoCinematicas["cinematic2"], d.progresoPlanetas["planet1"]));
        Assert.Equal((12.5f, -4f, 90f, 2), (d.posX, d.posZ, d.rotY, d.planet));
        Assert.Equal("ana@escuela.example", d.usuario);
    }

    [Fact]
    public void LosIconosDicenSiElServidorResponde()
    {
        // Not wrapped in a using, because the test disposes it midway to make the server stop
        // answering.
        ServidorDePrueba servidor = new ServidorDePrueba();
        using Sesion s = new Sesion("SeleccionModo", servidor);
        s.jugar("clic Online");
        Assert.Null(GameObject.Find("IconoRojo"));
        Assert.Contains("Descripcion: Conexión establecida", s.jugar("apuntar IconoVerde", "ver Conectividad"));
        Assert.DoesNotContain("Descripcion", s.jugar("apuntar Entrar", "ver Conectividad"));

        // After the server stops, the green icon is still shown at 25 seconds but has been
        // replaced by the red one by 31 seconds.
        servidor.Dispose();
        s.jugar("esperar 25");
        Assert.NotNull(GameObject.Find("IconoVerde"));
        s.jugar("esperar 6");
        Assert.Null(GameObject.Find("IconoVerde"));
        Assert.NotNull(GameObject.Find("IconoRojo"));
        entrar(s, "ana@escuela.example", "cometa");
        Assert.Contains("Text: El servidor no responde o se perdió conexión.", s.jugar("ver PanelError"));

        // Offline mode's About screen still lists a Conectividad object but shows neither icon.
        s.jugar("clic Volver", "clic Offline", "clic SobreAC");
        Assert.Contains("Conectividad\n", s.jugar("ver"));
        Assert.Null(GameObject.Find("IconoVerde"));
        Assert.Null(GameObject.Find("IconoRojo"));
    }

    [Fact]
    public void UnNivelGanadoOnlineQuedaEnElServidorYUnTokenRetiradoEntraDeNuevo()
    {
        using ServidorDePrueba servidor = new ServidorDePrueba();
        using (Sesion s = new Sesion("SeleccionModo", servidor))
        {
            entrar(s, "beto@escuela.example", "meteoro");
            // The token from login is kept. Saving with it replaces the bearer, yet the old value
            // still saves afterwards and again yields a new token, while an unknown token fails.
            string retirado = Singleton<DataSingleton>.Instance.bearer;
            Assert.Contains("Notificaciones: Juego guardado.", ganarNivel1(s));

            Singleton<DataSingleton>.Instance.bearer = retirado;
            Assert.Contains("Notificaciones: Juego guardado.", volverAGanar(s));
            Assert.NotEqual(retirado, Singleton<DataSingleton>.Instance.bearer);

            Singleton<DataSingleton>.Instance.bearer = "desconocido";
            Assert.Contains("Notificaciones: Error al guardar el juego.", volverAGanar(s));
        }
        // A second session on the same server reads scenario1e as 4, which shows that the earlier
        // win was stored there. Stopping the server then turns a save into the no-response notice.
        using (Sesion s = new Sesion("SeleccionModo", servidor))
        {
            entrar(s, "beto@escuela.example", "meteoro");
            Assert.Equal(4, Singleton<DataSingleton>.Instance.progresoEscenarios["scenario1e"]);
            servidor.Dispose();
            Assert.Contains("Notificaciones: El servidor no responde o se perdió conexión.", ganarNivel1(s));
        }
    }
}
