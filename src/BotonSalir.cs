/*
 * Button handler that loads the configured scene, or the offline scene when offline mode is on and
 * one is set; with no scene set, it quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonSalir : MonoBehaviour
{
    public string escena = string.Empty;
    public string escenaOffline = string.Empty;

    public void salir()
    {
        if(escena != string.Empty) {
            if(escenaOffline != string.Empty && Singleton<DataSingleton>.Instance.modoOffline)
            {
                SceneManager.LoadScene(escenaOffline);
                return;
            }

            SceneManager.LoadScene(escena);
            return;
        }

        Application.Quit();
    }
}
