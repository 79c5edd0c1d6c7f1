/*
 * Fills caller-supplied dictionaries with user-interface strings for three locales: es_int, es_arg
 * and en. Each static method adds the same 43 keys with that locale's text, and the es_int and
 * es_arg tables hold identical text. Callers look strings up by key, as LoginController does
 * through I18n.Instance.getString with the MENU_LOGIN_ERROR keys. Dictionary.Add throws
 * ArgumentException on an existing key, so each method may run only once per dictionary. A new key
 * must be added to all three methods to exist in every locale.
 */
using System.Collections.Generic;
using UnityEngine;

public class InitI18nUI : MonoBehaviour
{
    /// <summary>
    /// Adds the es_int table. The dictionary passed in must not already hold any of these keys, or
    /// the first duplicate throws and every later entry is skipped.
    /// </summary>
    public static void es_int(Dictionary<string, string> strings_es_int)
    {
		// Keys are grouped by prefix: MENU_MODOS for the mode choice, MENU_LOGIN for the login
		// form, MENU_INICIAL for the main menu, and so on. The GRACIAS keys at the end sit outside
		// the MENU group.
		strings_es_int.Add("MENU_MODOS_TITULO", "Modo de juego");
		strings_es_int.Add("MENU_MODOS_OFFLINE_TITULO", "Modo Offline");
		// The offline and online descriptions differ in where the game is saved, and each pairs
		// with the mode title just above it.
		strings_es_int.Add("MENU_MODOS_OFFLINE_DESCRIPCION", "Su partida será guardada en esta computadora y solo podrá acceder a los escenarios personalizados en ella.");
		strings_es_int.Add("MENU_MODOS_ONLINE_TITULO", "Modo Online");
		strings_es_int.Add("MENU_MODOS_ONLINE_DESCRIPCION", "Su partida será guardada en la nube y podrá acceder a escenarios personalizados en internet y al ranking de puntajes en la web.");
		strings_es_int.Add("MENU_LOGIN_TITULO", "Ingreso de jugador");
		strings_es_int.Add("MENU_LOGIN_EMAIL_PLACEHOLDER", "Email...");
		// This key contains the letter Ñ, so a lookup must use exactly the same non-ASCII
		// spelling; a lookup with a plain N would miss it.
		strings_es_int.Add("MENU_LOGIN_CONTRASEÑA_PLACEHOLDER", "Contraseña...");
		strings_es_int.Add("MENU_LOGIN_BOTON", "INGRESAR");
		// The five MENU_LOGIN_ERROR keys are the texts LoginController writes into its panel:
		// empty fields, rejected credentials, generic failure, entering the game after success,
		// and no server reply.
		strings_es_int.Add("MENU_LOGIN_ERROR_COMPLETE", "Escriba su email y contraseña.");
		strings_es_int.Add("MENU_LOGIN_ERROR_INCORRECTO", "Datos incorrectos.");
		strings_es_int.Add("MENU_LOGIN_ERROR_ERROR", "Ocurrió un error, intentelo nuevamente.");
		// Despite its ERROR prefix, this is the progress message shown after a successful login.
		strings_es_int.Add("MENU_LOGIN_ERROR_ENTRANDO", "Entrando al juego...");
		strings_es_int.Add("MENU_LOGIN_ERROR_SIN_RESPUESTA", "El servidor no responde o se perdió conexión.");
		strings_es_int.Add("MENU_INICIAL_TITULO", "Menú");
		strings_es_int.Add("MENU_INICIAL_MODO_HISTORIA", "Modo Historia");
		strings_es_int.Add("MENU_INICIAL_ESCENARIOS_PERSONALIZADOS", "Escenarios Personalizados");
		strings_es_int.Add("MENU_INICIAL_SOBRE_ASTROCODIGO", "Sobre AstroCódigo");
		strings_es_int.Add("MENU_INICIAL_NUEVA_PARTIDA", "Nueva Partida");
		strings_es_int.Add("MENU_INICIAL_CARGAR_PARTIDA", "Cargar Partida");
		// Three back-navigation labels: to login, to the menu, and out of the game.
		strings_es_int.Add("MENU_VOLVER_LOGIN", "Volver al login");
		strings_es_int.Add("MENU_VOLVER_MENU", "Volver al menú");
		strings_es_int.Add("MENU_VOLVER_SALIR", "Salir del juego");
		strings_es_int.Add("MENU_CARGANDO", "Cargando");
		// Connectivity status pair: one text for a working connection, one for a silent or lost
		// server.
		strings_es_int.Add("MENU_CONECTIVIDAD_OK", "Conexión establecida");
		strings_es_int.Add("MENU_CONECTIVIDAD_PERDIDA", "El servidor no responde o se perdió la conexión");
		strings_es_int.Add("MENU_PERSONALIZADOS_BUSCADOR_TITULO", "Buscador");
		strings_es_int.Add("MENU_PERSONALIZADOS_RESULTADOS_TITULO", "Escenarios Personalizados");
		strings_es_int.Add("MENU_PERSONALIZADOS_BUSCADOR_PLACEHOLDER", "Búsqueda...");
        strings_es_int.Add("MENU_PERSONALIZADOS_BUSCADOR_ERROR", "Error al obtener los escenarios personalizados.");
        // Same text as MENU_LOGIN_ERROR_SIN_RESPUESTA but under its own key, so each screen's
        // message can be changed on its own.
        strings_es_int.Add("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA", "El servidor no responde o se perdió conexión.");
        // The sentence ends with a colon; whatever is displayed after it is not part of this
        // entry.
        strings_es_int.Add("MENU_PERSONALIZADOS_NOTA_OFFLINE", "Para jugar en escenarios personalizados en modo offline, debe generarlos y descargarlos en el sitio web de AstroCódigo (www.juego-educativo.example) y luego guardalos en el siguiente directorio de su computadora:");
		// The MENU_CARGAR keys hold the search title, the search placeholder and the results title
		// for the load-game screen.
		strings_es_int.Add("MENU_CARGAR_BUSCADOR_TITULO", "Buscador");
		strings_es_int.Add("MENU_CARGAR_BUSCADOR_PLACEHOLDER", "Busqueda...");
		strings_es_int.Add("MENU_CARGAR_PARTIDAS_TITULO", "Partidas");
		// New-game form labels: the title, placeholders for email, first name and last name, and
		// the start button.
		strings_es_int.Add("MENU_NUEVA_PARTIDA_TITULO", "Nueva Partida");
		strings_es_int.Add("MENU_NUEVA_PARTIDA_EMAIL_PLACEHOLDER", "Email...");
		strings_es_int.Add("MENU_NUEVA_PARTIDA_NOMBRE_PLACEHOLDER", "Nombre...");
		strings_es_int.Add("MENU_NUEVA_PARTIDA_APELLIDO_PLACEHOLDER", "Apellido");
		strings_es_int.Add("MENU_NUEVA_PARTIDA_BOTON", "COMENZAR");
		// The about text contains \n\n sequences, which produce blank-line paragraph breaks when
		// the string is displayed.
		strings_es_int.Add("MENU_SOBRE_ASTROCODIGO", "AstroCódigo es un juego educativo que brinda una primera experiencia de programación para jóvenes de distintas edades. El juego está pensado para que los jugadores no solo aprendan, sino que también se diviertan siguiendo la historia de un astronauta que intenta cumplir una misión en el espacio. \n\nEste juego fue desarrollado por Lucas Ferreyra y Tomás Vidal como parte de la tesina de grado de las carreras Licenciatura en Informática y Licenciatura en Sistemas respectivamente de la Facultad de Informática de la Universidad del Ejemplo.En el desarrollo del proyecto ayudaron Laura Gómez como directora de tesina y Ana Torres como asesor profesional. \n\nPara más información sobre el juego  ingresar a www.juego-educativo.example");
		strings_es_int.Add("GRACIAS_TITULO", "¡Muchas gracias por jugar AstroCódigo!");
        // A label only; the score number is not part of the string.
        strings_es_int.Add("GRACIAS_PUNTAJE", "Tu puntaje es:");
    }

