/*
 * Adds one instruction, Excavar, and two conditions, Hay Pieza and Hay Tierra, to the common
 * blocks. The conditions are plain bool methods that only ask Mapa about this robot. excavar
 * changes the map and then animates.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A robot that digs the soil of the tile it is on and knows whether there is a piece or soil.
/// </summary>
public class RobotPerrobot : Robot
{
    public RobotPerrobot(Mapa mapa, GameObject robotMovimientoHelper, GameObject prefabInstruccion, GameObject prefabCondicion, GameObject instruccionesUI)
        : base(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI) { }

    public static string getNombreStatic() { return I18n.Instance.getString("ESCENARIOS_ROBOT_PERROBOT_NOMBRE"); }
    public static string getDescripcion() { return I18n.Instance.getString("ESCENARIOS_ROBOT_PERROBOT_DESCRIPCION"); }
    public static string getDondeSeConsigue() { return I18n.Instance.getString("ESCENARIOS_ROBOT_PERROBOT_LUGAR"); }

    public override List<Instruccion> getInstruccionesEspeciales()
    {
        // The second name, excavar, must match the method below, which is looked up by reflection.
        return new List<Instruccion> { new Instruccion("Excavar", "excavar", this.prefabInstruccion, this.instruccionesUI) };
    }

    public override List<Condicion> getCondicionesEspeciales()
    {
        // These names match Programa.robotPuede's switch, which picks its own error key for Hay
        // Tierra and falls back to the Hay Pieza key otherwise.
        return new List<Condicion>
        {
            new Condicion("Hay Pieza", "hayPieza", this.prefabCondicion, this.instruccionesUI),
            new Condicion("Hay Tierra", "hayTierra", this.prefabCondicion, this.instruccionesUI)
        };
    }

    public ResultadoEjecucion excavar()
    {
        // No soil gives code 2, a warning: the map is unchanged, nothing is animated and the
        // program goes on.
        if (!this.mapa.esExcavable(this))
        {
            return new ResultadoEjecucion(2, I18n.Instance.getString("ESCENARIOS_CONSOLA_EXCAVAR_NO_TIERRA"));
        }
        // The animation is triggered only after the map has changed.
        this.mapa.excavar(this);
        this.getRobotMovimientoHelper().animar(this, "Excavar");
        return new ResultadoEjecucion(0);
    }

    /// <summary>
    /// Conditions return bool rather than a ResultadoEjecucion and trigger no animation.
    /// </summary>
    public bool hayPieza()
    {
        return this.mapa.hayPieza(this);
    }

    public bool hayTierra()
    {
        return this.mapa.hayTierra(this);
    }
}
