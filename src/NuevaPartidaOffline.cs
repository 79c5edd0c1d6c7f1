/*
 * Runs the new offline game form. The start button is usable only while all three input fields are
 * non-empty. Pressing it resets DataSingleton, stores the entered identity, saves to disk and
 * opens the intro cinematic.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NuevaPartidaOffline : MonoBehaviour
{
    public GameObject    emailInput,
                nombreInput,
                apellidoInput,
                botonComenzar;

    void Start () {
        chequearValido();
        // This registration lets the GUARDAR_LOCAL event raised in comenzar reach LocalSave's save
        // handler.
        Singleton<LocalSave>.Instance.StartListening();
    }

    public void comenzar() {
        // Progress is reset to a blank record first because saveToData also overwrites usuario,
        // nombre and apellido; doing it afterwards would erase the typed values.
        Singleton<LocalSave>.Instance.saveToData(new DataOffline());

        Singleton<DataSingleton>.Instance.usuario = emailInput.GetComponent<InputField>().text;
        Singleton<DataSingleton>.Instance.nombre = nombreInput.GetComponent<InputField>().text;
        Singleton<DataSingleton>.Instance.apellido = apellidoInput.GetComponent<InputField>().text;

        // The save file takes its name from the email text assigned above.
        Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
        SceneManager.LoadScene("CinematicaIntroduccion1");
    }

    public void chequearValido() {
        if(emailInput.GetComponent<InputField>().text != string.Empty && nombreInput.GetComponent<InputField>().text != string.Empty && apellidoInput.GetComponent<InputField>().text != string.Empty) {
            habilitarBoton();
        }
        else {
            deshabilitarBoton();
        }
    }

    void deshabilitarBoton() {
        // Disabling the Button component is what stops clicks; setting alpha to 0.2 on the image
        // and its child Text only dims its look.
        botonComenzar.GetComponent<Button>().enabled = false;
        Color c = botonComenzar.GetComponent<Image>().color;
        c.a = 0.2f;
        botonComenzar.GetComponent<Image>().color = c;
        c = botonComenzar.transform.Find("Text").GetComponent<Text>().color;
        c.a = 0.2f;
        botonComenzar.transform.Find("Text").GetComponent<Text>().color = c;
    }

    void habilitarBoton() {
        botonComenzar.GetComponent<Button>().enabled = true;
        Color c = botonComenzar.GetComponent<Image>().color;
        c.a = 1f;
        botonComenzar.GetComponent<Image>().color = c;
        c = botonComenzar.transform.Find("Text").GetComponent<Text>().color;
        c.a = 1f;
        botonComenzar.transform.Find("Text").GetComponent<Text>().color = c;
    }
}
