// Stand-in for the game's server: a plain HttpListener on 127.0.0.1 that answers what the scripts
// ask (login, the user, progress, custom scenarios, ping). Users and custom scenarios come from
// datos.json beside it; progress is kept in memory and starts again from the file at each start.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Web;

public class Servidor
{
    /// <summary>How long a bearer lives: an older one gets token_expired.</summary>
    public static readonly TimeSpan VIDA_TOKEN = TimeSpan.FromHours(1);

    /// <summary>The fields of a user's progress, as GET user answers them and POST progress stores them.</summary>
    private static readonly List<string> CAMPOS_PROGRESO = camposProgreso();

    private class Token
    {
        public JsonObject usuario;
        public DateTime emitido;
        public bool retirado;
    }

    private readonly HttpListener oyente = new HttpListener();
    private readonly JsonArray usuarios;
    private readonly JsonArray escenarios;
    private readonly Dictionary<string, Token> tokens = new Dictionary<string, Token>();
    /// <summary>Each user's e, l, d and p for each custom scenario, by (user id, scenario id).</summary>
    private readonly Dictionary<(int, int), JsonObject> progresoCustom = new Dictionary<(int, int), JsonObject>();

    /// <summary>dotnet run --project stubs/Servidor -- &lt;puerto&gt;</summary>
    public static void Main(string[] args)
    {
        if (args.Length != 1 || !int.TryParse(args[0], out int puerto))
        {
            Console.WriteLine("uso: dotnet run --project stubs/Servidor -- <puerto>");
            return;
        }
        new Servidor(puerto, Path.Combine(AppContext.BaseDirectory, "datos.json"));
        Console.WriteLine("Servidor en http://127.0.0.1:" + puerto + "/api/ (Ctrl+C lo termina)");
        Thread.Sleep(Timeout.Infinite);
    }

    public Servidor(int puerto, string datos)
    {
        JsonNode raiz = JsonNode.Parse(File.ReadAllText(datos));
        usuarios = raiz["usuarios"].AsArray();
        escenarios = raiz["escenarios"].AsArray();
        oyente.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
        oyente.Start();
        new Thread(atender) { IsBackground = true }.Start();
    }

    public void detener()
    {
        oyente.Close();
    }

