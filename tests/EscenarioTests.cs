/*
 * Plays the level-select menu and the level scene through a Sesion by clicking, dragging blocks
 * and waiting, then reads the console, the panels, scene objects and the saved profile. nivel
 * writes a level's JSON by hand and sets it as the selected level before opening Escenario, tener
 * sets which robots the profile owns, and correr drags blocks, runs the program and returns the
 * console. The tests cover which levels are unlocked, the robot panel, building and editing a
 * program, runs that win, warn, fail or are stopped, the badge, and the robots that levels 4, 6
 * and 8 award.
 */
using System.IO;
using System.Linq;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EscenarioTests
{
    /// <summary>A level as MenuSeleccionEscenario hands it on, with the tiles given as "tipo x y".</summary>
    private static Sesion nivel(int id, bool custom, string robots, params string[] casilleros)
    {
        Sesion s = new Sesion("MenuSeleccionEscenario");
        // Each tile spec becomes one JSON object, for example "vacio 1 2" gives
        // {"tipo":"vacio","x":1,"y":2}, and the objects are joined with commas.
        string tiles = string.Join(",", casilleros.Select(c => c.Split(' ')).Select(c => "{\"tipo\":\"" + c[0] + "\",\"x\":" + c[1] + ",\"y\":" + c[2] + "}"));
        // The optimum counts are 3 for every robot, robots is pasted in as raw JSON list items
        // (for example "\"laserbot\"" or empty), and only si, mientras and repetir are offered as
        // structures.
        Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado = JSON.Parse("{\"id\":" + id + ",\"esEscenarioCustom\":" + (custom ? "true" : "false")
            + ",\"cantidadOptimaInstruccionesEjecutadas\":{\"explorador\":3,\"laserbot\":3,\"drone\":3,\"perrobot\":3},\"cantidadOptimaInstruccionesEscritas\":{\"explorador\":3,\"laserbot\":3,\"drone\":3,\"perrobot\":3}"
            + ",\"casilleros\":[" + tiles + "],\"tutoriales\":[],\"robotsDisponibles\":[" + robots + "],\"estructurasDisponibles\":[\"si\",\"mientras\",\"repetir\"]}");
        Singleton<EscenariosSingleton>.Instance.escenaVolver = "MenuSeleccionEscenario";
        // Escenario is opened only after the selection is stored, so the level is built from this
        // JSON.
        s.abrir("Escenario");
        return s;
    }

    /// <summary>
    /// Only these three flags are set; the Explorador has no flag here.
    /// </summary>
    private static void tener(bool laserbot, bool drone, bool perrobot)
    {
        DataSingleton d = Singleton<DataSingleton>.Instance;
        d.tieneLaserbot = laserbot; d.tieneDrone = drone; d.tienePerrobot = perrobot;
    }

    /// <summary>
    /// Each block name becomes an "arrastrar" step in the given order, so correr(s, "Avanzar",
    /// "Agarrar") drags Avanzar and then Agarrar; the run is given 20 s before the console is read.
    /// </summary>
    private static string correr(Sesion s, params string[] bloques)
    {
        s.jugar(bloques.Select(b => "arrastrar " + b).ToArray());
        s.jugar("clic Ejecutar", "esperar 20");
        return s.jugar("ver Consola");
    }

    [Fact]
    public void ElegirNivelAbreSoloLosDesbloqueados()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        // With 2 levels solved, level 3 is the last one open: level 4 and above are disabled and
        // drawn at an alpha of 0.2.
        Singleton<EscenariosSingleton>.Instance.ultimoEscenarioResuelto = 2;
        // Reopened so that the buttons are rebuilt from the new value.
        s.abrir("MenuSeleccionEscenario");
        string menu = s.jugar("ver");
        // The trailing newline makes sure no "(deshabilitado)" follows the name.
        Assert.Contains("Escenario 3\n", menu);
        Assert.Contains("Escenario 4 (deshabilitado)", menu);
        Assert.Equal(0.2f, GameObject.Find("Escenario 10").GetComponent<Image>().color.a);
        Assert.Contains("está deshabilitado", s.jugar("clic Escenario 4"));

        Assert.Contains("[escena Escenario]", s.jugar("clic Escenario 3"));
        // Clicking an open level stores that level's JSON, whose id then reads back as 3.
        Assert.Equal(3, Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["id"].AsInt);
        Singleton<EscenariosSingleton>.Instance.ultimoEscenarioResuelto = 10;
        s.abrir("MenuSeleccionEscenario");
        s.jugar("clic Escenario 8");
        Assert.Equal(8, Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["id"].AsInt);
    }

    [Fact]
    public void AbrirNivelMuestraElMapaYLosRobotsDelJugador()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        tener(false, true, false);
        s.jugar("clic Escenario 1");
        Transform casilleros = GameObject.Find("Casilleros").transform;
        // Level 1 has nine tiles, and the first one's name begins with Primero. The last tile sits
        // at (3, -0.2, 3) and shows exactly one of its child variants.
        Assert.Equal(9, casilleros.childCount);
        Assert.StartsWith("Primero", casilleros.GetChild(0).name);
        Assert.Equal(new Vector3(3, -0.2f, 3), casilleros.GetChild(8).position);
        Assert.Single(casilleros.GetChild(8).Cast<Transform>(), t => t.gameObject.activeSelf);

        // Only the drone is owned, so the panel shows a lock for the Laserbot but none for the
        // Drone.
        string panel = s.jugar("ver PanelRobot");
        Assert.DoesNotContain("CandadoDrone", panel);
        Assert.Contains("CandadoLaserbot", panel);
        // A locked robot can still be clicked to show its name, where it is earned and its block.
        panel = s.jugar("clic Laserbot", "ver PanelRobot");
        Assert.Contains("Nombre: Laserbot", panel);
        Assert.Contains("Lugar: Se consigue al final del planeta 1", panel);
        Assert.Contains("Text: Destruir", panel);

        s.jugar("clic Seleccionar");
        // Seleccionar while the locked Laserbot is shown gives a palette without the drone's Hay
        // Pieza.
        Assert.DoesNotContain("Hay Pieza", s.jugar("ver Instrucciones"));
        s.jugar("clic CambiarRobot", "clic Drone", "clic Seleccionar");
        string paleta = s.jugar("ver Instrucciones");
        // With the drone chosen, the palette gains Hay Pieza but not Repetir, which this level
        // does not offer. The drone's clone is placed under Casilleros at (1, 0, 1).
        Assert.Contains("nombre: Hay Pieza", paleta);
        Assert.DoesNotContain("Repetir", paleta);
        Assert.Equal(new Vector3(1, 0, 1), casilleros.Cast<Transform>().Single(t => t.name == "Drone(Clone)").position);

        using Sesion c = nivel(2, true, "\"laserbot\"", "vacio 1 1", "cofre 1 2", "tierra 2 1");
        Assert.DoesNotContain("CandadoLaserbot", c.jugar("ver PanelRobot"));
        Assert.Contains("CandadoExplorador", c.jugar("ver PanelRobot"));
        Assert.Contains("Nombre: Explorador", c.jugar("ver PanelRobot"));
        c.jugar("clic Seleccionar");
        // The palette then holds Destruir and Repetir; repetir is among this level's structures.
        Assert.Contains("Text: Destruir", c.jugar("ver Instrucciones"));
        Assert.Contains("Text: Repetir", c.jugar("ver Instrucciones"));
    }

    [Fact]
    public void ArmarProgramaConBloquesYEstructuras()
    {
        using Sesion s = nivel(9, false, "", "vacio 1 1", "vacio 1 2");
        tener(false, true, false);
        // Reopened because tener ran after nivel had already opened the level, so the drone flag
        // takes effect.
        s.abrir("Escenario");
        s.jugar("clic Drone", "clic Seleccionar", "arrastrar Avanzar", "arrastrar Si", "arrastrar Hay Pieza");
        Transform programa = GameObject.Find("Programa").transform;
        // The Si brings its own SentenciaFin. Hay Pieza, dragged after it, goes into the Si's
        // condicion instead of becoming a row, which leaves three rows.
        Assert.Equal(3, programa.childCount);
        Assert.Equal(9, GameObject.Find("Instrucciones").transform.childCount);
        Assert.Equal(new[] { "Instruccion", "EstructuraSi", "SentenciaFin" }, programa.Cast<Transform>().Select(t => t.GetComponent<SentenciaModel>().getTipoSentencia()));
        Assert.Equal("hayPieza", programa.GetChild(1).Find("condicion").GetComponent<SentenciaModel>().getOperacionAsociada());
        Assert.Contains("nombre: Hay Pieza", s.jugar("ver Programa"));

        s.jugar("arrastrar Repetir", "clic Mas", "clic Mas", "clic Menos");
        // The counter starts at 1, so Mas, Mas, Menos gives 1 + 1 + 1 - 1 = 2; it is the Repetir's
        // condicion at row index 3.
        Assert.Equal(2, programa.GetChild(3).Find("condicion").GetComponent<SentenciaModel>().getRepeticiones());
        s.jugar("clic Menos", "clic Menos");
        // Two more Menos go 2 → 1 → 1, because the count does not drop below 1.
        Assert.Equal("1", programa.GetChild(3).Find("condicion/Cantidad").GetComponent<Text>().text);

        // Row targets such as #2 are 1-based: Agarrar dropped on row 2 becomes child index 1,
        // which pushes the Si down.
        s.jugar("arrastrar Agarrar #2");
        Assert.Equal("Agarrar", programa.GetChild(1).GetComponentInChildren<Text>().text);
        // The Fin in row 4 is dragged above row 1, yet the Si and its Fin are expected to stay at
        // rows 3 and 4.
        s.jugar("arrastrar #4 #1");
        Assert.Equal("SentenciaFin", programa.GetChild(3).GetComponent<SentenciaModel>().getTipoSentencia());
        Assert.Equal("EstructuraSi", programa.GetChild(2).GetComponent<SentenciaModel>().getTipoSentencia());

        // Dragging the Si out also removes its Fin, so six rows become four.
        s.jugar("arrastrar #3 fuera");
        Assert.Equal(new[] { "Avanzar", "Agarrar", "Repetir", "Fin" }, programa.Cast<Transform>().Select(t => t.GetComponentInChildren<Text>().text));
        s.jugar("arrastrar #1 fuera");
        Assert.Equal(3, programa.childCount);
        // Borrar empties the program entirely.
        s.jugar("clic Borrar");
        Assert.Equal(0, programa.childCount);
    }

    [Fact]
    public void EjecutarElProgramaDelPrimerNivelYGanarLaInsignia()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        s.jugar("clic Escenario 1", "clic Cerrar", "clic Explorador", "clic Seleccionar");
        // Running an empty program gives a red error in the console.
        Assert.Contains("> ERROR: El programa debe contener al menos una instrucción. {rojo}", s.jugar("clic Ejecutar", "ver Consola"));
        s.jugar("arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Derecha", "arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar");
        s.jugar("clic Ejecutar", "esperar 1.5");
        Assert.Contains("Parar", s.jugar("ver Canvas"));
        // FindIndex + 1 turns the highlighted row into a 1-based number (0 if none is lit), so the
        // second row must be the one running at 1.5 s.
        Assert.Equal(2, GameObject.Find("Programa").transform.Cast<Transform>().ToList().FindIndex(t => t.Find("highlight").GetComponent<Image>().enabled) + 1);
        Assert.Contains("Ejecutar (deshabilitado)", s.jugar("ver Canvas"));
        // The base is (1, 0, 1), and two Avanzar steps along the tile y axis bring the explorer to
        // (1, 0, 3).
        Assert.Equal(new Vector3(1, 0, 3), GameObject.Find("Explorador(Clone)").transform.position);

        string consola = s.jugar("esperar 12", "ver Consola");
        Assert.Contains("Pieza obtenida! {verde}", consola);
        Assert.Contains("Fin del programa. Volviendo a base. {verde}", consola);
        Assert.Contains("has obtenido todas las piezas del escenario! {verde}", consola);
        Assert.True(GameObject.Find("LuzVerde").activeSelf);
        string feedback = s.jugar("ver Feedback");
        // The feedback panel's Badge lists 0 and then 4 for a clean win.
        Assert.Contains("Badge\n      0\n      4\n", feedback);
        Assert.Contains("Text: Insignia de programador intergaláctico", feedback);
        Assert.Equal(4, Singleton<DataSingleton>.Instance.progresoEscenarios["scenario1e"]);
        // The win is saved to a .sav file in the session's folder.
        Assert.True(File.Exists(Path.Combine(s.carpeta, ".sav")));

        // After the run the robot is back at base and the buttons are enabled again.
        Assert.Equal(new Vector3(1, 0, 1), GameObject.Find("Explorador(Clone)").transform.position);
        Assert.DoesNotContain("(deshabilitado)", s.jugar("ver Canvas"));
        Assert.Contains("[escena MenuSeleccionEscenario]", s.jugar("clic Continuar"));
    }

    [Fact]
    public void ElPanelDeInsigniaLaCamaraYSalirDelNivel()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        s.jugar("clic Escenario 1", "clic Cerrar", "clic BotonInsignia");
        // With no progress yet, the badge panel says no badge has been earned.
        Assert.Contains("Nombre Insignia: Aun no has conseguido una insignia.", s.jugar("ver Insignia"));
        s.jugar("clic Cerrar", "clic Explorador", "clic Seleccionar", "clic Camara");
        // Camara switches between the main camera and the robot's camera, so only one of them
        // exists at a time.
        Assert.Null(GameObject.Find("Camara Principal"));
        Assert.NotNull(GameObject.Find("Camara Robot"));
        s.jugar("clic Camara");
        Assert.NotNull(GameObject.Find("Camara Principal"));
        Assert.Null(GameObject.Find("Camara Robot"));
        s.jugar("clic Camara", "clic CambiarRobot", "clic Explorador", "clic Seleccionar");
        // Choosing a robot again returns the view to the main camera.
        Assert.NotNull(GameObject.Find("Camara Principal"));
        s.jugar("clic Camara");
        Assert.NotNull(GameObject.Find("Camara Robot"));
        Assert.Contains("[escena MenuSeleccionEscenario]", s.jugar("clic Salir"));

        // Progress of 3 under scenario1d is enough for the badge panel to show 3 and the advanced
        // programmer name.
        Singleton<DataSingleton>.Instance.progresoEscenarios["scenario1d"] = 3;
        s.jugar("clic Escenario 1", "clic BotonInsignia");
        string insignia = s.jugar("ver Insignia");
        Assert.Contains("Badge\n      3\n", insignia);
        Assert.Contains("Nombre Insignia: Insignia de programador avanzado", insignia);

        s.jugar("clic Cerrar", "clic Cerrar", "clic Explorador", "clic Seleccionar");
        s.jugar("arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Derecha", "arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar");
        s.jugar("clic Ejecutar", "esperar 15", "clic Reintentar", "clic BotonInsignia");
        // After winning with the explorer, the badge panel shows 4 and the intergalactic name.
        Assert.Contains("Badge\n      4\n    Nombre Insignia: Insignia de programador intergaláctico", s.jugar("ver Insignia"));
    }

    [Fact]
    public void UnChoqueAdvierteYAgarrarSinPiezaTerminaConError()
    {
        using Sesion s = nivel(1, false, "", "vacio 1 1", "pared 1 2", "pieza 2 1");
        s.jugar("clic Seleccionar");
        string consola = correr(s, "Avanzar", "Derecha", "Avanzar", "Agarrar", "Terminar");
        // The blocked move is a yellow warning, and the program goes on to pick the piece up.
        Assert.Contains("No puedo avanzar hacia ese casillero. {amarillo}", consola);
        Assert.Contains("Pieza obtenida! {verde}", consola);
        Assert.True(GameObject.Find("LuzAmarilla").activeSelf);
        // A run with a warning earns 2 in the feedback, where a clean win earns 4.
        Assert.Contains("Badge\n      0\n      2\n", s.jugar("ver Feedback"));

        s.jugar("clic Reintentar");
        Assert.Null(GameObject.Find("Reintentar"));
        s.jugar("clic Borrar");
        // Agarrar on the empty start tile is a red error that stops the program before Avanzar, so
        // "Fin del programa" never appears.
        consola = correr(s, "Agarrar", "Avanzar", "Terminar");
        Assert.Contains("No hay pieza en ese casillero. {rojo}", consola);
        Assert.DoesNotContain("Fin del programa", consola);
        Assert.True(GameObject.Find("LuzRoja").activeSelf);
        Assert.True(GameObject.Find("Error").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void PararDetieneElProgramaEntrePasos()
    {
        using Sesion s = nivel(1, false, "", "vacio 1 1", "vacio 1 2", "vacio 1 3", "pieza 1 4");
        s.jugar("clic Seleccionar", "arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Avanzar", "arrastrar Agarrar", "arrastrar Terminar");
        s.jugar("clic Ejecutar", "esperar 1", "clic Parar", "esperar 5");
        string consola = s.jugar("ver Consola");
        Assert.Contains("Programa abortado. {amarillo}", consola);
        Assert.DoesNotContain("Pieza obtenida", consola);
        // An aborted run is a yellow message, no piece is taken, the robot goes back to (1, 0, 1)
        // and Ejecutar is enabled again.
        Assert.Equal(new Vector3(1, 0, 1), GameObject.Find("Explorador(Clone)").transform.position);
        Assert.DoesNotContain("Ejecutar (deshabilitado)", s.jugar("ver Canvas"));
    }

    [Fact]
    public void LosNiveles4_6Y8DanSuRobot()
    {
        // Each level gets a fresh Sesion with a one-step path to a piece.
        foreach ((int id, string robot) in new[] { (4, "Laserbot"), (6, "Drone"), (8, "Perrobot") })
        {
            using Sesion s = nivel(id, false, "", "vacio 1 1", "pieza 1 2");
            s.jugar("clic Seleccionar");
            Assert.Contains("Fin del programa", correr(s, "Avanzar", "Agarrar", "Terminar"));
            DataSingleton d = Singleton<DataSingleton>.Instance;
            Assert.Equal(robot, d.robotConseguido);
            // Exactly one flag, the one for that level's robot, must be true, so each new Sesion
            // has to start without the previous iteration's robot.
            Assert.Equal(new[] { id == 4, id == 6, id == 8 }, new[] { d.tieneLaserbot, d.tieneDrone, d.tienePerrobot });
        }
    }
}
