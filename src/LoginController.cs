/*
 * Sends the typed email and password as a form POST and reads the JSON reply. On success it
 * fetches the user's profile with the returned bearer token, then loads the Menu scene.
 * enviarLogin checks that both fields are filled and starts the login coroutine. The coroutine
 * dims and disables the button, sends the two requests in order, fills DataSingleton, and reports
 * each outcome through panelError's text and its Animator triggers. Update makes Tab switch focus
 * between the inputs and Return call enviarLogin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SimpleJSON.JSON;
using UnityEngine.SceneManagement;

public class LoginController : MonoBehaviour
{
    public GameObject usernameInput;
    public GameObject contraseñaInput;
    public GameObject botonLogin;
    public GameObject panelError;
    /// <summary>
    /// Read only at the start of login: when true, it sends "ocultar" so a panel left showing by an
    /// earlier failure is hidden before the new request.
    /// </summary>
    bool huboError;

    public void enviarLogin()
    {
        // Both fields must be non-empty, though text made only of spaces passes this check.
        // Otherwise no request is sent and the "complete your data" message is shown.
        if (usernameInput.GetComponent<InputField>().text != string.Empty && contraseñaInput.GetComponent<InputField>().text != string.Empty)
        {
            StartCoroutine(login(usernameInput.GetComponent<InputField>().text, contraseñaInput.GetComponent<InputField>().text));
        }
        else
        {
            panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_COMPLETE");
            panelError.GetComponent<Animator>().SetTrigger("mostrar");
        }
    }

    /// <summary>
    /// Runs as a coroutine across up to two network waits. The button is greyed out at the start
    /// and restored at the end on every path, success included.
    /// </summary>
    public IEnumerator login(string usuario, string contraseña)
    {
        // Disabling only the Button component blocks clicks. Dropping the image and label alpha to
        // 0.2 shows that state to the player.
        botonLogin.GetComponent<Button>().enabled = false;
        Color color = botonLogin.GetComponent<Image>().color;
        color.a = 0.2f;
        botonLogin.GetComponent<Image>().color = color;
        color = botonLogin.transform.Find("Text").GetComponent<Text>().color;
        color.a = 0.2f;
        botonLogin.transform.Find("Text").GetComponent<Text>().color = color;

        if (huboError) panelError.GetComponent<Animator>().SetTrigger("ocultar");

        // Credentials are sent as form fields named email and password. Giving WWW a WWWForm makes
        // it send a POST to the login endpoint.
        WWWForm form = new WWWForm();
        form.AddField("email", usuario);
        form.AddField("password", contraseña);

        WWW www = new WWW(EndpointsSingleton.Instance.login(), form);
        // Yielding the WWW suspends the coroutine until the request finishes. An empty body is
        // then treated as the server not responding, in the outer else branch.
        yield return www;

        if (www.text != string.Empty)
        {
            var response = Parse(www.text);
            // response_status chooses the path. "error" shows a message picked by
            // error_description, "success" goes on to the profile request, and any other value
            // shows the generic error.
            switch (response["response_status"].Value)
            {
                case "error":
                    huboError = true;
                    switch (response["error_description"].Value)
                    {
                        case "invalid_credentials":
                            panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_INCORRECTO");
                            panelError.GetComponent<Animator>().SetTrigger("mostrar");
                            break;
                        default:
                            panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_ERROR");
                            panelError.GetComponent<Animator>().SetTrigger("mostrar");
                            break;
                    }
                    break;
                case "success":
                    huboError = false;

				    // The token is stored right away because the next request needs it in its
				    // Authorization header.
				    DataSingleton.Instance.bearer = response["bearer"].Value;

                    DataSingleton.Instance.usuario = usuario;
                    DataSingleton.Instance.contraseña = contraseña;

                    // The error panel is reused as a status banner while the profile is being
                    // fetched.
                    panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_ENTRANDO");
                    panelError.GetComponent<Animator>().SetTrigger("mostrar");

                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    headers.Add("Authorization", "Bearer " + DataSingleton.Instance.bearer);

                    // Passing null as the body together with headers makes this a GET that carries
                    // "Authorization: Bearer <token>".
                    www = new WWW(EndpointsSingleton.Instance.getUser(), null, headers);
                    yield return www;

                    if (www.text != string.Empty)
                    {
                        response = Parse(www.text);
                        switch (response["response_status"].Value)
                        {
                            case "success":
                                var data = response["user"].AsObject;
                                // The bearer is replaced with the value from the profile reply, so
                                // code that runs later uses the token returned by getUser.
                                DataSingleton.Instance.bearer = response["bearer"].Value;
                                DataSingleton.Instance.id = data["id"].AsInt;
                                DataSingleton.Instance.nombre = data["name"].Value;
                                DataSingleton.Instance.apellido = data["surname"].Value;
                                DataSingleton.Instance.dia = data["day"].AsInt;
                                DataSingleton.Instance.mes = data["month"].AsInt;
                                DataSingleton.Instance.año = data["year"].AsInt;
                                DataSingleton.Instance.institucion = data["institution"].Value;
                                // Ownership flags arrive as integers; only a positive value counts
                                // as owned, so 0 or a negative value means not owned.
                                DataSingleton.Instance.tieneExplorador = data["has_explorador"].AsInt > 0;
                                DataSingleton.Instance.tieneLaserbot = data["has_laserbot"].AsInt > 0;
                                DataSingleton.Instance.tieneDrone = data["has_drone"].AsInt > 0;
                                DataSingleton.Instance.tienePerrobot = data["has_perrobot"].AsInt > 0;
                                // New dictionaries on each success keep the Add calls below from
                                // throwing on keys left over from an earlier login.
                                DataSingleton.Instance.progresoEscenarios = new Dictionary<string, int>();
                                DataSingleton.Instance.progresoMisiones = new Dictionary<string, int>();
                                DataSingleton.Instance.progresoCinematicas = new Dictionary<string, int>();
                                DataSingleton.Instance.progresoPlanetas = new Dictionary<string, int>();

                                // Four entries per scenario, with suffixes e, l, d and p, give 40
                                // keys from scenario1e to scenario10p. Each is copied from the
                                // reply field of the same name.
                                for (int i = 1; i <= 10; i++)
                                {
                                    DataSingleton.Instance.progresoEscenarios.Add("scenario" + i + "e", data["scenario" + i + "e"].AsInt);
                                    DataSingleton.Instance.progresoEscenarios.Add("scenario" + i + "l", data["scenario" + i + "l"].AsInt);
                                    DataSingleton.Instance.progresoEscenarios.Add("scenario" + i + "d", data["scenario" + i + "d"].AsInt);
                                    DataSingleton.Instance.progresoEscenarios.Add("scenario" + i + "p", data["scenario" + i + "p"].AsInt);
                                }
                                // Ten quest entries, quest1 through quest10, followed by three
                                // cinematic entries.
                                for (int i = 1; i <= 10; i++)
                                {
                                    DataSingleton.Instance.progresoMisiones.Add("quest" + i, data["quest" + i].AsInt);
                                }
                                for(int i = 1; i <= 3; i++)
                                {
                                    DataSingleton.Instance.progresoCinematicas.Add("cinematic" + i, data["cinematic" + i].AsInt);
                                }

								// Position and rotation are read as floats, along with the current
								// planet index; planet1 to planet3 progress follows.
								DataSingleton.Instance.posX = data["posX"].AsFloat;
								DataSingleton.Instance.posY = data["posY"].AsFloat;
								DataSingleton.Instance.posZ = data["posZ"].AsFloat;
								DataSingleton.Instance.rotX = data["rotX"].AsFloat;
								DataSingleton.Instance.rotY = data["rotY"].AsFloat;
								DataSingleton.Instance.rotZ = data["rotZ"].AsFloat;
								DataSingleton.Instance.planet = data["planet"].AsInt;
								for (int i = 1; i <= 3; i++)
								{
									DataSingleton.Instance.progresoPlanetas.Add("planet" + i, data["planet" + i].AsInt);
								}

								// LoadScene does not stop this coroutine. Execution continues past
								// the switch and restores the button before the scene changes.
								SceneManager.LoadScene("Menu");
                                break;
                            default:
                                panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_ERROR");
                                panelError.GetComponent<Animator>().SetTrigger("mostrar");
                                break;
                        }
                    }
                    else
                    {
                        huboError = true;
                        panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_SIN_RESPUESTA");
                        panelError.GetComponent<Animator>().SetTrigger("mostrar");
                    }
                    break;
                default:
                    huboError = true;
                    panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_ERROR");
                    panelError.GetComponent<Animator>().SetTrigger("mostrar");
                    break;
            }
        }
        else
        {
            // An empty login reply is reported as the server not responding.
            huboError = true;
            panelError.transform.Find("Text").GetComponent<Text>().text = I18n.Instance.getString("MENU_LOGIN_ERROR_SIN_RESPUESTA");
            panelError.GetComponent<Animator>().SetTrigger("mostrar");
        }

        // Restores full alpha on both the button image and its label, undoing the dimming done at
        // the start.
        botonLogin.GetComponent<Button>().enabled = true;
        color = botonLogin.GetComponent<Image>().color;
        color.a = 1;
        botonLogin.GetComponent<Image>().color = color;
        color = botonLogin.transform.Find("Text").GetComponent<Text>().color;
        color.a = 1;
        botonLogin.transform.Find("Text").GetComponent<Text>().color = color;
	}

    /// <summary>
    /// Focuses the email field when the scene starts so the player can type immediately.
    /// </summary>
    void Start()
    {
        usernameInput.GetComponent<InputField>().Select();
        usernameInput.GetComponent<InputField>().ActivateInputField();
    }

    void Update()
    {
        // Tab moves from email to password. From any other focus, including the password field, it
        // goes back to email.
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            if (usernameInput.GetComponent<InputField>().isFocused)
            {
                contraseñaInput.GetComponent<InputField>().Select();
                contraseñaInput.GetComponent<InputField>().ActivateInputField();
            }
            else
            {
                usernameInput.GetComponent<InputField>().Select();
                usernameInput.GetComponent<InputField>().ActivateInputField();
            }
        }

        // Return submits from anywhere in the scene and goes through the same empty-field check as
        // the button.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            enviarLogin();
        }
    }
}
