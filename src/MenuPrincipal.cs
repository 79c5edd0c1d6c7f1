/*
 * Handles the main menu buttons: it frees the mouse cursor on start and loads scenes based on
 * DataSingleton state. Story mode opens the current planet's scene, or that planet's opening
 * cinematic while its cinematic progress is still 0. Custom scenarios open an offline or online
 * scene depending on the modoOffline flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuPrincipal : MonoBehaviour {
    void Start() {
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }

    public void modoHistoria() {
        // Planet 0, which a fresh record holds, is treated as planet 1; any value outside 0 to 3
        // loads no scene.
        switch(Singleton<DataSingleton>.Instance.planet) {
            case 0:
            case 1:
                // The indexer throws KeyNotFoundException if saveToData has not filled this key.
                if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic1"] > 0) {
                    SceneManager.LoadScene("Planeta1");
                }
                else {
                    SceneManager.LoadScene("CinematicaIntroduccion1");
                }
                break;
            case 2:
                if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic2"] > 0) {
                    SceneManager.LoadScene("Planeta2");
                }
                else {
                    SceneManager.LoadScene("CinematicaSegundoPlaneta1");
                }break;
            case 3:
                if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic3"] > 0) {
                    SceneManager.LoadScene("Planeta3");
                }
                else {
                    SceneManager.LoadScene("CinematicaTercerPlaneta1");
                }break;
        }
    }

    public void escenariosPersonalizados() {
        if(Singleton<DataSingleton>.Instance.modoOffline) {
            SceneManager.LoadScene("EscenariosPersonalizadosOffline");
        }
        else {
            SceneManager.LoadScene("EscenariosPersonalizados");
        }
    }

    public void sobreAstroCodigo() {
        SceneManager.LoadScene("SobreAC");
    }

    public void nuevaPartidaOffline() {
        SceneManager.LoadScene("NuevaPartidaOffline");
    }

    public void cargarPartidaOffline() {
        SceneManager.LoadScene("CargarPartidaOffline");
    }
}
