/*
 * Stores the chosen language through I18n, then opens the mode selection scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectorIdioma : MonoBehaviour
{
    public SelectorIdioma () {}

    public void seleccionar(string idioma) {
        Singleton<I18n>.Instance.setIdioma(idioma);
        SceneManager.LoadScene("SeleccionModo");
    }
}