    /// <summary>
    /// Adds the es_arg table, which matches es_int key for key and word for word. Editing one
    /// Spanish table does not change the other.
    /// </summary>
    public static void es_arg(Dictionary<string, string> strings_es_arg)
    {
		// Entries follow the same order as es_int, which makes the two Spanish tables easy to
		// compare side by side; order has no effect on lookups.
		strings_es_arg.Add("MENU_MODOS_TITULO", "Modo de juego");
		strings_es_arg.Add("MENU_MODOS_OFFLINE_TITULO", "Modo Offline");
		strings_es_arg.Add("MENU_MODOS_OFFLINE_DESCRIPCION", "Su partida será guardada en esta computadora y solo podrá acceder a los escenarios personalizados en ella.");
		strings_es_arg.Add("MENU_MODOS_ONLINE_TITULO", "Modo Online");
		strings_es_arg.Add("MENU_MODOS_ONLINE_DESCRIPCION", "Su partida será guardada en la nube y podrá acceder a escenarios personalizados en internet y al ranking de puntajes en la web.");
		strings_es_arg.Add("MENU_LOGIN_TITULO", "Ingreso de jugador");
		strings_es_arg.Add("MENU_LOGIN_EMAIL_PLACEHOLDER", "Email...");
		strings_es_arg.Add("MENU_LOGIN_CONTRASEÑA_PLACEHOLDER", "Contraseña...");
		strings_es_arg.Add("MENU_LOGIN_BOTON", "INGRESAR");
		strings_es_arg.Add("MENU_LOGIN_ERROR_COMPLETE", "Escriba su email y contraseña.");
		strings_es_arg.Add("MENU_LOGIN_ERROR_INCORRECTO", "Datos incorrectos.");
		strings_es_arg.Add("MENU_LOGIN_ERROR_ERROR", "Ocurrió un error, intentelo nuevamente.");
		strings_es_arg.Add("MENU_LOGIN_ERROR_ENTRANDO", "Entrando al juego...");
		strings_es_arg.Add("MENU_LOGIN_ERROR_SIN_RESPUESTA", "El servidor no responde o se perdió conexión.");
		strings_es_arg.Add("MENU_INICIAL_TITULO", "Menú");
		strings_es_arg.Add("MENU_INICIAL_MODO_HISTORIA", "Modo Historia");
		strings_es_arg.Add("MENU_INICIAL_ESCENARIOS_PERSONALIZADOS", "Escenarios Personalizados");
		strings_es_arg.Add("MENU_INICIAL_SOBRE_ASTROCODIGO", "Sobre AstroCódigo");
		strings_es_arg.Add("MENU_INICIAL_NUEVA_PARTIDA", "Nueva Partida");
		strings_es_arg.Add("MENU_INICIAL_CARGAR_PARTIDA", "Cargar Partida");
		strings_es_arg.Add("MENU_VOLVER_LOGIN", "Volver al login");
		strings_es_arg.Add("MENU_VOLVER_MENU", "Volver al menú");
		strings_es_arg.Add("MENU_VOLVER_SALIR", "Salir del juego");
		strings_es_arg.Add("MENU_CARGANDO", "Cargando");
		strings_es_arg.Add("MENU_CONECTIVIDAD_OK", "Conexión establecida");
		strings_es_arg.Add("MENU_CONECTIVIDAD_PERDIDA", "El servidor no responde o se perdió la conexión");
		strings_es_arg.Add("MENU_PERSONALIZADOS_BUSCADOR_TITULO", "Buscador");
		strings_es_arg.Add("MENU_PERSONALIZADOS_RESULTADOS_TITULO", "Escenarios Personalizados");
		strings_es_arg.Add("MENU_PERSONALIZADOS_BUSCADOR_PLACEHOLDER", "Búsqueda...");
        strings_es_arg.Add("MENU_PERSONALIZADOS_BUSCADOR_ERROR", "Error al obtener los escenarios personalizados.");
        strings_es_arg.Add("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA", "El servidor no responde o se perdió conexión.");
        strings_es_arg.Add("MENU_PERSONALIZADOS_NOTA_OFFLINE", "Para jugar en escenarios personalizados en modo offline, debe generarlos y descargarlos en el sitio web de AstroCódigo (www.juego-educativo.example) y luego guardalos en el siguiente directorio de su computadora:");
		strings_es_arg.Add("MENU_CARGAR_BUSCADOR_TITULO", "Buscador");
		strings_es_arg.Add("MENU_CARGAR_BUSCADOR_PLACEHOLDER", "Busqueda...");
		strings_es_arg.Add("MENU_CARGAR_PARTIDAS_TITULO", "Partidas");
		strings_es_arg.Add("MENU_NUEVA_PARTIDA_TITULO", "Nueva Partida");
		strings_es_arg.Add("MENU_NUEVA_PARTIDA_EMAIL_PLACEHOLDER", "Email...");
		strings_es_arg.Add("MENU_NUEVA_PARTIDA_NOMBRE_PLACEHOLDER", "Nombre...");
		strings_es_arg.Add("MENU_NUEVA_PARTIDA_APELLIDO_PLACEHOLDER", "Apellido");
		strings_es_arg.Add("MENU_NUEVA_PARTIDA_BOTON", "COMENZAR");
		// Holds the same about text as es_int, including its \n\n paragraph breaks.
		strings_es_arg.Add("MENU_SOBRE_ASTROCODIGO", "AstroCódigo es un juego educativo que brinda una primera experiencia de programación para jóvenes de distintas edades. El juego está pensado para que los jugadores no solo aprendan, sino que también se diviertan siguiendo la historia de un astronauta que intenta cumplir una misión en el espacio. \n\nEste juego fue desarrollado por Lucas Ferreyra y Tomás Vidal como parte de la tesina de grado de las carreras Licenciatura en Informática y Licenciatura en Sistemas respectivamente de la Facultad de Informática de la Universidad del Ejemplo.En el desarrollo del proyecto ayudaron Laura Gómez como directora de tesina y Ana Torres como asesor profesional. \n\nPara más información sobre el juego  ingresar a www.juego-educativo.example");
		strings_es_arg.Add("GRACIAS_TITULO", "¡Muchas gracias por jugar AstroCódigo!");
        strings_es_arg.Add("GRACIAS_PUNTAJE", "Tu puntaje es:");
    }

