using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A flying robot: it passes over water, walls and chests, and knows whether there is a piece
/// where it is.
/// </summary>
public class RobotDrone : Robot
{
    public RobotDrone(Mapa mapa, GameObject robotMovimientoHelper, GameObject prefabInstruccion, GameObject prefabCondicion, GameObject instruccionesUI)
        : base(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI) { }

    public static string getNombreStatic() { return I18n.Instance.getString("ESCENARIOS_ROBOT_DRONE_NOMBRE"); }
    public static string getDescripcion() { return I18n.Instance.getString("ESCENARIOS_ROBOT_DRONE_DESCRIPCION"); }
    public static string getDondeSeConsigue() { return I18n.Instance.getString("ESCENARIOS_ROBOT_DRONE_LUGAR"); }

    public override List<Condicion> getCondicionesEspeciales()
    {
        return new List<Condicion> { new Condicion("Hay Pieza", "hayPieza", this.prefabCondicion, this.instruccionesUI) };
    }

    public bool hayPieza()
    {
        return this.mapa.hayPieza(this);
    }
}
