using System.Collections.Generic;

/// <summary>
/// Singleton que contiene los datos del jugador: su cuenta, sus robots, su posicion y su progreso.
/// </summary>
public class DataSingleton : Singleton<DataSingleton>
{
    public string idioma = "es-int";

    // Datos de la cuenta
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

    // Robots conseguidos
    public bool tieneExplorador;
    public bool tieneLaserbot;
    public bool tieneDrone;
    public bool tienePerrobot;

    // Posicion del jugador en el planeta
    public float posX;
    public float posY;
    public float posZ;
    public float rotX;
    public float rotY;
    public float rotZ;
    public int planet;
    public bool spawnearEnNave;

    // Nombre del robot conseguido al terminar un escenario, vacio si no hay ninguno
    public string robotConseguido = string.Empty;

    // Progreso por clave: "scenario1e", "quest1", "cinematic1", "planet1"
    public Dictionary<string, int> progresoEscenarios = new Dictionary<string, int>();
    public Dictionary<string, int> progresoMisiones = new Dictionary<string, int>();
    public Dictionary<string, int> progresoCinematicas = new Dictionary<string, int>();
    public Dictionary<string, int> progresoPlanetas = new Dictionary<string, int>();

    // Mejor insignia del escenario personalizado en curso, por robot
    public int progresoEscenarioCustomE;
    public int progresoEscenarioCustomL;
    public int progresoEscenarioCustomD;
    public int progresoEscenarioCustomP;

    protected DataSingleton () {}
}
