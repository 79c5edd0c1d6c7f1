/*
 * Exercises the level rules on objects built from the Escenario scene's own prefabs. It covers
 * robots moving, destroying, digging and picking pieces on hand-built maps, the program check that
 * writes errors and warnings to the console, Si, Mientras and Repetir run from dragged blocks, and
 * the feedback badge. Each test opens a Sesion, loads a level through abrirNivel, then works
 * either on the helper's prefabs directly or through typed commands. The codes seen on a
 * ResultadoEjecucion are 0 for done, 2 for a CUIDADO refusal, 3 for a piece taken and 4 for an
 * error.
 */
using System.Linq;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules a level rests on, on the scene's own prefabs and helpers.</summary>
public class ReglasTests
{
    private static EscenarioHelper abrirNivel(Sesion s, string json)
    {
        // The level JSON must be on the singleton before the scene loads, since abrir waits a tick
        // so the scene's Start runs and reads it; the returned helper is the one that scene built.
        Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado = JSON.Parse(json);
        s.abrir("Escenario");
        return Object.FindObjectOfType<EscenarioHelper>();
    }

    private static EscenarioHelper nivelVacio(Sesion s)
    {
        return abrirNivel(s, "{\"id\":1,\"casilleros\":[{\"tipo\":\"vacio\",\"x\":1,\"y\":1}],\"estructurasDisponibles\":[\"si\",\"mientras\",\"repetir\"]}");
    }

    private static string mensajes(ResultadoEjecucion r)
    {
        // Flattens a result to "code:msg1|msg2", for example "2:> CUIDADO: No puedo avanzar hacia
        // ese casillero." for a single message.
        return r.getCodigo() + ":" + string.Join("|", r.getMensajes());
    }

    [Fact]
    public void CadaRobotSobreCadaCasillero()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        EscenarioHelper h = nivelVacio(s);
        // This Mapa is built by hand and is separate from the loaded level, which only lends its
        // prefabs and parents: vacio at (1,1), pared at (1,2), agua at (2,1) and cofre at (1,3).
        Mapa mapa = new Mapa(h.feedbackHelper);
        mapa.agregarCasillero(new Punto(1, 1), new CasilleroVacio(new Punto(1, 1), h.prefabCasilleroPrimero, h.padreMapa));
        CasilleroPared pared = new CasilleroPared(new Punto(1, 2), h.prefabCasilleroPared, h.padreMapa);
        mapa.agregarCasillero(new Punto(1, 2), pared);
        mapa.agregarCasillero(new Punto(2, 1), new CasilleroAgua(new Punto(2, 1), h.prefabCasilleroAgua, h.padreMapa));
        CasilleroCofre cofre = new CasilleroCofre(new Punto(1, 3), h.prefabCasilleroCofre, h.padreMapa);
        mapa.agregarCasillero(new Punto(1, 3), cofre);

        RobotExplorador explorador = new RobotExplorador(mapa, h.robotMovimientoHelper, null, null, null);
        // The explorer starts at (1,1) facing (0,1), so its first step meets the wall at (1,2) and
        // it stays put.
        Assert.Equal("2:> CUIDADO: No puedo avanzar hacia ese casillero.", mensajes(explorador.avanzar()));
        explorador.girarDerecha();
        // Turning right from (0,1) gives (1,0), so the next cell is the water at (2,1); a second
        // right turn faces (0,-1), toward (1,0), which is not on the map.
        Assert.Equal(new Punto(2, 1), explorador.getRobotSiguienteCasillero());
        Assert.Equal(2, explorador.avanzar().getCodigo());
        explorador.girarDerecha();
        Assert.Equal(2, explorador.avanzar().getCodigo());
        Assert.Equal(new Punto(1, 1), explorador.getPosicion());
        explorador.girarIzquierda();
        explorador.girarIzquierda();
        // Two left turns from (0,-1) bring the heading back to (0,1).
        Assert.Equal(new Punto(0, 1), explorador.getDireccion());
        Assert.Equal("4:> ERROR: No hay pieza en ese casillero.", mensajes(explorador.agarrar()));

