/*
 * Fetches the user's custom scenarios from the server with the stored bearer token and fills the
 * list with one prefab item per scenario, showing a loading indicator meanwhile. An expired or
 * blacklisted token triggers one login with the stored credentials and a single retry of the
 * fetch. Each successful response carries a bearer that replaces the stored one. filtrar then
 * hides or shows the built items by name.
 */
using SimpleJSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EscenariosPersonalizadosHelper : MonoBehaviour
{
    public GameObject prefabItemListado;
    public GameObject listado;
    public GameObject notificaciones;
    public GameObject input;
    public GameObject scrollbar;
    public GameObject cargando;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(cargarEscenariosPersonalizados());
    }

    /// <summary>
    /// Coroutine started from Start; it does not clear listado first, so items are appended to
    /// whatever the list already holds.
    /// </summary>
    IEnumerator cargarEscenariosPersonalizados()
    {
        cargando.SetActive(true);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Authorization", "Bearer " + Singleton<DataSingleton>.Instance.bearer);
        // The token comes from the shared DataSingleton and goes in a Bearer Authorization header;
        // passing null post data keeps this a GET request.
        WWW www = new WWW(Singleton<EndpointsSingleton>.Instance.getCustomScenarios(), null, headers);
        yield return www;
        // An empty body is treated as no response, whatever the HTTP error, and shows the
        // no-response notice.
        if (www.text != string.Empty)
        {
            JSONNode response = JSON.Parse(www.text);

            // Only the success and error statuses are handled; any other status adds no items and
            // shows no notice.
            switch (response["response_status"].Value) {
                case "success":
                    // Each successful response returns a fresh bearer, which replaces the stored
                    // one for later requests.
                    Singleton<DataSingleton>.Instance.bearer = response["bearer"].Value;
                    JSONArray escenarios = response["scenarios"].AsArray;

                    foreach (JSONNode escenario in escenarios) {
                        // Each scenario's json field holds its definition as a string, so it is
                        // parsed a second time; its nombre fills the item's Nombre label.
                        JSONNode jsonEscenario = JSON.Parse((string)escenario["json"]);
                        GameObject o = Instantiate(prefabItemListado);
                        o.transform.Find("Nombre").GetComponent<Text>().text = jsonEscenario["nombre"].Value;
                        // The item's EscenarioListado receives the parsed definition and the
                        // server id.
                        o.GetComponent<EscenarioListado>().json = jsonEscenario;
                        o.GetComponent<EscenarioListado>().id = escenario["id"].AsInt;
                        o.transform.SetParent(listado.transform);

                        // Setteo insignia seteada
                        int higherRank = Mathf.Max(escenario["e"].AsInt, escenario["l"].AsInt, escenario["d"].AsInt, escenario["p"].AsInt);
                        // The badge shows the highest of the e, l, d and p values: for 0, 2, 3 and
                        // 1 the maximum is 3, so the Insignia child named 3 is activated; when all
                        // are 0 or less, no badge is shown.
                        if(higherRank > 0)
                            o.transform.Find("Insignia").Find(higherRank.ToString()).gameObject.SetActive(true);
                    }

                    // Set only after all items are added, so the list opens at the scrollbar's
                    // value-1 end.
                    scrollbar.GetComponent<Scrollbar>().value = 1;

                    break;
                case "error":
                    string reason = response["error_description"].Value;
                    switch (reason)
                    {
                        // Both token cases share one recovery: log in again with the stored email
                        // and password, then repeat the fetch once.
                        case "token_blacklisted":
                        case "token_expired":
                            WWWForm formLogin = new WWWForm();
                            formLogin.AddField("email", Singleton<DataSingleton>.Instance.usuario);
                            formLogin.AddField("password", Singleton<DataSingleton>.Instance.contraseña);
                            WWW wwwLogin = new WWW(Singleton<EndpointsSingleton>.Instance.login(), formLogin);
                            yield return wwwLogin;
                            // As with the first request, an empty login body means no response.
                            if (wwwLogin.text != string.Empty)
                            {
                                JSONNode responseLogin = JSON.Parse(wwwLogin.text);
                                switch (responseLogin["response_status"].Value)
                                {
                                    case "success":
                                        // The login bearer is stored first because the retry
                                        // header is built from DataSingleton.
                                        Singleton<DataSingleton>.Instance.bearer = responseLogin["bearer"].Value;

                                        Dictionary<string, string> headersReintento = new Dictionary<string, string>();
                                        headersReintento.Add("Authorization", "Bearer " + Singleton<DataSingleton>.Instance.bearer);
                                        WWW wwwReintento = new WWW(Singleton<EndpointsSingleton>.Instance.getCustomScenarios(), null, headersReintento);
                                        yield return wwwReintento;
                                        if (wwwReintento.text != string.Empty)
                                        {
                                            JSONNode reintento = JSON.Parse(wwwReintento.text);

                                            // The retry has no further token recovery: any status
                                            // other than success, including another token error,
                                            // shows the generic error notice.
                                            switch (reintento["response_status"].Value)
                                            {
                                                case "success":
                                                    Singleton<DataSingleton>.Instance.bearer = reintento["bearer"].Value;

                                                    JSONArray escenariosReintento = reintento["scenarios"].AsArray;

                                                    // Builds items the same way as the first attempt, so
                                                    // any change to item setup has to be made in both
                                                    // loops.
                                                    foreach (JSONNode escenario in escenariosReintento)
                                                    {
                                                        JSONNode jsonEscenario = JSON.Parse((string)escenario["json"]);
                                                        GameObject o = Instantiate(prefabItemListado);
                                                        o.transform.Find("Nombre").GetComponent<Text>().text = jsonEscenario["nombre"].Value;
                                                        o.GetComponent<EscenarioListado>().json = jsonEscenario;
                                                        o.GetComponent<EscenarioListado>().id = escenario["id"].AsInt;
                                                        o.transform.SetParent(listado.transform);

                                                        // Setteo insignia seteada
                                                        int higherRank = Mathf.Max(escenario["e"].AsInt, escenario["l"].AsInt, escenario["d"].AsInt, escenario["p"].AsInt);
                                                        if (higherRank > 0)
                                                            o.transform.Find("Insignia").Find(higherRank.ToString()).gameObject.SetActive(true);
                                                    }

                                                    scrollbar.GetComponent<Scrollbar>().value = 1;

                                                    break;
                                                default:
                                                    notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_ERROR"));
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA"));
                                        }
                                        break;
                                    default:
                                        // A failed login shows the generic error notice and leaves
                                        // the list empty.
                                        notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_ERROR"));
                                        break;
                                }
                            }
                            else
                            {
                                notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA"));
                            }
                            break;
                            
                        default:
                            // Error reasons other than the two token cases are reported as a
                            // generic error without a retry.
                            notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_ERROR"));
                            break;
                    }
                    break;
                default:
                    break;

            }
        } else {
            notificaciones.GetComponent<Notificaciones>().notificar(Singleton<I18n>.Instance.getString("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA"));
        }

        // Reached after every branch, including failed logins and retries, so the indicator is
        // always hidden at the end.
        cargando.SetActive(false);
    }

    /// <summary>
    /// Shows only items whose Nombre label contains the input text, ignoring case; an empty query
    /// matches every item, so clearing the input shows them all again.
    /// </summary>
    public void filtrar()
    {
        string q = input.GetComponent<InputField>().text;

        foreach (Transform hijo in listado.transform)
        {
            if (hijo.Find("Nombre").GetComponent<Text>().text.ToLower().Contains(q.ToLower()))
            {
                hijo.gameObject.SetActive(true);
            }
            else
            {
                hijo.gameObject.SetActive(false);
            }
        }

        scrollbar.GetComponent<Scrollbar>().value = 1;
    }
}
