using System.Collections.Generic;

/// <summary>
/// Singleton que se encarga de contener los diccionarios de los escenarios.
/// </summary>
public class EscenariosSingleton : Singleton<EscenariosSingleton> 
{
    // Diccionario con los escenarios numerados.
    public Dictionary<int, string> escenarios;

    /// <summary>
    /// Null means no scenario is selected, and guardarProgreso then saves the regular progress.
    /// </summary>
    public SimpleJSON.JSONNode jsonEscenarioSeleccionado = null;
    public int idEscenarioCustom;

    public int escenarioEnCurso;
    public int ultimoEscenarioResuelto = 10;

    public string escenaVolver = string.Empty;
    
    protected EscenariosSingleton () {}
}