        RobotLaserbot laserbot = new RobotLaserbot(mapa, h.robotMovimientoHelper, null, null, null);
        laserbot.girarIzquierda();
        Assert.Equal("2:CUIDADO: No puedo destruir, no hay pared.", mensajes(laserbot.destruir()));
        laserbot.girarDerecha();
        Assert.Equal(0, laserbot.destruir().getCodigo());
        // Destroying only hides the wall's "pared" child, and the cell then lets the laserbot
        // pass, while the cofre at (1,3) still refuses it.
        Assert.False(pared.componenteGrafico.transform.Find("pared").gameObject.activeSelf);
        Assert.Equal(0, laserbot.avanzar().getCodigo());
        Assert.Equal(2, laserbot.avanzar().getCodigo());
        mapa.reiniciar();
        laserbot.reiniciar();
        Assert.Equal((new Punto(1, 1), new Punto(0, 1)), (laserbot.getPosicion(), laserbot.getDireccion()));
        // After both resets the first step is refused again, so mapa.reiniciar brings the
        // destroyed wall back and reiniciar returns the robot to (1,1) facing (0,1).
        Assert.Equal(2, laserbot.avanzar().getCodigo());

        RobotDrone drone = new RobotDrone(mapa, h.robotMovimientoHelper, null, null, null);
        cofre.setPieza(true);
        // The drone crosses the restored wall and stops on the cofre, where the piece set just
        // before can be taken once.
        drone.avanzar();
        drone.avanzar();
        Assert.Equal(new Punto(1, 3), drone.getPosicion());
        Assert.True(drone.hayPieza());
        Assert.Equal("3:> ¡Pieza obtenida!", mensajes(drone.agarrar()));
        Assert.False(drone.hayPieza());
        Assert.Equal(1, drone.getCantPiezasAgarradas());
        // volver takes the drone one cell back along its path, from (1,3) to (1,2).
        drone.volver();
        Assert.Equal(new Punto(1, 2), drone.getPosicion());

