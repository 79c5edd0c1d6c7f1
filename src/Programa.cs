using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The program the player built: its top-level sentences, in order.
/// </summary>
public class Programa
{
    private List<SentenciaEjecutable> instrucciones = new List<SentenciaEjecutable>();

    public List<SentenciaEjecutable> getInstrucciones() { return this.instrucciones; }
    public List<SentenciaEjecutable> agregarSentencia(SentenciaEjecutable sentencia) { this.instrucciones.Add(sentencia); return this.instrucciones; }

    /// <summary>
    /// Writes its own errors and warnings to the console. It is invalid when it is empty, when it
    /// does not end with Terminar, when a sentence is invalid, or when the robot lacks one of its
    /// instructions or conditions.
    /// </summary>
    public bool esValido(Consola consola, Robot robot)
    {
        if (this.getInstrucciones().Count == 0)
        {
            consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_PROGRAMA_SIN_INSTRUCCIONES"), "error");
            return false;
        }

        bool valido = true;
        Instruccion ultima = this.getInstrucciones().Last() as Instruccion;
        if (ultima == null || ultima.getNombre() != "Terminar")
        {
            consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_PROGRAMA_SIN_TERMINAR"), "error");
            valido = false;
        }

        return this.sentenciasValidas(this.getInstrucciones(), consola, robot) && valido;
    }

    private bool sentenciasValidas(List<SentenciaEjecutable> sentencias, Consola consola, Robot robot)
    {
        bool valido = true;
        foreach (SentenciaEjecutable sentencia in sentencias)
        {
            // Structures hide (do not override) esValido, so it is called by reflection on the
            // actual type, as Mapa calls the tiles
            valido &= (bool)sentencia.GetType().GetMethod("esValido").Invoke(sentencia, new object[] { consola });

            if (sentencia is Instruccion)
            {
                valido &= this.robotPuede(robot, ((Instruccion)sentencia).getOperacionAsociada(), sentencia.getNombre(), consola);
            }
            else if (sentencia is EstructuraSi)
            {
                valido &= this.robotPuede(robot, ((EstructuraSi)sentencia).getCondicion().getOperacionAsociada(), ((EstructuraSi)sentencia).getCondicion().getNombre(), consola);
            }
            else if (sentencia is EstructuraMientras)
            {
                valido &= this.robotPuede(robot, ((EstructuraMientras)sentencia).getCondicion().getOperacionAsociada(), ((EstructuraMientras)sentencia).getCondicion().getNombre(), consola);
            }

            if (sentencia is EstructuraControl)
            {
                valido &= this.sentenciasValidas(((EstructuraControl)sentencia).getSentencias(), consola, robot);
            }
        }
        return valido;
    }

    /// <summary>
    /// An empty operation (a structure with no condition) is already reported by the structure.
    /// </summary>
    private bool robotPuede(Robot robot, string operacion, string nombre, Consola consola)
    {
        if (string.IsNullOrEmpty(operacion) || robot.GetType().GetMethod(operacion) != null)
        {
            return true;
        }

        string clave;
        switch (nombre)
        {
            case "Destruir": clave = "ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_DESTRUIR"; break;
            case "Excavar": clave = "ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_EXCAVAR"; break;
            case "Hay Tierra": clave = "ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYTIERRA"; break;
            default: clave = "ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA"; break;
        }
        string nombreRobot = (string)robot.GetType().GetMethod("getNombreStatic").Invoke(null, null);
        consola.agregarMensaje(I18n.Instance.getString("ESCENARIOS_CONSOLA_ROBOT_ERROR_PREFIJO") + nombreRobot + I18n.Instance.getString(clave), "error");
        return false;
    }
}
