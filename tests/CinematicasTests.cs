/*
 * Drives the cutscene and credits scenes through a Sesion with scripted steps (waits, key presses
 * and views) and asserts on scene objects, the active scene and the text that the steps return.
 * The first test walks the intro and planet cutscenes. It checks text that appears over time, that
 * Space moves on only once the text is complete, the blinking numbers, the Earth's scale, that the
 * ship has one active child at a time, the shots, and the scene changes that happen on their own.
 * The second test seeds the profile's progress and reads the score that the credits show.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CinematicasTests
{
    /// <summary>
    /// Looks the object up anew on each call instead of caching it, so it reads whichever Texto the
    /// current scene holds.
    /// </summary>
    private static string texto()
    {
        return GameObject.Find("Texto").GetComponent<Text>().text;
    }

    [Fact]
    public void UnaCinematicaEscribeCadaTextoYSigueConEspacioOSola()
    {
        using Sesion s = new Sesion("CinematicaIntroduccion1");
        Quaternion giro = GameObject.Find("Tierra").transform.rotation;
        // After 0.35 s only the first few characters (3 to 6) are written, the Earth has already
        // turned, and no Continuar button exists yet.
        s.jugar("esperar 0.35");
        Assert.InRange(texto().Length, 3, 6);
        Assert.StartsWith(texto(), "Planeta Tierra. Año 2458.");
        Assert.NotEqual(giro.ToString(), GameObject.Find("Tierra").transform.rotation.ToString());
        Assert.Null(GameObject.Find("Continuar"));
        // Space while the text is still being written must not leave the scene.
        s.jugar("tecla Space");
        Assert.Equal("CinematicaIntroduccion1", Motor.escenaActual);
        s.jugar("esperar 3");
        Assert.Equal("Planeta Tierra. Año 2458.", texto());
        Assert.NotNull(GameObject.Find("Continuar"));
        // Once the full text and Continuar are shown, Space is expected to report the switch to
        // the next cutscene in the step's output.
        Assert.Contains("[escena CinematicaIntroduccion2]", s.jugar("tecla Space"));

        s.jugar("esperar 0.1");
        // Number 0 is shown together with its chispa child right after the scene starts.
        GameObject cero = GameObject.Find("Numeros").transform.Find("0").gameObject;
        Assert.True(cero.activeSelf && cero.transform.Find("chispa").gameObject.activeSelf);
        GameObject uno = GameObject.Find("Numeros").transform.Find("1").gameObject;
        // Polls in 0.1 s steps, up to 2 s in all, until 1 is shown and 0 is hidden, so the blink
        // timing need not match exactly.
        for (int i = 0; i < 20 && !(uno.activeSelf && !cero.activeSelf); i++) s.jugar("esperar 0.1");
        Assert.True(uno.activeSelf && !cero.activeSelf);

        s.abrir("CinematicaIntroduccion3");
        s.jugar("esperar 1");
        // One second into the scene the Earth's x scale must lie between 0.7 and 0.85.
        Assert.InRange(GameObject.Find("Tierra").transform.localScale.x, 0.7f, 0.85f);
        s.abrir("CinematicaIntroduccion4");
        s.jugar("esperar 0.5");
        // Samples the ship five times, 0.5 s apart, and each time exactly one of its children must
        // be active.
        for (int i = 0; i < 5; i++)
        {
            s.jugar("esperar 0.5");
            Assert.Single(GameObject.Find("Nave").transform.Cast<Transform>(), t => t.gameObject.activeSelf);
        }

        s.abrir("CinematicaSegundoPlaneta1");
        Assert.Null(GameObject.Find("Texto"));
        // This scene has no Texto and moves to the next one by itself within 4 s.
        Assert.Contains("[escena CinematicaSegundoPlaneta2]", s.jugar("esperar 4"));
        s.abrir("CinematicaSegundoPlaneta5");
        // The shot clone is pushed with a nonzero force as soon as the scene opens.
        GameObject disparo = GameObject.Find("Disparo(Clone)");
        Assert.NotEqual(Vector3.zero, disparo.GetComponent<Rigidbody>().fuerza);
        s.jugar("esperar 1");
        // Asserts disparo == null rather than Assert.Null, because the variable still holds its
        // reference and only the object's own equality can report it destroyed; a newer clone must
        // already exist.
        Assert.True(disparo == null);
        Assert.NotNull(GameObject.Find("Disparo(Clone)"));

        s.abrir("CinematicaTercerPlaneta2");
        Assert.Contains("[escena Planeta3]", s.jugar("esperar 3", "tecla Space", "esperar 0.1"));
    }

    [Fact]
    public void LosCreditosMuestranElPuntajeDelPerfil()
    {
        using Sesion s = new Sesion("CinematicaFinal1");
        // These nine progress values, set before any step runs, are what the credits' score of
        // 4400 is built from.
        DataSingleton d = Singleton<DataSingleton>.Instance;
        d.progresoEscenarios["scenario1e"] = 1;
        d.progresoEscenarios["scenario2l"] = 2;
        d.progresoEscenarios["scenario3e"] = 1;
        d.progresoEscenarios["scenario3d"] = 3;
        d.progresoEscenarios["scenario4p"] = 4;
        d.progresoEscenarios["scenario5e"] = 5;
        d.progresoMisiones["quest1"] = 3;
        d.progresoMisiones["quest2"] = 3;
        d.progresoMisiones["quest3"] = 2;
        // Waits and Space presses carry the session from CinematicaFinal1 through the following
        // scenes to Creditos.
        s.jugar("esperar 3", "tecla Space", "esperar 4.1", "esperar 3", "tecla Space", "esperar 0.1");
        Assert.Equal("Creditos", Motor.escenaActual);
        Assert.Contains("Puntaje: 4400", s.jugar("ver"));
    }
}
