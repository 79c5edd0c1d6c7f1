/*
 * Records whether the player picked online or offline play in the shared modoOffline flag, then
 * opens the matching Login or MenuOffline scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectorModo : MonoBehaviour
{
    public SelectorModo () {}

    public void seleccionarOnline() {
        Singleton<DataSingleton>.Instance.modoOffline = false;
        SceneManager.LoadScene("Login");
    }

    public void seleccionarOffline() {
        Singleton<DataSingleton>.Instance.modoOffline = true;
        SceneManager.LoadScene("MenuOffline");
    }
}