    /// <summary>
    /// Adds the en table with the same 43 keys. Key names stay in Spanish; only the values are
    /// English.
    /// </summary>
    public static void en(Dictionary<string, string> strings_en)
    {
		// Values follow the same order as the Spanish tables, so lining the methods up side by
		// side shows a missing or extra entry.
		strings_en.Add("MENU_MODOS_TITULO", "Game mode");
		strings_en.Add("MENU_MODOS_OFFLINE_TITULO", "Offline mode");
		strings_en.Add("MENU_MODOS_OFFLINE_DESCRIPCION", "Your game will be saved on this computer and you will only be able to access the custom scenarios in it.");
		strings_en.Add("MENU_MODOS_ONLINE_TITULO", "Online mode");
		strings_en.Add("MENU_MODOS_ONLINE_DESCRIPCION", "Your game will be saved in the cloud and you can access personalized scenarios on the internet and the ranking of scores on the web.");
		strings_en.Add("MENU_LOGIN_TITULO", "Player's login");
		strings_en.Add("MENU_LOGIN_EMAIL_PLACEHOLDER", "E-mail...");
		// The key keeps the Ñ spelling used by the Spanish tables; only the value is translated.
		strings_en.Add("MENU_LOGIN_CONTRASEÑA_PLACEHOLDER", "Password...");
		strings_en.Add("MENU_LOGIN_BOTON", "ENTER");
		strings_en.Add("MENU_LOGIN_ERROR_COMPLETE", "Write your email and password.");
		strings_en.Add("MENU_LOGIN_ERROR_INCORRECTO", "Incorrect data.");
		strings_en.Add("MENU_LOGIN_ERROR_ERROR", "An error occurred, try again.");
		// Like its Spanish counterparts, this ERROR-prefixed key holds the success progress
		// message.
		strings_en.Add("MENU_LOGIN_ERROR_ENTRANDO", "Entering the game...");
		strings_en.Add("MENU_LOGIN_ERROR_SIN_RESPUESTA", "The server does not respond or connection was lost.");
		strings_en.Add("MENU_INICIAL_TITULO", "Menu");
		strings_en.Add("MENU_INICIAL_MODO_HISTORIA", "History mode");
		strings_en.Add("MENU_INICIAL_ESCENARIOS_PERSONALIZADOS", "Custom Scenarios");
		strings_en.Add("MENU_INICIAL_SOBRE_ASTROCODIGO", "About AstroCódigo");
		strings_en.Add("MENU_INICIAL_NUEVA_PARTIDA", "New game");
		strings_en.Add("MENU_INICIAL_CARGAR_PARTIDA", "Load Game");
		strings_en.Add("MENU_VOLVER_LOGIN", "Back to login");
		strings_en.Add("MENU_VOLVER_MENU", "Back to menu");
		strings_en.Add("MENU_VOLVER_SALIR", "Exit game");
		strings_en.Add("MENU_CARGANDO", "Loading");
		strings_en.Add("MENU_CONECTIVIDAD_OK", "Established connection");
		strings_en.Add("MENU_CONECTIVIDAD_PERDIDA", "The server does not respond or the connection was lost");
		strings_en.Add("MENU_PERSONALIZADOS_BUSCADOR_TITULO", "Search");
		strings_en.Add("MENU_PERSONALIZADOS_RESULTADOS_TITULO", "Custom Scenarios");
		strings_en.Add("MENU_PERSONALIZADOS_BUSCADOR_PLACEHOLDER", "Search...");
        strings_en.Add("MENU_PERSONALIZADOS_BUSCADOR_ERROR", "Failed to get the custom scenarios.");
        strings_en.Add("MENU_PERSONALIZADOS_BUSCADOR_SIN_RESPUESTA", "The server does not respond or connection was lost.");
        // Ends with a colon like the Spanish versions, with nothing after it in the string.
        strings_en.Add("MENU_PERSONALIZADOS_NOTA_OFFLINE", "To play in custom scenarios in offline mode, you must generate and download them on the AstroCódigo website (www.juego-educativo.example) and then save them in the following directory on your computer:");
		// MENU_CARGAR_BUSCADOR_TITULO and MENU_PERSONALIZADOS_BUSCADOR_TITULO share the value
		// "Search" but remain separate keys.
		strings_en.Add("MENU_CARGAR_BUSCADOR_TITULO", "Search");
		strings_en.Add("MENU_CARGAR_BUSCADOR_PLACEHOLDER", "Search...");
		strings_en.Add("MENU_CARGAR_PARTIDAS_TITULO", "Games");
		strings_en.Add("MENU_NUEVA_PARTIDA_TITULO", "New game");
		strings_en.Add("MENU_NUEVA_PARTIDA_EMAIL_PLACEHOLDER", "E-mail...");
		strings_en.Add("MENU_NUEVA_PARTIDA_NOMBRE_PLACEHOLDER", "First name...");
		strings_en.Add("MENU_NUEVA_PARTIDA_APELLIDO_PLACEHOLDER", "Last name");
		strings_en.Add("MENU_NUEVA_PARTIDA_BOTON", "START");
		// The English about text keeps the same \n\n paragraph layout as the Spanish one.
		strings_en.Add("MENU_SOBRE_ASTROCODIGO", "AstroCódigo is an educational game that provides a first programming experience for young people of different ages. The game is designed so that players not only learn, but also have fun following the story of an astronaut trying to fulfill a mission in space. \n\nThis game was developed by Lucas Ferreyra and Tomás Vidal as part of the Bachelor of Computer Science degree and Systems Degree, respectively, of the Faculty of Computing of the University of Example. Laura Gómez helped in the development of the project as a thesis director and Ana Torres as professional advisor. \n\nFor more information about the game go to www.juego-educativo.example");
		// This key and GRACIAS_PUNTAJE are the only entries in the table without the MENU prefix.
		strings_en.Add("GRACIAS_TITULO", "¡Thank you very much for playing AstroCódigo!");
        strings_en.Add("GRACIAS_PUNTAJE", "Your score is:");
    }
}
