/*
 * Represents one listed offline save. seleccionar copies its record into DataSingleton through
 * saveToData, then picks a scene with the same planet and cinematic rules as MenuPrincipal's story
 * mode. The data field has to be set before seleccionar runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PartidaOfflineListado : MonoBehaviour
{
    public DataOffline data;
    public PartidaOfflineListado () {}

    public void seleccionar() {
        Singleton<LocalSave>.Instance.saveToData(data);
        // The routing reads DataSingleton after saveToData, so it uses the selected record's
        // planet and cinematic progress.
        switch(Singleton<DataSingleton>.Instance.planet) {
            case 0:
            case 1:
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
}
