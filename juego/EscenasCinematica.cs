/*
 * Turns the cinematic keys into chains of slide scenes. registrarCinematicas counts each
 * cinematic's slides from the es-int key table, then registers one scene per slide whose builder
 * calls slide with that scene's name, key and successor; the last slide leads to the cinematic's
 * follow-on scene. slide builds a canvas with a CinematicaHelper, a typing AutoTexto when there is
 * a key, and a hidden continue label, then escenografia adds the props that the particular slide
 * shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The cinematics: each a run of slides, one scene a slide, and the credits with the score.
/// </summary>
public static partial class Escenas
{
    /// <summary>Each cinematic: its scenes' name, the part of its CINEMATICA_* keys, and the scene after its last slide.</summary>
    private static readonly string[][] CINEMATICAS =
    {
        new[] { "CinematicaIntroduccion", "INTRODUCCION", "Planeta1" },
        new[] { "CinematicaSegundoPlaneta", "SEGUNDO_PLANETA", "Planeta2" },
        new[] { "CinematicaTercerPlaneta", "TERCER_PLANETA", "Planeta3" },
        new[] { "CinematicaFinal", "FINAL", "Creditos" },
    };

    /// <summary>
    /// One scene a slide, as many as the highest CINEMATICA_&lt;X&gt;_&lt;n&gt; key numbers: a slide with
    /// a text types it and waits for Space, one without goes on by itself.
    /// </summary>
    private static void registrarCinematicas()
    {
        Dictionary<string, string> claves = new Dictionary<string, string>();
        // Only the es-int table is read, so the slide count does not depend on the language the
        // player chooses.
        InitI18nCinematicas.es_int(claves);
        foreach (string[] cinematica in CINEMATICAS)
        {
            int slides = 0;
            for (int n = 1; n <= 9; n++)
            {
                // slides ends as the highest numbered key from 1 to 9, so gaps still count: keys
                // _1 and _3 give three scenes, and slide 2, having no key, goes on by itself.
                if (claves.ContainsKey("CINEMATICA_" + cinematica[1] + "_" + n)) slides = n;
            }
            for (int n = 1; n <= slides; n++)
            {
                string escena = cinematica[0] + n;
                string clave = "CINEMATICA_" + cinematica[1] + "_" + n;
                // With three slides, CinematicaIntroduccion1 leads to CinematicaIntroduccion2,
                // that one to 3, and CinematicaIntroduccion3 leads to Planeta1.
                string siguiente = n < slides ? cinematica[0] + (n + 1) : cinematica[2];
                // escena, clave and siguiente are declared inside the loop, so each registered
                // lambda keeps its own values, while all of them share the one claves table.
                Motor.registrarEscena(escena, () => slide(escena, claves.ContainsKey(clave) ? clave : null, siguiente));
            }
        }
        Motor.registrarEscena("Creditos", creditos);
    }

    private static void slide(string escena, string clave, string siguiente)
    {
        Transform canvas = objeto("Canvas", null).transform;
        CinematicaHelper helper = canvas.gameObject.AddComponent<CinematicaHelper>();
        helper.siguienteEscena = siguiente;
        // A slide without text goes on by itself with segundosSlide 4; a slide with text gets 3.
        helper.autoTransicion = clave == null;
        helper.segundosSlide = clave == null ? 4 : 3;
        if (clave != null)
        {
            AutoTexto texto = objeto("Texto", canvas).AddComponent<AutoTexto>();
            texto.gameObject.AddComponent<Text>();
            // AutoTexto is given the key, not the text, and its Text sits on the same object.
            texto.texto = clave;
            texto.autoStart = true;
        }
        helper.accion = textoI18n("Continuar", canvas, "CINEMATICA_BOTON_CONTINUAR").gameObject;
        // The continue label starts hidden; CinematicaHelper holds it as accion.
        helper.accion.SetActive(false);
        escenografia(escena);
    }

    /// <summary>What moves behind a slide's text, in the slides that tell of it.</summary>
    private static void escenografia(string escena)
    {
        // Slides not named here get no props.
        switch (escena)
        {
            case "CinematicaIntroduccion1":
                objeto("Tierra", null).AddComponent<RotacionPlaneta>();
                break;
            case "CinematicaIntroduccion2":
                BigNumbers numeros = objeto("Numeros", null).AddComponent<BigNumbers>();
                numeros.cero = objeto("0", numeros.transform);
                numeros.uno = objeto("1", numeros.transform);
                foreach (GameObject numero in new[] { numeros.cero, numeros.uno })
                {
                    objeto("chispa", numero.transform).SetActive(false);
                    numero.SetActive(false);
                }
                break;
            case "CinematicaIntroduccion3":
                GameObject tierra = objeto("Tierra", null);
                tierra.AddComponent<RotacionPlaneta>();
                tierra.AddComponent<AlejamientoPlaneta>().scaleDownSpeed = 0.2f;
                break;
            case "CinematicaIntroduccion4":
                naveEnLlamas(Vector3.zero);
                break;
            case "CinematicaSegundoPlaneta5":
                GameObject nave = naveEnLlamas(new Vector3(0, 0, 20));
                // The ship has a Collider and no Rigidbody, so Entrada.volar treats it as a still
                // object, one that hears OnTriggerEnter when a moving shot comes within 1.5 of it.
                nave.AddComponent<Collider>();
                nave.AddComponent<DistroyOnImpact>();
                // The shot is built under Motor.raizPrefabs as DisparosNave's prefabDisparo, with
                // the Rigidbody through which Entrada.volar moves a shot once its force is set.
                GameObject disparo = objeto("Disparo", Motor.raizPrefabs);
                disparo.AddComponent<Collider>();
                disparo.AddComponent<Rigidbody>();
                DisparosNave piratas = objeto("NavePirata", null).AddComponent<DisparosNave>();
                piratas.prefabDisparo = disparo;
                piratas.objetivo = nave;
                piratas.cañones = new[] { objeto("Cañon1", piratas.transform), objeto("Cañon2", piratas.transform) };
                // The two cannons sit one unit on either side of the pirate ship's origin.
                piratas.cañones[0].transform.localPosition = new Vector3(-1, 0, 0);
                piratas.cañones[1].transform.localPosition = new Vector3(1, 0, 0);
                break;
        }
    }

    /// <summary>The astronaut's ship with its three explosions, one at a time.</summary>
    private static GameObject naveEnLlamas(Vector3 lugar)
    {
        GameObject nave = objeto("Nave", null);
        nave.transform.position = lugar;
        NaveExplosiones explosiones = nave.AddComponent<NaveExplosiones>();
        explosiones.explosion1 = objeto("Explosion1", nave.transform);
        explosiones.explosion2 = objeto("Explosion2", nave.transform);
        explosiones.explosion3 = objeto("Explosion3", nave.transform);
        // Every explosion child starts inactive.
        foreach (Transform t in nave.transform) t.gameObject.SetActive(false);
        return nave;
    }

    private static void creditos()
    {
        Transform canvas = objeto("Canvas", null).transform;
        textoI18n("Gracias", canvas, "CINEMATICA_CREDITOS_GRACIAS");
        textoI18n("TituloPuntaje", canvas, "CINEMATICA_CREDITOS_PUNTAJE");
        // The score label starts empty, with CalcularPuntaje on the same object.
        texto("Puntaje", canvas, string.Empty).gameObject.AddComponent<CalcularPuntaje>();
        salir("Volver", canvas, "MENU_VOLVER_MENU", "Menu", "MenuOffline");
    }
}
