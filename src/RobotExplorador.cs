/*
 * Adds no special blocks, so it keeps Robot's empty lists and can only run the five common
 * instructions.
 */
using UnityEngine;

/// <summary>
/// The basic robot: only the movement instructions.
/// </summary>
public class RobotExplorador : Robot
{
    public RobotExplorador(Mapa mapa, GameObject robotMovimientoHelper, GameObject prefabInstruccion, GameObject prefabCondicion, GameObject instruccionesUI)
        : base(mapa, robotMovimientoHelper, prefabInstruccion, prefabCondicion, instruccionesUI) { }

    /// <summary>
    /// Static, so Programa invokes it by reflection on the robot's type, with no instance, when it
    /// reports a block this robot lacks.
    /// </summary>
    public static string getNombreStatic() { return I18n.Instance.getString("ESCENARIOS_ROBOT_EXPLORADOR_NOMBRE"); }
    public static string getDescripcion() { return I18n.Instance.getString("ESCENARIOS_ROBOT_EXPLORADOR_DESCRIPCION"); }
    public static string getDondeSeConsigue() { return I18n.Instance.getString("ESCENARIOS_ROBOT_EXPLORADOR_LUGAR"); }
}