    private void atender()
    {
        while (true)
        {
            HttpListenerContext contexto;
            try { contexto = oyente.GetContext(); }
            catch (Exception) { return; }
            using (StreamReader lector = new StreamReader(contexto.Request.InputStream))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(lector.ReadToEnd());
                string autorizacion = contexto.Request.Headers["Authorization"] ?? string.Empty;
                string bearer = autorizacion.StartsWith("Bearer ") ? autorizacion.Substring(7) : null;
                JsonObject respuesta;
                lock (tokens) respuesta = responder(contexto.Request.HttpMethod + " " + contexto.Request.Url.AbsolutePath, form, bearer);
                if (respuesta == null) contexto.Response.StatusCode = 404;
                byte[] cuerpo = Encoding.UTF8.GetBytes(respuesta == null ? string.Empty : respuesta.ToJsonString());
                contexto.Response.ContentType = "application/json";
                contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                contexto.Response.Close();
            }
        }
    }

    /// <summary>The answer to a request, or null for a path the server does not have.</summary>
    private JsonObject responder(string pedido, NameValueCollection form, string bearer)
    {
        switch (pedido)
        {
            case "GET /api/ping":
                return exito();
            case "POST /api/authenticate":
                foreach (JsonNode u in usuarios)
                {
                    if ((string)u["email"] == form["email"] && (string)u["password"] == form["password"])
                    {
                        JsonObject respuesta = exito();
                        respuesta["bearer"] = nuevoToken(u.AsObject());
                        return respuesta;
                    }
                }
                return error("invalid_credentials");
            case "GET /api/user":
                return conToken(bearer, u => { JsonObject r = exito(); r["user"] = datosUsuario(u); return r; });
            case "POST /api/progress":
                return conToken(bearer, u =>
                {
                    foreach (string campo in CAMPOS_PROGRESO)
                    {
                        if (double.TryParse(form[campo], NumberStyles.Float, CultureInfo.InvariantCulture, out double valor)) u["progreso"][campo] = valor;
                    }
                    return exito();
                });
            case "POST /api/progressCustom":
                return conToken(bearer, u =>
                {
                    JsonObject progreso = progresoDe(u, form["custom_scenario_id"]);
                    if (progreso == null) return error("scenario_not_found");
                    foreach (string robot in new[] { "e", "l", "d", "p" }) progreso[robot] = int.Parse(form[robot] ?? "0");
                    return exito();
                });
            case "POST /api/get_progress_custom":
                return conToken(bearer, u =>
                {
                    JsonObject progreso = progresoDe(u, form["custom_scenario_id"]);
                    if (progreso == null) return error("scenario_not_found");
                    JsonObject r = exito();
                    r["progress_custom_scenario"] = progreso.DeepClone();
                    return r;
                });
            case "GET /api/customScenarios":
                return conToken(bearer, u =>
                {
                    JsonArray lista = new JsonArray();
                    foreach (JsonNode escenario in escenarios)
                    {
                        JsonObject item = progresoDe(u, escenario["id"].ToString()).DeepClone().AsObject();
                        item["id"] = escenario["id"].DeepClone();
                        item["json"] = escenario["json"].ToJsonString();
                        lista.Add(item);
                    }
                    JsonObject r = exito();
                    r["scenarios"] = lista;
                    return r;
                });
            default:
                return null;
        }
    }

    /// <summary>
    /// An authenticated request: an unknown bearer, a retired one (token_blacklisted) or an old one
    /// (token_expired) is refused; a success retires the bearer it was given and carries a new one.
    /// </summary>
    private JsonObject conToken(string bearer, Func<JsonObject, JsonObject> accion)
    {
        if (bearer == null || !tokens.TryGetValue(bearer, out Token token)) return error("token_invalid");
        if (token.retirado) return error("token_blacklisted");
        if (DateTime.UtcNow - token.emitido > VIDA_TOKEN) return error("token_expired");
        JsonObject respuesta = accion(token.usuario);
        if ((string)respuesta["response_status"] == "success")
        {
            token.retirado = true;
            respuesta["bearer"] = nuevoToken(token.usuario);
        }
        return respuesta;
    }

    private string nuevoToken(JsonObject usuario)
    {
        string bearer = Guid.NewGuid().ToString("N");
        tokens[bearer] = new Token { usuario = usuario, emitido = DateTime.UtcNow };
        return bearer;
    }

    /// <summary>The user as GET user answers it: its data, and every progress field (0 when never saved).</summary>
    private static JsonObject datosUsuario(JsonObject u)
    {
        JsonObject datos = new JsonObject();
        foreach (string campo in new[] { "id", "name", "surname", "day", "month", "year", "institution" }) datos[campo] = u[campo].DeepClone();
        foreach (string campo in CAMPOS_PROGRESO) datos[campo] = u["progreso"][campo]?.DeepClone() ?? 0;
        return datos;
    }

    /// <summary>The user's e, l, d and p for that custom scenario, or null when there is no such scenario.</summary>
    private JsonObject progresoDe(JsonObject u, string idEscenario)
    {
        if (!int.TryParse(idEscenario, out int id)) return null;
        bool existe = false;
        foreach (JsonNode escenario in escenarios) existe |= (int)escenario["id"] == id;
        if (!existe) return null;
        (int, int) clave = ((int)u["id"], id);
        if (!progresoCustom.TryGetValue(clave, out JsonObject progreso))
        {
            progreso = new JsonObject { ["e"] = 0, ["l"] = 0, ["d"] = 0, ["p"] = 0 };
            progresoCustom[clave] = progreso;
        }
        return progreso;
    }

    private static JsonObject exito()
    {
        return new JsonObject { ["response_status"] = "success" };
    }

    private static JsonObject error(string descripcion)
    {
        return new JsonObject { ["response_status"] = "error", ["error_description"] = descripcion };
    }

    private static List<string> camposProgreso()
    {
        List<string> campos = new List<string> { "has_explorador", "has_laserbot", "has_drone", "has_perrobot" };
        for (int i = 1; i <= 10; i++) foreach (char robot in "eldp") campos.Add("scenario" + i + robot);
        for (int i = 1; i <= 10; i++) campos.Add("quest" + i);
        for (int i = 1; i <= 3; i++) campos.Add("cinematic" + i);
        campos.AddRange(new[] { "posX", "posY", "posZ", "rotX", "rotY", "rotZ", "planet" });
        for (int i = 1; i <= 3; i++) campos.Add("planet" + i);
        return campos;
    }
}
