/*
 * Adds Destruir to the common blocks. Its operation asks Mapa whether the wall ahead can be
 * destroyed, and only then has the map destroy it and plays the animation.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A robot that also destroys the wall in front of it.
/// </summary>
public class RobotLaserbot : Robot
{
    public RobotLaserbot(Mapa mapa, GameObject robotMovimientoHelper, GameObject prefabInstruccion, GameObject prefabCondicion, GameObject instruccionesUI)
        : base(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI) { }

    public static string getNombreStatic() { return I18n.Instance.getString("ESCENARIOS_ROBOT_LASERBOT_NOMBRE"); }
    public static string getDescripcion() { return I18n.Instance.getString("ESCENARIOS_ROBOT_LASERBOT_DESCRIPCION"); }
    public static string getDondeSeConsigue() { return I18n.Instance.getString("ESCENARIOS_ROBOT_LASERBOT_LUGAR"); }

    public override List<Instruccion> getInstruccionesEspeciales()
    {
        // The second name, destruir, must match the method below, since Programa looks it up on
        // the robot by name.
        return new List<Instruccion> { new Instruccion("Destruir", "destruir", this.prefabInstruccion, this.instruccionesUI) };
    }

    public ResultadoEjecucion destruir()
    {
        bool hayPared;
        try
        {
            hayPared = this.mapa.esDestructible(this);
        }
        catch (KeyNotFoundException)
        { //Off the map there is no wall
            hayPared = false;
        }
        if (!hayPared)
        {
            // Having no wall to destroy is only a warning (code 2): the map is left as it was,
            // nothing is animated and the program goes on.
            return new ResultadoEjecucion(2, I18n.Instance.getString("ESCENARIOS_CONSOLA_DESTRUIR_NO_PARED"));
        }
        this.mapa.destruir(this);
        this.getRobotMovimientoHelper().animar(this, "Destruir");
        // Code 0 carries no message, unlike the warning above.
        return new ResultadoEjecucion(0);
    }
}
