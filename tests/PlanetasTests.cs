/*
 * Covers the open-world planet scenes: arrival and spawn points, scenario entrances, the elevator,
 * the wall, rain and paintings, the ship's planet selector and the pause menu. Each test starts a
 * Sesion on a planet and reopens scenes with s.abrir to see how values left in DataSingleton
 * change the next load. resolver gives scenarios a badge by writing 2 into progresoEscenarios;
 * that state controls the entrance particles and whether the ship can take off. cursorBloqueado
 * reads the first-person controller's cursor lock, which shows whether a dialogue or panel
 * currently has control.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using DigitalRuby.RainMaker;
using Xunit;

public class PlanetasTests
{
    /// <summary>
    /// Shortcut to the shared singleton that every test here both reads and writes.
    /// </summary>
    private static DataSingleton datos { get { return Singleton<DataSingleton>.Instance; } }

    private static bool cursorBloqueado()
    {
        return GameObject.Find("Jugador").GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked;
    }

    /// <summary>Gives each of the planet's scenarios a badge.</summary>
    private static void resolver(params int[] escenarios)
    {
        // Keys are "scenario" + number + "l". For example, resolver(1, 2) sets scenario1l and
        // scenario2l to 2.
        foreach (int e in escenarios) datos.progresoEscenarios["scenario" + e + "l"] = 2;
    }

    [Fact]
    public void LlegarAUnPlanetaNuevoDesdeLaNaveOAlGuardado()
    {
        using Sesion s = new Sesion("Planeta1");
        // The first arrival shows the broken-ship dialogue, records planet 1 and cinematic1 as 1,
        // and already writes the .sav file.
        string vista = s.jugar("ver Dialogos");
        Assert.Contains("Texto: ¡Que mal! Parece que las piezas de la nave", vista);
        Assert.Contains("Siguiente\n        Text: En marcha", vista);
        Assert.False(cursorBloqueado());
        Assert.Equal((1, 1), (datos.planet, datos.progresoCinematicas["cinematic1"]));
        Assert.True(File.Exists(Path.Combine(s.carpeta, ".sav")));

        // After the dialogue the key-help panel appears, and the cursor locks only once that panel
        // is closed.
        Assert.Contains("Teclas\n", s.jugar("clic Siguiente", "ver Canvas"));
        Assert.False(cursorBloqueado());
        s.jugar("clic Cerrar");
        Assert.Null(GameObject.Find("Teclas"));
        Assert.True(cursorBloqueado());

        // Entering a scenario entrance stores the player's position. Reopening the planet then
        // spawns there with no dialogue: a stored (20, 10) becomes position (20, 0, 10).
        s.jugar("entrar EntradaEscenario2");
        Assert.Equal((20f, 10f), (datos.posX, datos.posZ));
        s.abrir("Planeta1");
        Assert.Equal("Dialogos\n", s.jugar("ver Dialogos"));
        Assert.Equal(new Vector3(20, 0, 10), GameObject.Find("Jugador").transform.position);

        // spawnearEnNave overrides the stored position with the ship's spot and is cleared once
        // used.
        datos.spawnearEnNave = true;
        datos.robotConseguido = "Drone";
        s.abrir("Planeta1");
        Assert.Equal(new Vector3(0, 1, -5), GameObject.Find("Jugador").transform.position);
        Assert.False(datos.spawnearEnNave);
        // A non-empty robotConseguido shows that robot's notice and hides the menu button.
        // Entendido empties it, so the notice is not shown on the next load.
        string robot = s.jugar("ver RobotConseguido");
        Assert.Contains("Drone: Robot Drone", robot);
        Assert.DoesNotContain("Laserbot", robot);
        Assert.Null(GameObject.Find("BotonMenu"));
        s.jugar("clic Entendido");
        Assert.NotNull(GameObject.Find("BotonMenu"));
        Assert.Equal(string.Empty, datos.robotConseguido);
        s.abrir("Planeta1");
        Assert.Null(GameObject.Find("RobotConseguido"));
    }

    [Fact]
    public void UnaEntradaDeEscenarioOfreceEntrarYVuelveAlPlaneta()
    {
        using Sesion s = new Sesion("Planeta1");
        // Particles mark entrances whose scenario has no badge yet: with scenario2l set, entrance
        // 2's particles are off and entrance 1's are on.
        resolver(2);
        s.abrir("Planeta1");
        Assert.True(GameObject.Find("EntradaEscenario1").transform.Find("ParticulasEntradaEscenario").gameObject.activeSelf);
        Assert.False(GameObject.Find("EntradaEscenario2").transform.Find("ParticulasEntradaEscenario").gameObject.activeSelf);

        Assert.Contains("Texto: Entrar al escenario", s.jugar("entrar EntradaEscenario3", "ver Acciones"));
        // Leaving the trigger removes the prompt, so Space then does nothing and the scene stays
        // Planeta1.
        Assert.DoesNotContain("Espacio", s.jugar("salir EntradaEscenario3", "ver Acciones"));
        s.jugar("tecla Space");
        Assert.Equal("Planeta1", Motor.escenaActual);

        // Space inside an entrance loads the Escenario scene after a short delay, with that
        // entrance's id as the selected scenario; Salir there returns to the planet.
        Assert.Contains("[escena Escenario]", s.jugar("entrar EntradaEscenario3", "tecla Space", "esperar 0.1"));
        Assert.Equal(3, Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["id"].AsInt);
        Assert.Contains("[escena Planeta1]", s.jugar("clic Salir"));
    }

    [Fact]
    public void ElAscensorLaParedLaLluviaYLosCuadros()
    {
        using Sesion s = new Sesion("Planeta2");
        s.jugar("clic Siguiente");
        Animator ascensor = GameObject.Find("Ascensor").GetComponent<Animator>();
        // Compares the tag of the elevator animator's current state on layer 0 with the given
        // name.
        bool en(string tag) { return ascensor.GetCurrentAnimatorStateInfo(0).tagHash == Animator.StringToHash(tag); }
        s.jugar("entrar PlataformaAbajo");
        Assert.True(en("Nada"));
        // Stepping on PlataformaArriba starts travel; after 3 seconds the tag is Abajo. Stepping
        // on PlataformaArriba again keeps Abajo, while PlataformaAbajo plus 3 seconds gives
        // Arriba.
        s.jugar("entrar PlataformaArriba");
        Assert.True(en("Viajando"));
        s.jugar("entrar PlataformaArriba", "esperar 3");
        Assert.True(en("Abajo"));
        s.jugar("entrar PlataformaArriba");
        Assert.True(en("Abajo"));
        s.jugar("entrar PlataformaAbajo", "esperar 3");
        Assert.True(en("Arriba"));
        // Inside the elevator, Space starts travel directly.
        Assert.Contains("Texto: Usar ascensor", s.jugar("entrar Ascensor", "ver Acciones"));
        s.jugar("tecla Space");
        Assert.True(en("Viajando"));

        Assert.Contains("Texto: Destruir pared", s.jugar("entrar Pared", "ver Acciones"));
        Assert.NotNull(GameObject.Find("Ladrillos"));
        // Space at the wall removes the Ladrillos object.
        s.jugar("tecla Space");
        Assert.Null(GameObject.Find("Ladrillos"));

        // Planeta3 opens with a lightning object and a playing thunder sound, and the lightning is
        // gone within 0.3 seconds.
        s.abrir("Planeta3");
        Assert.NotNull(GameObject.Find("Relampago"));
        Assert.True(GameObject.Find("Trueno").GetComponent<AudioSource>().isPlaying);
        s.jugar("esperar 0.3");
        Assert.Null(GameObject.Find("Relampago"));
        RainScript lluvia = GameObject.Find("Lluvia").GetComponent<RainScript>();
        // Inside the castle, rain intensity drops to 0 and an indoor rain object exists; standing
        // at a painting shows its info panel. Leaving the castle restores intensity 0.7 and
        // removes the indoor rain. Moving from the castle into the ship also removes it.
        s.jugar("entrar Castillo");
        Assert.Equal(0f, lluvia.RainIntensity);
        Assert.NotNull(GameObject.Find("LluviaInterior"));
        Assert.Contains("Texto: Ada Lovelace", s.jugar("entrar CuadroADA", "ver InfoCuadros"));
        Assert.Equal(0f, lluvia.RainIntensity);
        Assert.DoesNotContain("Panel", s.jugar("salir CuadroADA", "ver InfoCuadros"));
        s.jugar("salir Castillo");
        Assert.Equal(0.7f, lluvia.RainIntensity);
        Assert.Null(GameObject.Find("LluviaInterior"));
        s.jugar("entrar Castillo", "entrar Nave");
        Assert.Null(GameObject.Find("LluviaInterior"));
    }

    [Fact]
    public void LaNaveDespegaConTodosLosEscenariosYElSelectorAbreLosPlanetas()
    {
        using Sesion s = new Sesion("Planeta1");
        s.jugar("clic Siguiente", "clic Cerrar");
        // With three of the four scenarios solved, the ship refuses to leave and shows no
        // selector.
        resolver(1, 2, 3);
        s.jugar("entrar Nave", "tecla Space");
        Assert.Contains("Texto: La nave todavía no funciona", s.jugar("ver Dialogos"));
        Assert.Null(GameObject.Find("SelectorPlaneta"));
        s.jugar("clic Siguiente");

        // Solving the fourth marks planet1 as complete and opens the selector. Planeta1 and the
        // locked Planeta3 appear disabled, and Planeta3 also shows a padlock at alpha 0.2. While
        // the selector is open, the action prompt is hidden.
        resolver(4);
        s.jugar("entrar Nave", "tecla Space");
        Assert.Equal(1, datos.progresoPlanetas["planet1"]);
        string selector = s.jugar("ver SelectorPlaneta");
        Assert.Contains("Planeta1 (deshabilitado)", selector);
        Assert.Contains("Planeta2\n", selector);
        Assert.Contains("Planeta3 (deshabilitado)\n      Text: Planeta 3\n      Candado", selector);
        Assert.Equal(0.2f, GameObject.Find("Planeta3").GetComponent<Image>().color.a);
        Assert.Null(GameObject.Find("Acciones"));
        s.jugar("clic Cerrar");
        Assert.Null(GameObject.Find("SelectorPlaneta"));
        Assert.NotNull(GameObject.Find("Acciones"));

        s.jugar("entrar Nave", "tecla Space");
        // A planet whose cinematic is unseen opens that cinematic first; once cinematic2 is 1, the
        // ship goes straight to Planeta2.
        Assert.Contains("[escena CinematicaSegundoPlaneta1]", s.jugar("clic Planeta2"));
        Assert.False(datos.spawnearEnNave);
        datos.progresoCinematicas["cinematic2"] = 1;
        s.abrir("Planeta1");
        s.jugar("entrar Nave", "tecla Space");
        Assert.Contains("[escena Planeta2]", s.jugar("clic Planeta2"));
    }

    [Fact]
    public void ElMenuDelPlanetaListaMisionesYEscenariosYSaleGuardando()
    {
        using Sesion s = new Sesion("Planeta1");
        // M is ignored while the arrival dialogue is open. Afterwards it opens the menu and hides
        // BotonMenu, and Escape closes the menu again.
        s.jugar("tecla M", "esperar 0.1");
        Assert.Null(GameObject.Find("Misiones"));
        s.jugar("clic Siguiente", "clic Cerrar", "tecla M", "esperar 0.1");
        Assert.NotNull(GameObject.Find("Misiones"));
        Assert.Null(GameObject.Find("BotonMenu"));
        s.jugar("tecla Escape", "esperar 0.1");
        Assert.Null(GameObject.Find("Misiones"));
        Assert.NotNull(GameObject.Find("BotonMenu"));

        // A quest at 3 is listed as Terminada, while the Lenguajes de programación entry appears
        // disabled. The scenario2d value of 5 shows as the badge in that scenario's info.
        datos.progresoMisiones["quest2"] = 3;
        datos.progresoEscenarios["scenario2d"] = 5;
        string lista = s.jugar("clic BotonMenu", "clic Misiones", "ver SubmenuLista");
        Assert.Contains("(deshabilitado)\n          Titulo: Lenguajes de programación", lista);
        Assert.Contains("Titulo: Hardware y Software\n          Estado: Terminada", lista);
        string info = s.jugar("clic Hardware y Software", "ver SubmenuInfo");
        Assert.Contains("Descripcion: El extraño extraterrestre volador", info);
        lista = s.jugar("clic Escenarios", "ver Canvas");
        // Switching to the scenarios tab clears the info panel left over from the quest.
        Assert.DoesNotContain("SubmenuInfo\n    Titulo", lista);
        Assert.Contains("Titulo: Escenario 4", lista);
        info = s.jugar("clic Escenario 2", "ver SubmenuInfo");
        Assert.Contains("Descripcion: En este escenario deberás sortear algunos obstaculos nuevos.", info);
        Assert.Contains("Insignia\n            5\n", info);

        // The save is deleted first to prove that SalirJuego writes a new one within a second; the
        // offline menu loads after roughly one more second.
        File.Delete(Path.Combine(s.carpeta, ".sav"));
        s.jugar("clic SalirJuego", "esperar 1");
        Assert.True(File.Exists(Path.Combine(s.carpeta, ".sav")));
        Assert.Contains("[escena MenuOffline]", s.jugar("esperar 1.1"));
    }
}
