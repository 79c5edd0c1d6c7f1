/*
 * Checks the tutorial slides shown over the level menu: Siguiente and Anterior step across slides
 * and across chained tutorials, the button texts change at the ends, and a guide opens a single
 * tutorial. It also checks that a slide's video lowers the music while it plays and that stopping
 * or leaving the video restores it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialesTests
{
    /// <summary>The slides on screen, as "tutorial/placa".</summary>
    private static string enPantalla()
    {
        // Only active tutorials and their active slides are listed, so a single slide on screen
        // yields one "tutorial/placa" entry.
        return string.Join(" ", GameObject.Find("Tutoriales").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf)
            .SelectMany(t => t.Find("placas").Cast<Transform>().Where(p => p.gameObject.activeSelf).Select(p => t.name + "/" + p.name)));
    }

    private static string textoSiguiente()
    {
        return GameObject.Find("Siguiente").GetComponentInChildren<Text>().text;
    }

    [Fact]
    public void LosTutorialesDelNivelPasanDePlacaEnPlacaYLasGuiasAbrenUno()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        s.jugar("clic Escenario 1");
        Assert.Equal("Tutorial inicial(Clone)/Placa1", enPantalla());
        string panel = s.jugar("ver PanelTutoriales");
        Assert.Contains("Titulo: Escenarios de programación", panel);
        Assert.Contains("Anterior (deshabilitado)", panel);
        // On the first slide Anterior is disabled and drawn at alpha 0.2; it returns to full alpha
        // once there is a slide to go back to.
        Assert.Equal(0.2f, GameObject.Find("Anterior").GetComponent<Image>().color.a);

        // Five clicks from Placa1 move into the next tutorial, so the initial tutorial holds five
        // slides and Anterior crosses back into its last one.
        s.jugar("clic Siguiente", "clic Siguiente", "clic Siguiente", "clic Siguiente", "clic Siguiente");
        Assert.Equal("Tutorial pieza(Clone)/Placa1", enPantalla());
        Assert.Equal(1f, GameObject.Find("Anterior").GetComponent<Image>().color.a);
        s.jugar("clic Anterior");
        Assert.Equal("Tutorial inicial(Clone)/Placa5", enPantalla());
        s.jugar("clic Siguiente", "clic Siguiente", "clic Siguiente");
        Assert.Equal("Tutorial explorador(Clone)/Placa2", enPantalla());
        // The last slide of the last tutorial labels the button Terminar, and clicking it there
        // closes the panel.
        Assert.Equal("Terminar", textoSiguiente());
        s.jugar("clic Anterior");
        Assert.Equal("Seguiente", textoSiguiente());
        s.jugar("clic Siguiente", "clic Siguiente");
        Assert.Null(GameObject.Find("PanelTutoriales"));

        s.jugar("clic Guias", "clic Guia agua");
        Assert.Null(GameObject.Find("MenuGuias"));
        Assert.Equal("Tutorial agua(Clone)/Placa1", enPantalla());
        Assert.Equal(1, GameObject.Find("Tutoriales").transform.childCount);
        // A guide opens only its own tutorial, so its single slide is already the last one.
        Assert.Equal("Terminar", textoSiguiente());

        Singleton<EscenariosSingleton>.Instance.ultimoEscenarioResuelto = 3;
        s.abrir("MenuSeleccionEscenario");
        // With level 3 recorded as solved, opening level 4 shows no tutorial panel.
        s.jugar("clic Escenario 4");
        Assert.Null(GameObject.Find("PanelTutoriales"));
    }

    [Fact]
    public void ElVideoDeUnaPlacaBajaLaMusicaMientrasSuena()
    {
        using Sesion s = new Sesion("MenuSeleccionEscenario");
        s.jugar("clic Escenario 1", "clic Control");
        AudioSource musica = GameObject.Find("Musica").GetComponent<AudioSource>();
        GameObject video = GameObject.Find("Video");
        // While the video plays, the music drops from 0.3 to 0.03 and the Control button is
        // hidden; after 5 seconds the video is over and both come back.
        Assert.Equal(0.03f, musica.volume);
        Assert.True(video.GetComponent<AudioSource>().isPlaying);
        Assert.True(((MovieTexture)video.GetComponent<RawImage>().texture).isPlaying);
        Assert.Null(GameObject.Find("Control"));

        s.jugar("esperar 5");
        Assert.Equal(0.3f, musica.volume);
        Assert.False(video.GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(GameObject.Find("Control"));

        s.jugar("clic Control", "clic Siguiente");
        Assert.Equal(0.3f, musica.volume);
        Assert.False(video.GetComponent<AudioSource>().isPlaying);
        s.jugar("clic Control", "clic Cerrar");
        Assert.Equal(0.3f, musica.volume);

        s.abrir("Escenario");
        s.jugar("clic Control", "esperar 2");
        // The play is stopped 2 seconds in and started again. At 3.5 seconds into the second play,
        // past the point where the first would have ended, the video still plays and the music
        // stays low, so the stopped play leaves nothing behind that ends the new one.
        Object.FindObjectOfType<TutorialesHelper>().pararTutorialActual();
        s.jugar("clic Control", "esperar 3.5");
        Assert.True(GameObject.Find("Video").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.03f, GameObject.Find("Musica").GetComponent<AudioSource>().volume);
    }
}
