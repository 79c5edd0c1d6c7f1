/*
 * Drives quests through a scripted play session and checks the quest counter kept in the shared
 * data singleton. Each test builds a Sesion on a planet scene and feeds it command strings:
 * clicks, key presses, entering trigger objects and timed waits. It then reads back either text
 * dumps of UI objects or live scene objects. Steps must run in the given order, because each one
 * relies on the progress and dialogue state that the earlier steps left behind.
 */
using System.IO;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class MisionesTests
{
    /// <summary>
    /// Reads the in-memory counter under the key "quest" plus the number, so progreso(1) reads
    /// "quest1"; this is separate from the .sav file checked elsewhere.
    /// </summary>
    private static int progreso(int mision)
    {
        return Singleton<DataSingleton>.Instance.progresoMisiones["quest" + mision];
    }

    /// <summary>
    /// Returns the session's text dump of the Dialogos object, so assertions can look for fragments
    /// of the current line.
    /// </summary>
    private static string dialogo(Sesion s)
    {
        return s.jugar("ver Dialogos");
    }

    [Fact]
    public void UnPersonajeDaLaMisionYLaTerminaConSuCuestionario()
    {
        using Sesion s = new Sesion("Planeta1");
        // Dismisses the arrival dialogue and the controls panel. Before the quest is accepted, the
        // monolith offers no action, so no "Espacio" prompt appears.
        s.jugar("clic Siguiente", "clic Cerrar");
        Assert.DoesNotContain("Espacio", s.jugar("entrar Monolito1", "ver Acciones"));
        // The Signo child is the marker over the character. It is on here, off once the quest is
        // accepted, and on again after the reading step.
        Assert.True(GameObject.Find("NpcMision1").transform.Find("Signo").gameObject.activeSelf);

        Assert.Contains("Texto: Hablar", s.jugar("entrar NpcMision1", "ver Acciones"));
        s.jugar("tecla Space");
        string primera = dialogo(s);
        Assert.Contains("Texto: Hola astronauta", primera);
        // While the character talks, the first page has no Anterior button, the cursor is
        // unlocked, and both the menu button and the action prompt are gone.
        Assert.DoesNotContain("Anterior", primera);
        Assert.False(GameObject.Find("Jugador").GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked);
        Assert.Null(GameObject.Find("BotonMenu"));
        Assert.Null(GameObject.Find("Acciones"));
        s.jugar("clic Siguiente");
        Assert.Contains("Texto: Ya que vas hacia allá", dialogo(s));
        // Going back must restore the first page exactly, so the two dumps are compared as whole
        // strings.
        s.jugar("clic Anterior");
        Assert.Equal(primera, dialogo(s));
        // Two more pages accept the quest: progress goes from 0 to 1, a save file appears, and the
        // cursor and menu button return.
        s.jugar("clic Siguiente", "clic Siguiente");
        Assert.Equal(1, progreso(1));
        Assert.True(File.Exists(Path.Combine(s.carpeta, ".sav")));
        Assert.False(GameObject.Find("NpcMision1").transform.Find("Signo").gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("BotonMenu"));
        Assert.True(GameObject.Find("Jugador").GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked);
        // Talking again at step 1 only repeats a reminder, and the counter stays at 1.
        s.jugar("tecla Space");
        Assert.Contains("Texto: Recuerda que tienes que ir al bosque", dialogo(s));
        s.jugar("clic Siguiente");
        Assert.Equal(1, progreso(1));

        Assert.Contains("Texto: Inspeccionar", s.jugar("entrar Monolito1", "ver Acciones"));
        // With the quest active, the monolith can be inspected, and pressing Leido on its text
        // moves progress to 2.
        Assert.Contains("Texto: Los lenguajes de programación son el medio", s.jugar("tecla Space", "ver Objetivos"));
        s.jugar("clic Leido");
        Assert.Equal(2, progreso(1));
        Assert.True(GameObject.Find("NpcMision1").transform.Find("Signo").gameObject.activeSelf);

        s.jugar("entrar NpcMision1", "tecla Space", "clic Siguiente", "clic Siguiente");
        // The quiz shows one question at a time, and this question offers no third answer.
        string pregunta = s.jugar("clic Respuesta1", "clic Respuesta4", "ver Preguntas");
        Assert.Contains("Pregunta: ¿Todos los lenguajes de programación son iguales?", pregunta);
        Assert.DoesNotContain("Respuesta3", pregunta);
        // A wrong set of answers ends with a retry line and leaves progress at 2, so the whole
        // talk can be repeated.
        s.jugar("clic Respuesta2", "clic Respuesta2");
        Assert.Contains("Texto: Creo que algunas de tus respuestas no coinciden", dialogo(s));
        s.jugar("clic Siguiente");
        Assert.Equal(2, progreso(1));

        // The answers 2, 4, 2, 2 pass the quiz. Progress reaches 3, the marker goes off, later
        // talks use a thank-you line, and the menu lists the quest as finished.
        s.jugar("tecla Space", "clic Siguiente", "clic Siguiente", "clic Respuesta2", "clic Respuesta4", "clic Respuesta2", "clic Respuesta2");
        Assert.Contains("Muchas gracias por ayudarme", dialogo(s));
        s.jugar("clic Siguiente");
        Assert.Equal(3, progreso(1));
        Assert.False(GameObject.Find("NpcMision1").transform.Find("Signo").gameObject.activeSelf);
        s.jugar("tecla Space");
        Assert.Contains("Texto: ¡Muchas gracias por ayudarme antes", dialogo(s));
        Assert.Contains("Estado: Terminada", s.jugar("clic Siguiente", "clic BotonMenu", "clic Misiones", "ver SubmenuLista"));
    }

    [Fact]
    public void ElLibroDelDroneYElCuestionarioDeLosPiratasTerminanElJuego()
    {
        using Sesion s = new Sesion("Planeta3");
        s.jugar("clic Siguiente");
        Assert.DoesNotContain("Espacio", s.jugar("entrar DroneLibro", "ver Acciones"));
        // The Piratas character hands out quest 5, and the drone's book offers no action until
        // then.
        s.jugar("entrar Piratas", "tecla Space", "clic Siguiente", "clic Siguiente");
        Assert.Equal(1, progreso(5));

        // The book's text is not ready after 5 seconds (there is no Leido button yet); it appears
        // once 6.1 seconds have passed in total.
        s.jugar("entrar DroneLibro", "tecla Space", "esperar 5");
        Assert.Null(GameObject.Find("Leido"));
        Assert.Contains("Texto: Este es el legendario libro", s.jugar("esperar 1.1", "ver Objetivos"));
        s.jugar("clic Leido");
        Assert.Equal(2, progreso(5));

        // Answer 2 finishes quest 5. About 3.1 seconds later a Negro object appears, and 3 more
        // seconds load the final cinematic scene.
        s.jugar("entrar Piratas", "tecla Space", "clic Siguiente", "clic Respuesta2", "clic Siguiente");
        Assert.Equal(3, progreso(5));
        Assert.Null(GameObject.Find("Negro"));
        s.jugar("esperar 3.1");
        Assert.NotNull(GameObject.Find("Negro"));
        Assert.Contains("[escena CinematicaFinal1]", s.jugar("esperar 3"));
    }
}
