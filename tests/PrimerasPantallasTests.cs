/*
 * Checks the first screens through Sesion, which starts the game at a given scene and returns what
 * each command printed. It covers the timed step from Inicio to language selection, a chosen
 * language reaching text already on screen, and the mode choice stored in modoOffline before its
 * menu opens.
 */
using UnityEngine;
using Xunit;

public class PrimerasPantallasTests
{
    [Fact]
    public void LaPlacaAbreLaSeleccionDeIdiomaPasadoSuTiempo()
    {
        using Sesion s = new Sesion();
        s.jugar("esperar 2.5");
        Assert.Equal("Inicio", Motor.escenaActual);
        // The jump to SeleccionIdioma lands after more than 2.5 and at most 3.5 seconds of play,
        // so the first wait must leave Inicio in place.
        Assert.Contains("[escena SeleccionIdioma]", s.jugar("esperar 1"));
        Assert.Contains("es-arg", s.jugar("ver"));
    }

    [Fact]
    public void ElIdiomaElegidoSeVeEnLaSeleccionDeModoYCambiaLoYaMostrado()
    {
        using Sesion s = new Sesion("SeleccionIdioma");
        s.jugar("clic en");
        Assert.Contains("Titulo: Game mode", s.jugar("ver"));

        Singleton<I18n>.Instance.setIdioma("es-int");
        Assert.Contains("Titulo: Modo de juego", s.jugar("ver"));
    }

    [Fact]
    public void ElModoOfflineUOnlineQuedaGuardadoYAbreSuMenu()
    {
        using Sesion s = new Sesion("SeleccionModo");
        Assert.Contains("[escena MenuOffline]", s.jugar("clic Offline"));
        Assert.True(Singleton<DataSingleton>.Instance.modoOffline);

        using Sesion s2 = new Sesion("SeleccionModo");
        Assert.Contains("[escena Login]", s2.jugar("clic Online"));
        Assert.False(Singleton<DataSingleton>.Instance.modoOffline);
    }
}