        Mapa mapaTierra = new Mapa(h.feedbackHelper);
        mapaTierra.agregarCasillero(new Punto(1, 1), new CasilleroVacio(new Punto(1, 1), h.prefabCasilleroVacio, h.padreMapa));
        CasilleroTierra tierra = new CasilleroTierra(new Punto(1, 2), h.prefabCasilleroTierra, h.padreMapa, h.feedbackHelper);
        mapaTierra.agregarCasillero(new Punto(1, 2), tierra);
        tierra.setPieza(true);
        s.jugar("esperar 0.1");
        RobotPerrobot perrobot = new RobotPerrobot(mapaTierra, h.robotMovimientoHelper, null, null, null);
        Assert.Equal("2:CUIDADO: No puedo excavar, no hay tierra.", mensajes(perrobot.excavar()));
        Assert.Equal(0, perrobot.avanzar().getCodigo());
        int excavaciones = 0;
        // The piece stays hidden while dirt remains; each excavar returns 0 and the loop ends once
        // hayTierra turns false, which must happen within one to five digs.
        while (perrobot.hayTierra())
        {
            Assert.False(perrobot.hayPieza());
            Assert.Equal(0, perrobot.excavar().getCodigo());
            excavaciones++;
        }
        Assert.InRange(excavaciones, 1, 5);
        Assert.True(perrobot.hayPieza());
        Assert.Equal(3, perrobot.agarrar().getCodigo());
    }

    [Fact]
    public void LaValidacionDelProgramaEscribeSusMensajes()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        EscenarioHelper h = nivelVacio(s);
        Consola consola = new Consola(h.consolaHelper);
        RobotExplorador explorador = new RobotExplorador(null, null, null, null, null);
        Instruccion terminar = new Instruccion("Terminar", "terminar", null, null);

        // An empty program fails with a single error.
        Assert.False(new Programa().esValido(consola, explorador));
        Assert.Equal(new[] { "> ERROR: El programa debe contener al menos una instrucción." }, consola.getMensajes());

        consola.limpiar();
        Programa programa = new Programa();
        programa.agregarSentencia(new Instruccion("Destruir", "destruir", null, null));
        EstructuraSi si = new EstructuraSi("Si", new Condicion(string.Empty, string.Empty, null, null), null, null);
        programa.agregarSentencia(si);
        Assert.False(programa.esValido(consola, explorador));
        // Messages come in this order: the missing Terminar first, then each statement in turn, so
        // Destruir's robot check precedes the Si's condition and emptiness checks.
        Assert.Equal(new[]
        {
            "> ERROR: El programa debe finalizar con una instrucción 'Terminar'.",
            "> ERROR: El robot Explorador no puede ejecutar la instruccion 'Destruir'.",
            "> ERROR: La estructura 'Si' debe tener una condición.",
            "> ADVERTENCIA: La estructura de control está vacia."
        }, consola.getMensajes());

        consola.limpiar();
        programa = new Programa();
        EstructuraRepetir repetir = new EstructuraRepetir("Repetir", 1, null, null);
        repetir.agregarSentencia(new EstructuraMientras("Mientras", new Condicion("Hay Tierra", "hayTierra", null, null), null, null));
        programa.agregarSentencia(repetir);
        programa.agregarSentencia(terminar);
        Assert.False(programa.esValido(consola, new RobotDrone(null, null, null, null, null)));
        Assert.Equal(new[]
        {
            "> ADVERTENCIA: La estructura 'Repetir' tiene una sola repeticion.",
            "> ADVERTENCIA: La estructura de control está vacia.",
            "> ERROR: El robot Drone no puede evaluar la condición 'HayTierra'."
        }, consola.getMensajes());
        consola.limpiar();
        // The same program passes for the Perrobot even though its two warnings are still written,
        // so only errors make it invalid.
        Assert.True(programa.esValido(consola, new RobotPerrobot(null, null, null, null, null)));
    }

    [Fact]
    public void SiMientrasYRepetirCorrenSuCuerpo()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        // This flag makes the Perrobot selectable on the robot screen.
        Singleton<DataSingleton>.Instance.tienePerrobot = true;
        abrirNivel(s, "{\"id\":9,\"casilleros\":[{\"tipo\":\"vacio\",\"x\":1,\"y\":1},{\"tipo\":\"vacio\",\"x\":1,\"y\":2},{\"tipo\":\"tierra\",\"x\":1,\"y\":3}],\"estructurasDisponibles\":[\"si\",\"mientras\",\"repetir\"]}");
        s.jugar("clic Perrobot", "clic Seleccionar", "escribir Slider 3");
        // A "#n" suffix drops the block at 1-based position n of the program list. For example,
        // "Avanzar #2" lands between Repetir and its Fin, and "Excavar #5" lands inside the
        // Mientras, which gives the order asserted below.
        s.jugar("arrastrar Repetir", "clic Mas", "arrastrar Avanzar #2", "arrastrar Mientras", "arrastrar Hay Tierra", "arrastrar Excavar #5");
        s.jugar("arrastrar Si", "arrastrar Hay Pieza", "arrastrar Agarrar #8", "arrastrar Si", "arrastrar Hay Tierra", "arrastrar Avanzar #11", "arrastrar Terminar");
        Assert.Equal("Repetir Avanzar Fin Mientras Excavar Fin Si Agarrar Fin Si Avanzar Fin Terminar",
            string.Join(" ", GameObject.Find("Programa").transform.Cast<Transform>().Select(t => t.GetComponentInChildren<Text>().text)));

        // From (1,1) facing (0,1), Repetir must run Avanzar twice to reach the tierra at (1,3), so
        // one click on Mas leaves it two rounds. The final Si is skipped because the dirt is gone
        // by then, which keeps CUIDADO out of the console.
        s.jugar("clic Ejecutar", "esperar 20");
        string consola = s.jugar("ver Consola");
        Assert.Contains("> ¡Pieza obtenida!", consola);
        Assert.Contains("has obtenido todas las piezas", consola);
        Assert.DoesNotContain("CUIDADO", consola);
    }

    [Fact]
    public void UnaEstructuraSaltadaSeSaltaEnteraYUnaFallaCortaLaVueltaDelMientras()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        Singleton<DataSingleton>.Instance.tieneDrone = true;
        string nivel = "{\"id\":9,\"casilleros\":[{\"tipo\":\"vacio\",\"x\":1,\"y\":1},{\"tipo\":\"pieza\",\"x\":1,\"y\":2}],\"estructurasDisponibles\":[\"si\",\"mientras\",\"repetir\"]}";
        // The same level is reopened for each outer structure so each run starts from a fresh
        // program.
        foreach (string estructura in new[] { "Si", "Mientras" })
        {
            abrirNivel(s, nivel);
            s.jugar("clic Drone", "clic Seleccionar", "escribir Slider 3");
            s.jugar("arrastrar " + estructura, "arrastrar Hay Pieza", "arrastrar Repetir #2", "arrastrar Avanzar #3", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar");
            s.jugar("clic Ejecutar", "esperar 0.2");
            Transform programa = GameObject.Find("Programa").transform;
            // No piece lies at (1,1), so the outer block is skipped whole, nested Repetir
            // included, and the first highlighted row is the top-level Avanzar at position 6.
            Assert.Equal(6, programa.Cast<Transform>().ToList().FindIndex(t => t.Find("highlight").GetComponent<Image>().enabled) + 1);
        }

        abrirNivel(s, nivel);
        s.jugar("clic Drone", "clic Seleccionar", "escribir Slider 3");
        // This builds Avanzar, Mientras over Repetir(two rounds){Agarrar}, then Derecha and
        // Avanzar inside the Mientras, then Terminar; the robot steps onto the piece at (1,2)
        // before the loop starts.
        s.jugar("arrastrar Avanzar", "arrastrar Mientras", "arrastrar Hay Pieza", "arrastrar Repetir #3", "clic Mas", "arrastrar Agarrar #4", "arrastrar Derecha #6", "arrastrar Avanzar #7", "arrastrar Terminar");
        s.jugar("clic Ejecutar", "esperar 10");
        string consola = s.jugar("ver Consola");
        // The second Agarrar fails, which ends the Mientras round at once; had Derecha and Avanzar
        // still run, the step toward (2,2), off the map, would have written a CUIDADO.
        Assert.Contains("No hay pieza en ese casillero.", consola);
        Assert.DoesNotContain("CUIDADO", consola);
    }

    [Fact]
    public void LaInsigniaDescuentaPorCadaFallaDaCincoYFuerzaUno()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        EscenarioHelper h = nivelVacio(s);
        FeedbackHelper f = h.feedbackHelper.GetComponent<FeedbackHelper>();
        Transform badge = f.feedbackPanel.transform.Find("Panel/Badge");
        Text tips = f.feedbackPanel.transform.Find("Panel/Feedback/Tips").GetComponent<Text>();
        // Each call resets the feedback, then sets optimum counts of 12 executed and 5 written and
        // a required Si. The badge shown is the name of the last active child under Badge.
        string insignia(Robot robot, int ejecutadas, bool usoSi, bool warnings)
        {
            f.resetearFeedback();
            f.robotUsado = robot;
            f.cantidadOptimaInstruccionesEjecutadasExplorador = f.cantidadOptimaInstruccionesEjecutadasDrone = 12;
            f.cantidadOptimaInstruccionesEscritasExplorador = f.cantidadOptimaInstruccionesEscritasDrone = 5;
            f.debeUsarSi = true;
            f.usoSi = usoSi;
            f.hayWarnings = warnings;
            f.cantidadInstruccionesEjecutadas = ejecutadas;
            f.mostrarFeedback();
            return badge.Cast<Transform>().Last(t => t.gameObject.activeSelf).name;
        }
        RobotExplorador explorador = new RobotExplorador(null, null, null, null, null);

        // Meeting the optimum of 12 with Si and no warnings earns 5; one extra instruction drops
        // it to 3, skipping Si gives 2, and warnings give 1.
        Assert.Equal("5", insignia(explorador, 12, true, false));
        Assert.Equal("> ¡Tu programa es legendario, felicitaciones!", tips.text);
        Assert.Equal("3", insignia(explorador, 13, true, false));
        Assert.Contains("camino más corto", tips.text);
        Assert.Equal("2", insignia(explorador, 13, false, false));
        Assert.Contains("'Si' permite", tips.text);
        Assert.Equal("1", insignia(explorador, 13, false, true));
        Assert.Contains("advertencia", tips.text);
        // A drone run with fewer than the 12 optimum instructions is forced to 1, with a tip about
        // checking every chest.
        Assert.Equal("1", insignia(new RobotDrone(null, null, null, null, null), 11, true, false));
        Assert.EndsWith("verificar todos los cofres del escenario.", tips.text);
        // The explorer's later runs scored 3, 2 and 1, yet level 1 keeps 5, so a worse run does
        // not lower the stored progress.
        Assert.Equal(5, Singleton<DataSingleton>.Instance.progresoEscenarios["scenario1e"]);
    }
}
