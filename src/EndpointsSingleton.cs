/*
 * Builds the server endpoint URLs from one base string and runs two request coroutines: one loads
 * the player's progress in a custom scenario into DataSingleton and sets a badge panel from it,
 * and the other saves either campaign or custom-scenario progress. Each request sends the bearer
 * token kept in DataSingleton, and each successful response replaces that token, so later requests
 * carry the newest one. When the server answers token_blacklisted or token_expired, a coroutine
 * logs in again with the stored email and password, stores the new token and resends the same form
 * body once. Failures and empty replies are shown through the Notificaciones component of the
 * GameObject passed in, using I18n texts. Both coroutines yield WWW requests, so they have to be
 * run with StartCoroutine.
 */
using SimpleJSON;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared holder of the endpoint builders and the two coroutines; other code reaches it through
/// Instance, as the relogin steps below also do.
/// </summary>
public class EndpointsSingleton : Singleton<EndpointsSingleton> 
{
    /// <summary>
    /// The base ends with a slash, so each endpoint method appends only its path. The variable
    /// GAME_SERVER_URL, when set, takes its place and must end with a slash too.
    /// </summary>
    private string URL = System.Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "https://api.game-server.example/api/";

    /// <summary>
    /// Protected so that no code outside the class hierarchy can create instances with new; the one
    /// shared object is reached through Instance.
    /// </summary>
    protected EndpointsSingleton () {}

    /// <summary>
    /// Each builder only joins the base with a fixed path and makes no request; for example ping()
    /// returns the base followed by ping.
    /// </summary>
    public string ping()
    {
        return this.URL + "ping";
    }

    /// <summary>
    /// Both relogin steps post email and password to this URL, with no Authorization header.
    /// </summary>
    public string login()
    {
        return this.URL + "authenticate";
    }

    public string getUser()
    {
        return this.URL + "user";
    }

    /// <summary>
    /// Chosen by guardarProgreso when no custom scenario is selected.
    /// </summary>
    public string updateProgress()
    {
        return this.URL + "progress";
    }

    /// <summary>
    /// Chosen by guardarProgreso when the selected scenario has esEscenarioCustom set to true.
    /// </summary>
    public string updateProgressCustom()
    {
        return this.URL + "progressCustom";
    }

    /// <summary>
    /// getProgresoCustom posts here for the first request and again for its single retry.
    /// </summary>
    public string customProgress()
    {
        return this.URL + "get_progress_custom";
    }

    public string getCustomScenarios()
    {
        return this.URL + "customScenarios";
    }
    #region Methods

