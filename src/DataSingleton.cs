using System.Collections.Generic;

/// <summary>
/// Singleton that holds the player's data: their account, robots, position and progress.
/// </summary>
public class DataSingleton : Singleton<DataSingleton>
{
    public string idioma = "es-int";

    // Account data
    public string usuario;
    public string contraseña;
    public string bearer;
    public int id;
    public string nombre;
    public string apellido;
    public int dia;
    public int mes;
    public int año;
    public string institucion;
    public bool modoOffline;

    // Robots obtained
    public bool tieneExplorador;
    public bool tieneLaserbot;
    public bool tieneDrone;
    public bool tienePerrobot;

    // The player's position on the planet
    public float posX;
    public float posY;
    public float posZ;
    public float rotX;
    public float rotY;
    public float rotZ;
    public int planet;
    public bool spawnearEnNave;

    // Name of the robot obtained on finishing a scenario, empty when there is none
    public string robotConseguido = string.Empty;

    // Progress by key: "scenario1e", "quest1", "cinematic1", "planet1"
    public Dictionary<string, int> progresoEscenarios = new Dictionary<string, int>();
    public Dictionary<string, int> progresoMisiones = new Dictionary<string, int>();
    public Dictionary<string, int> progresoCinematicas = new Dictionary<string, int>();
    public Dictionary<string, int> progresoPlanetas = new Dictionary<string, int>();

    // Best badge of the current custom scenario, by robot
    public int progresoEscenarioCustomE;
    public int progresoEscenarioCustomL;
    public int progresoEscenarioCustomD;
    public int progresoEscenarioCustomP;

    protected DataSingleton () {}
}
