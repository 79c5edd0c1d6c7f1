/*
 * Saves the player's progress, held in DataSingleton, to one binary file per user under Unity's
 * persistent data path, and reads every such file back into a list. SaveProgress and LoadProgress
 * run only as handlers for the GUARDAR_LOCAL and CARGAR_LOCAL events, so StartListening has to be
 * called before those events are raised. getDataToSave flattens DataSingleton's progress
 * dictionaries into the fixed arrays of DataOffline. saveToData rebuilds those dictionaries from
 * the arrays with generated keys, and DataOfflineBinder restricts what Deserialize may create.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LocalSave : Singleton<LocalSave> {
    /// <summary>
    /// LoadProgress fills this list with one record per .sav file it finds, and replaces it with a
    /// new list on every load.
    /// </summary>
    public List<DataOffline> partidasLocales;
    protected LocalSave () {}

    public void StartListening () {
        // Without this registration, these two events do not reach SaveProgress or LoadProgress.
        Singleton<EventManager>.Instance.StartListening(EventManager.Events.GUARDAR_LOCAL, SaveProgress);
        Singleton<EventManager>.Instance.StartListening(EventManager.Events.CARGAR_LOCAL, LoadProgress);
    }

    private void SaveProgress() {
        BinaryFormatter bf = new BinaryFormatter();
        // The file name is the current user name plus .sav, so each user has one file, and
        // File.Create overwrites an earlier save made under the same name.
        FileStream file = File.Create(Application.persistentDataPath + "/" + Singleton<DataSingleton>.Instance.usuario + ".sav");
        bf.Serialize(file, getDataToSave());
        file.Close();
    }

    private void LoadProgress() {
        partidasLocales = new List<DataOffline>();
        DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath);
        FileInfo[] info = dir.GetFiles();
        foreach (FileInfo f in info) 
        {
            if (File.Exists(f.FullName)) 
            {
                // The comparison is exact and case-sensitive, so only files ending in lowercase
                // .sav are deserialized and all other files are skipped.
                if (f.Extension == ".sav") 
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new DataOfflineBinder();
                    FileStream file = File.Open(f.FullName, FileMode.Open);
                    partidasLocales.Add((DataOffline) bf.Deserialize(file));
                    file.Close();
                }
            } 
        }
        // This event is raised only after the whole folder has been read, so listeners see the
        // complete partidasLocales list.
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.CARGAR_LOCAL_LISTO);    
    }

    /// <summary>
    /// Builds a DataOffline snapshot of DataSingleton, turning each bool flag into 1 or 0.
    /// </summary>
    private DataOffline getDataToSave() {
        DataOffline data = new DataOffline();

        data.usuario = Singleton<DataSingleton>.Instance.usuario;
        data.nombre = Singleton<DataSingleton>.Instance.nombre;
        data.apellido = Singleton<DataSingleton>.Instance.apellido;
        data.tieneExplorador = Singleton<DataSingleton>.Instance.tieneExplorador ? 1 : 0;
        data.tieneLaserbot = Singleton<DataSingleton>.Instance.tieneLaserbot ? 1 : 0;
        data.tieneDrone = Singleton<DataSingleton>.Instance.tieneDrone ? 1 : 0;
        data.tienePerrobot = Singleton<DataSingleton>.Instance.tienePerrobot ? 1 : 0;
        data.posX = Singleton<DataSingleton>.Instance.posX;
        data.posY = Singleton<DataSingleton>.Instance.posY;
        data.posZ = Singleton<DataSingleton>.Instance.posZ;
        data.rotX = Singleton<DataSingleton>.Instance.rotX;
        data.rotY = Singleton<DataSingleton>.Instance.rotY;
        data.rotZ = Singleton<DataSingleton>.Instance.rotZ;
        data.planet = Singleton<DataSingleton>.Instance.planet;

        // Dictionary values are copied in enumeration order and their keys are dropped, so a
        // slot's position is the only link to its key; saveToData reads slots back using the key
        // pattern it generates. A dictionary with more entries than the array has slots throws
        // IndexOutOfRangeException.
        int index = 0;
        foreach (KeyValuePair<string, int> entry in Singleton<DataSingleton>.Instance.progresoEscenarios) {
            data.progresoEscenarios[index++] = entry.Value;
        }

        index = 0;
        foreach (KeyValuePair<string, int> entry in Singleton<DataSingleton>.Instance.progresoMisiones) {
            data.progresoMisiones[index++] = entry.Value;
        }

        index = 0;
        foreach (KeyValuePair<string, int> entry in Singleton<DataSingleton>.Instance.progresoCinematicas) {
            data.progresoCinematicas[index++] = entry.Value;
        }

        index = 0;
        foreach (KeyValuePair<string, int> entry in Singleton<DataSingleton>.Instance.progresoPlanetas) {
            data.progresoPlanetas[index++] = entry.Value;
        }

        return data;
    }

    /// <summary>
    /// Overwrites every DataSingleton field from a record. Only the value 1 becomes true for a
    /// flag, and each progress dictionary is replaced with a new one.
    /// </summary>
    public void saveToData(DataOffline data) {
        Singleton<DataSingleton>.Instance.usuario = data.usuario;
        Singleton<DataSingleton>.Instance.nombre = data.nombre;
        Singleton<DataSingleton>.Instance.apellido = data.apellido;
        Singleton<DataSingleton>.Instance.tieneExplorador = data.tieneExplorador == 1;
        Singleton<DataSingleton>.Instance.tieneLaserbot = data.tieneLaserbot == 1;
        Singleton<DataSingleton>.Instance.tieneDrone = data.tieneDrone == 1;
        Singleton<DataSingleton>.Instance.tienePerrobot = data.tienePerrobot == 1;
        Singleton<DataSingleton>.Instance.posX = data.posX;
        Singleton<DataSingleton>.Instance.posY = data.posY;
        Singleton<DataSingleton>.Instance.posZ = data.posZ;
        Singleton<DataSingleton>.Instance.rotX = data.rotX;
        Singleton<DataSingleton>.Instance.rotY = data.rotY;
        Singleton<DataSingleton>.Instance.rotZ = data.rotZ;
        Singleton<DataSingleton>.Instance.planet = data.planet;

        Singleton<DataSingleton>.Instance.progresoEscenarios = new Dictionary<string, int>();
        // The forty slots form ten groups of four, keyed scenarioN plus e, l, d or p. For c = 8
        // the group is scenario3, using slots 8 to 11.
        for(int c = 0; c < 40; c+=4) {
            Singleton<DataSingleton>.Instance.progresoEscenarios.Add("scenario" + (c/4+1).ToString() + "e", data.progresoEscenarios[c]);
            Singleton<DataSingleton>.Instance.progresoEscenarios.Add("scenario" + (c/4+1).ToString() + "l", data.progresoEscenarios[c+1]);
            Singleton<DataSingleton>.Instance.progresoEscenarios.Add("scenario" + (c/4+1).ToString() + "d", data.progresoEscenarios[c+2]);
            Singleton<DataSingleton>.Instance.progresoEscenarios.Add("scenario" + (c/4+1).ToString() + "p", data.progresoEscenarios[c+3]);
        }

        Singleton<DataSingleton>.Instance.progresoMisiones = new Dictionary<string, int>();
        // Slot c becomes key quest(c+1), so slot 0 maps to quest1 and slot 9 maps to quest10.
        for(int c = 0; c < 10; c++) {
            Singleton<DataSingleton>.Instance.progresoMisiones.Add("quest" + (c+1).ToString(), data.progresoMisiones[c]);
        }

        Singleton<DataSingleton>.Instance.progresoCinematicas = new Dictionary<string, int>();
        // These are the cinematic1 to cinematic3 keys that MenuPrincipal and PartidaOfflineListado
        // read when choosing a planet scene.
        for(int c = 0; c < 3; c++) {
            Singleton<DataSingleton>.Instance.progresoCinematicas.Add("cinematic" + (c+1).ToString(), data.progresoCinematicas[c]);
        }

        Singleton<DataSingleton>.Instance.progresoPlanetas = new Dictionary<string, int>();
        for(int c = 0; c < 3; c++) {
            Singleton<DataSingleton>.Instance.progresoPlanetas.Add("planet" + (c+1).ToString(), data.progresoPlanetas[c]);
        }
    }
}

/// <summary>
/// Resolves only the full name of DataOffline. Any other type name read from a save file makes
/// Deserialize fail with a SerializationException.
/// </summary>
sealed class DataOfflineBinder : SerializationBinder {
    public override Type BindToType(string assemblyName, string typeName) {
        if (typeName == typeof(DataOffline).FullName) {
            return typeof(DataOffline);
        }
        throw new SerializationException("Unexpected type in save file: " + typeName);
    }
}

/// <summary>
/// Holds one serialized save. Because tieneExplorador defaults to 1, a new record grants the
/// explorer while the other three flags start at 0.
/// </summary>
[Serializable]
public class DataOffline {
    public string usuario;
    public string nombre;
    public string apellido;
    public int tieneExplorador = 1;
    public int tieneLaserbot;
    public int tieneDrone;
    public int tienePerrobot;
    public float posX;
    public float posY;
    public float posZ;
    public float rotX;
    public float rotY;
    public float rotZ;
    public int planet;

    /// <summary>
    /// These lengths match the loop bounds in saveToData: 40 scenario slots, 10 quests, 3
    /// cinematics and 3 planets.
    /// </summary>
    public int[] progresoEscenarios = new int[40];
    public int[] progresoMisiones = new int[10];
    public int[] progresoCinematicas = new int[3];
    public int[] progresoPlanetas = new int[3];

    public DataOffline () {
        for(int c = 0; c < 40; c++) {
            progresoEscenarios[c] = 0;
        }
        for(int c = 0; c < 10; c++) {
            progresoMisiones[c] = 0;
        }
        for(int c = 0; c < 3; c++) {
            progresoCinematicas[c] = 0;
        }
        for(int c = 0; c < 3; c++) {
            progresoPlanetas[c] = 0;
        }
    }
}