    //GET PROGRESO CUSTOM
    public IEnumerator getProgresoCustom(GameObject notificaciones, GameObject insigniaConseguidaPanel)
    {
        // Filled from exactly one response, either the first success branch or the retry branch,
        // because the retry only runs after an error status; Max therefore always sees four
        // values.
        List<int> progresos = new List<int>();
        // creamos el form en POST
        WWWForm form = new WWWForm();
        // The token is read now, so the header carries whatever bearer DataSingleton holds when
        // the coroutine starts.
        var headers = new Dictionary<string, string>();
        headers.Add("Authorization", "Bearer " + DataSingleton.Instance.bearer);
        form.AddField("user_id", DataSingleton.Instance.id);
        form.AddField("custom_scenario_id", EscenariosSingleton.Instance.idEscenarioCustom);
        // The encoded body is kept so that the retry after a relogin posts the same user_id and
        // custom_scenario_id bytes, even if EscenariosSingleton changes in between.
        byte[] rawData = form.data;
        // Passing post data makes WWW send a POST; the headers add the bearer token.
        WWW www = new WWW(this.customProgress(), rawData, headers);
        // Suspends the coroutine until the request finishes, so nothing below runs before the
        // reply is in.
        yield return www;
        // An empty body counts as the server not answering and leads to the
        // NOTIFICACION_SERVIDOR_NO_RESPONDE message at the end.
        if (www.text != string.Empty)
        {
            JSONNode response = JSON.Parse(www.text);
            // Only success and error are handled; any other status ends the coroutine without
            // touching the panel or notifying.
            switch (response["response_status"].Value)
            {
                case "success":
                    // carga el bearer nuevo
                    DataSingleton.Instance.bearer = response["bearer"].Value;

                    // carga los datos del jugador
                    JSONClass progressCustom = response["progress_custom_scenario"].AsObject;
                    // The values are stored in DataSingleton, where guardarProgreso reads them to
                    // send back as the e, l, d and p fields.
                    DataSingleton.Instance.progresoEscenarioCustomE = progressCustom["e"].AsInt;
                    DataSingleton.Instance.progresoEscenarioCustomL = progressCustom["l"].AsInt;
                    DataSingleton.Instance.progresoEscenarioCustomD = progressCustom["d"].AsInt;
                    DataSingleton.Instance.progresoEscenarioCustomP = progressCustom["p"].AsInt;
                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomE);
                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomL);
                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomD);
                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomP);
                    
                    // The badge level is the highest of the four values; for example e=2, l=0,
                    // d=3, p=1 gives 3, so the child named 3 is shown and the name text becomes
                    // the avanzado one.
                    int progreso = progresos.Max();

                    // A maximum of 0 or less leaves the panel as it was.
                    if(progreso > 0)
                    {
                        // Badge needs a child named after each level from 1 to 5, because Find
                        // returns null for a missing name. The "0" badge is hidden first, as on the
                        // retry.
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("0").gameObject.SetActive(false);
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find(progreso.ToString()).gameObject.SetActive(true);

                        // Each level from 1 to 5 has its own badge name; any other value keeps the
                        // current text.
                        switch(progreso)
                        {
                            case 5:
                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador legendario";
                                break;

                            case 4:
                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador intergaláctico";
                                break;

                            case 3:
                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador avanzado";
                                break;

                            case 2:
                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador intermedio";
                                break;

                            case 1:
                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador principiante";
                                break;
                        }
                    }

                    break;

                case "error":
                    // Only the two token errors lead to a relogin; any other description shows the
                    // generic progress error.
                    switch (response["error_description"].Value)
                    {
                        case "token_blacklisted":
                        case "token_expired":
                            // relogin
                            WWWForm formLogin = new WWWForm();
                            // The login uses the email and password kept in DataSingleton, not the
                            // token.
                            formLogin.AddField("email", DataSingleton.Instance.usuario);
                            formLogin.AddField("password", DataSingleton.Instance.contraseña);
                            WWW wwwLogin = new WWW(EndpointsSingleton.Instance.login(), formLogin);
                            yield return wwwLogin;
                            // An empty login reply counts as the server not answering.
                            if (wwwLogin.text != string.Empty)
                            {
                                JSONNode responseLogin = JSON.Parse(wwwLogin.text);
                                switch (responseLogin["response_status"].Value)
                                {
                                    // The new token has to be stored before the retry headers are
                                    // built, because they read it from DataSingleton.
                                    case "success":
                                        // si pudo loguearse bien
                                        DataSingleton.Instance.bearer = responseLogin["bearer"].Value;
                                        // y vuelve a intentar la consulta del progreso
                                        var headersReintento = new Dictionary<string, string>();
                                        headersReintento.Add("Authorization", "Bearer " + DataSingleton.Instance.bearer);
                                        // Resends the stored body with only the header changed;
                                        // this is the one retry, and no second relogin follows it.
                                        WWW wwwReintento = new WWW(this.customProgress(), rawData, headersReintento);
                                        yield return wwwReintento;

                                        // An empty retry reply is reported as the server not
                                        // answering.
                                        if (wwwReintento.text != string.Empty)
                                        {
                                            JSONNode responseReintento = JSON.Parse(wwwReintento.text);
                                            switch (responseReintento["response_status"].Value)
                                            {
                                                case "success":
                                                    // actualizo el bearer
                                                    DataSingleton.Instance.bearer = responseReintento["bearer"].Value;

                                                    // carga los datos del jugador
                                                    JSONClass progressCustomReintento = responseReintento["progress_custom_scenario"].AsObject;
                                                    DataSingleton.Instance.progresoEscenarioCustomE = progressCustomReintento["e"].AsInt;
                                                    DataSingleton.Instance.progresoEscenarioCustomL = progressCustomReintento["l"].AsInt;
                                                    DataSingleton.Instance.progresoEscenarioCustomD = progressCustomReintento["d"].AsInt;
                                                    DataSingleton.Instance.progresoEscenarioCustomP = progressCustomReintento["p"].AsInt;
                                                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomE);
                                                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomL);
                                                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomD);
                                                    progresos.Add(DataSingleton.Instance.progresoEscenarioCustomP);

                                                    // Same Max rule as the first attempt, applied to the
                                                    // four values just added.
                                                    progreso = progresos.Max();

                                                    // Repeats the badge update of the first attempt, so
                                                    // any change to the levels, child names or texts has
                                                    // to be made in both places.
                                                    if(progreso > 0)
                                                    {
                                                        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("0").gameObject.SetActive(false);
                                                        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find(progreso.ToString()).gameObject.SetActive(true);

                                                        switch(progreso)
                                                        {
                                                            case 5:
                                                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador legendario";
                                                                break;

                                                            case 4:
                                                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador intergaláctico";
                                                                break;

                                                            case 3:
                                                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador avanzado";
                                                                break;

                                                            case 2:
                                                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador intermedio";
                                                                break;

                                                            case 1:
                                                                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = "Insignia de programador principiante";
                                                                break;
                                                        }
                                                    }

                                                    break;

                                                // Any status other than success lands here,
                                                // including a second token error, and shows the
                                                // progress error.
                                                default:
                                                    notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_OBTENER_PROGRESO"));
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
                                        }

                                        break;

                                    default:
                                        // The login answered without success, so no retry is made
                                        // and the old token stays in DataSingleton.
                                        notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_OBTENER_PROGRESO"));
                                        break;
                                }
                            }
                            else
                            {
                                // The login request got an empty reply.
                                notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
                            }
                        break;

                        default:
                            // Error descriptions other than the two token errors end here.
                            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_OBTENER_PROGRESO"));
                            break;
                    }

                    break;
            }
        }
        else
        {
            // The first request got an empty reply.
            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
        }
    }

    //GUARDAR PROGRESO
    public IEnumerator guardarProgreso(GameObject notificaciones)
    {
        // creamos el form en POST
        WWWForm form = new WWWForm();
        // As in getProgresoCustom, the header is fixed here with the token held when the coroutine
        // starts; user_id is sent with both kinds of save.
        var headers = new Dictionary<string, string>();
        headers.Add("Authorization", "Bearer " + DataSingleton.Instance.bearer);
        form.AddField("user_id", DataSingleton.Instance.id);

        // Set in exactly one branch below and reused unchanged by the retry, so a retry always
        // goes to the same endpoint as the first request.
        string endpoint;

        // The null check comes first so the indexer is never read on a missing selection; with no
        // selected scenario, or one whose esEscenarioCustom is false, the campaign save runs.
        if(EscenariosSingleton.Instance.jsonEscenarioSeleccionado == null || ! EscenariosSingleton.Instance.jsonEscenarioSeleccionado["esEscenarioCustom"].AsBool)
        {
            endpoint = this.updateProgress();

            // Flags are sent as the strings 1 and 0; for example tieneDrone false gives
            // has_drone=0.
            form.AddField("has_explorador", DataSingleton.Instance.tieneExplorador ? "1" : "0");
            form.AddField("has_laserbot", DataSingleton.Instance.tieneLaserbot ? "1" : "0");
            form.AddField("has_drone", DataSingleton.Instance.tieneDrone ? "1" : "0");
            // Same 1 or 0 encoding as the ternaries above.
            if(DataSingleton.Instance.tienePerrobot)
            {
                form.AddField("has_perrobot", "1");
            }
            else
            {
                form.AddField("has_perrobot", "0");
            }
            // Each entry becomes a form field named after its key, so the field names depend
            // entirely on the keys stored in these dictionaries.
            foreach(KeyValuePair<string, int> progresoEscenario in DataSingleton.Instance.progresoEscenarios)
            {
                form.AddField(progresoEscenario.Key, progresoEscenario.Value);
            }
            // Mission states go under their stored keys; for example key quest3 with value 2 sends
            // quest3=2, the TOMADA_CON_OBJETIVOS state of MisionesSingleton.ProgresoMision.
            foreach(KeyValuePair<string, int> progresoMision in DataSingleton.Instance.progresoMisiones)
            {
                form.AddField(progresoMision.Key, progresoMision.Value);
            }
            foreach(KeyValuePair<string, int> progresoCinematica in DataSingleton.Instance.progresoCinematicas)
            {
                form.AddField(progresoCinematica.Key, progresoCinematica.Value);
            }

            // Position and rotation are sent as the text their ToString produces.
            form.AddField("posX", DataSingleton.Instance.posX.ToString());
            form.AddField("posY", DataSingleton.Instance.posY.ToString());
            form.AddField("posZ", DataSingleton.Instance.posZ.ToString());
            form.AddField("rotX", DataSingleton.Instance.rotX.ToString());
            form.AddField("rotY", DataSingleton.Instance.rotY.ToString());
            form.AddField("rotZ", DataSingleton.Instance.rotZ.ToString());
            form.AddField("planet", DataSingleton.Instance.planet);

            // Planet progress entries are added last, after the planet name.
            foreach(KeyValuePair<string, int> progresoPlaneta in DataSingleton.Instance.progresoPlanetas)
            {
                form.AddField(progresoPlaneta.Key, progresoPlaneta.Value);
            }
        }
        else
        {
            // The custom save sends only the scenario id and the four values held in
            // DataSingleton, none of the campaign fields.
            endpoint = this.updateProgressCustom();

            form.AddField("custom_scenario_id", EscenariosSingleton.Instance.idEscenarioCustom);
            form.AddField("e", DataSingleton.Instance.progresoEscenarioCustomE);
            form.AddField("l", DataSingleton.Instance.progresoEscenarioCustomL);
            form.AddField("d", DataSingleton.Instance.progresoEscenarioCustomD);
            form.AddField("p", DataSingleton.Instance.progresoEscenarioCustomP);
        }

        // The body is encoded once, after the branch, and the same bytes are resent on retry.
        byte[] rawData = form.data;
        WWW www = new WWW(endpoint, rawData, headers);
        yield return www;
        if (www.text != string.Empty)
        {
            JSONNode response = JSON.Parse(www.text);
            // Any status other than success or error ends without a notification.
            switch (response["response_status"].Value)
            {
                // The new token is stored before notifying, so the next request uses it.
                case "success":
                    // si pudo guardar bien, carga el bearer nuevo
                    DataSingleton.Instance.bearer = response["bearer"].Value;
                    notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_JUEGO_GUARDADO"));
                    break;

                case "error":

                    // Only the two token errors lead to a relogin; other errors show the save
                    // error.
                    switch (response["error_description"].Value)
                    {
                        case "token_blacklisted":
                        case "token_expired":
                            // relogin
                            WWWForm formLogin = new WWWForm();
                            formLogin.AddField("email", DataSingleton.Instance.usuario);
                            formLogin.AddField("password", DataSingleton.Instance.contraseña);
                            // Same relogin as in getProgresoCustom, posted without an
                            // Authorization header.
                            WWW wwwLogin = new WWW(EndpointsSingleton.Instance.login(), formLogin);
                            yield return wwwLogin;
                            if (wwwLogin.text != string.Empty)
                            {
                                JSONNode responseLogin = JSON.Parse(wwwLogin.text);
                                switch (responseLogin["response_status"].Value)
                                {
                                    // The new token goes into DataSingleton before the retry
                                    // headers read it.
                                    case "success":
                                        // si pudo loguearse bien
                                        DataSingleton.Instance.bearer = responseLogin["bearer"].Value;
                                        // y vuelve a intentar el envio del score
                                        var headersReintento = new Dictionary<string, string>();
                                        headersReintento.Add("Authorization", "Bearer " + DataSingleton.Instance.bearer);
                                        // Same endpoint and body as the first attempt; only the
                                        // header is new.
                                        WWW wwwReintento = new WWW(endpoint, rawData, headersReintento);
                                        yield return wwwReintento;

                                        if (wwwReintento.text != string.Empty)
                                        {
                                            JSONNode responseReintento = JSON.Parse(wwwReintento.text);
                                            switch (responseReintento["response_status"].Value)
                                            {
                                                case "success":
                                                    // si pudo guardar bien, carga el bearer nuevo
                                                    DataSingleton.Instance.bearer = responseReintento["bearer"].Value;
                                                    notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_JUEGO_GUARDADO"));
                                                    break;

                                                // A second token error also lands here; no further
                                                // relogin is tried.
                                                default:
                                                    notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_GUARDAR"));
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // The retry got an empty reply.
                                            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
                                        }

                                        break;

                                    default:
                                        // The login answered without success, so the save is not
                                        // retried and the previous token stays stored.
                                        notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_GUARDAR"));
                                        break;
                                }
                            }
                            else
                            {
                                // The login request got an empty reply.
                                notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
                            }
                        break;

                        default:
                            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_ERROR_GUARDAR"));
                            break;
                    }

                    break;
            }
        }
        else
        {
            // The first save request got an empty reply.
            notificaciones.GetComponent<Notificaciones>().notificar(I18n.Instance.getString("NOTIFICACION_SERVIDOR_NO_RESPONDE"));
        }
    }

    #endregion    
}
