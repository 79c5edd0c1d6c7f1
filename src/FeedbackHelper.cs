/*
 * Grades a finished robot program with a badge from 1 to 5, shows it on the feedback panel and the
 * badge panel, and stores the best badge per scenario and robot. inicializarFeedback shows the
 * best badge already earned in the current scenario. resetearFeedback clears the run counters.
 * mostrarFeedback then runs calcularFeedback, guardarResultado and opens the panel, in that order.
 * The executed-instruction count, the structure-usage flags and the warnings flag are public
 * fields that this class only reads and resets, while the badge field carries the grade from
 * calculation to saving.
 */
using SimpleJSON;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FeedbackHelper : MonoBehaviour
{
    //Feedback Panel
    public GameObject feedbackPanel;
    public GameObject insigniaConseguidaPanel;
    public GameObject programaUI;

    //Notificaciones
    public GameObject notificacionesHelper;

    /// <summary>
    /// Optimal executed-instruction count for each robot, 999 until assigned; calcularFeedback
    /// picks the one matching the runtime type of robotUsado and compares the run against it.
    /// </summary>
    [HideInInspector]
    public int cantidadOptimaInstruccionesEjecutadasExplorador = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEjecutadasLaserbot = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEjecutadasDrone = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEjecutadasPerrobot = 999;

    /// <summary>
    /// Optimal written-instruction count for each robot, also 999 until assigned; it only decides
    /// the bonus to badge 5, where the optimal executed count must exceed it and the written count
    /// must not.
    /// </summary>
    [HideInInspector]
    public int cantidadOptimaInstruccionesEscritasExplorador = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEscritasLaserbot = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEscritasDrone = 999;
    [HideInInspector]
    public int cantidadOptimaInstruccionesEscritasPerrobot = 999;

    //Data
    [HideInInspector]
    public bool debeUsarRepetirExplorador;
    [HideInInspector]
    public bool debeUsarRepetirLaserbot;
    [HideInInspector]
    public bool debeUsarRepetirDrone;
    [HideInInspector]
    public bool debeUsarRepetirPerrobot;
    /// <summary>
    /// Repetir is required per robot, while si and mientras apply to every robot; any missing
    /// requirement costs one badge level in total, not one per structure.
    /// </summary>
    [HideInInspector]
    public bool debeUsarSi;
    [HideInInspector]
    public bool debeUsarMientras;

    /// <summary>
    /// Run results read by calcularFeedback; resetearFeedback zeroes every one of them except
    /// robotUsado, and cantidadInstruccionesEscritas is also incremented by calcularFeedback, so
    /// without a reset between runs the previous count is added on top.
    /// </summary>
    [HideInInspector]
    public Robot robotUsado;
    [HideInInspector]
    public int cantidadInstruccionesEjecutadas;
    [HideInInspector]
    public int cantidadInstruccionesEscritas;
    [HideInInspector]
    public bool usoSi;
    [HideInInspector]
    public bool usoRepetir;
    [HideInInspector]
    public bool usoMientras;
    [HideInInspector]
    public bool hayWarnings;

    //Cantidad piezas de cofres
    public int cantCasillerosCofre;

    //Cantidad casilleros de tierra
    public int cantCasillerosTierra;

    //Cantidad de piezas random
    public int cantPiezasRandom;

    //Cantidad tierra random
    public int cantTierraRandom;

    //insignias
    int badge = 4;

    /// <summary>
    /// Fills the badge panel with the best badge already stored for the selected scenario before a
    /// run is graded.
    /// </summary>
    public void inicializarFeedback()
    {
        List<int> listaInt = new List<int>();
        // Built-in scenarios read four progress values whose keys end in the robot letter, e.g. id
        // "3" reads "scenario3e", "scenario3l", "scenario3d" and "scenario3p".
        if (!Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["esEscenarioCustom"].AsBool)
        {
            string id = (string)Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["id"];

            listaInt.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id + "e"]);
            listaInt.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id + "l"]);
            listaInt.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id + "d"]);
            listaInt.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id + "p"]);

            // The highest of the four is shown, so the panel reflects the best result any robot
            // reached; a maximum of 0 leaves the panel untouched.
            int badgeAnterior = listaInt.Max();

            if (badgeAnterior > 0) {
                // All six badge images are hidden first so that only the image named after
                // badgeAnterior stays visible.
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("0").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("1").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("2").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("3").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("4").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("5").gameObject.SetActive(false);
                insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find(badgeAnterior.ToString()).gameObject.SetActive(true);
                switch (badgeAnterior)
                {
                    case 5:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO");
                        break;
                    case 4:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO");
                        break;
                    case 3:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO");
                        break;
                    case 2:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO");
                        break;
                    case 1:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE");
                        break;
                    default:
                        insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_PANEL_INSIGNIA_SIN_INSIGNIA");
                        break;
                }
            }
        }
        else
        {
            // Custom scenarios get their progress from the server, and only when online; offline
            // the badge panel is not changed here.
            if (!Singleton<DataSingleton>.Instance.modoOffline)
            {
                StartCoroutine(Singleton<EndpointsSingleton>.Instance.getProgresoCustom(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones, insigniaConseguidaPanel));
            }
        }
    }

    /// <summary>
    /// Must run before each calcularFeedback, because that method adds to
    /// cantidadInstruccionesEscritas instead of assigning it.
    /// </summary>
    public void resetearFeedback()
    {
        feedbackPanel.transform.Find("Panel").Find("Badge").Find("1").gameObject.SetActive(false);
        feedbackPanel.transform.Find("Panel").Find("Badge").Find("2").gameObject.SetActive(false);
        feedbackPanel.transform.Find("Panel").Find("Badge").Find("3").gameObject.SetActive(false);
        feedbackPanel.transform.Find("Panel").Find("Badge").Find("4").gameObject.SetActive(false);
        feedbackPanel.transform.Find("Panel").Find("Badge").Find("5").gameObject.SetActive(false);

        cantidadInstruccionesEjecutadas = 0;
        cantidadInstruccionesEscritas = 0;
        usoSi = false;
        usoRepetir = false;
        usoMientras = false;
        hayWarnings = false;
    }

    /// <summary>
    /// Starts at 4 and loses one level for each of three faults: too many executed instructions, a
    /// required structure missing, warnings; penalties alone therefore give 1 to 4. A clean 4 can
    /// rise to 5, and executing fewer instructions than the optimum forces 1, so badge always ends
    /// between 1 and 5.
    /// </summary>
    void calcularFeedback()
    {
        badge = 4;

        // Each penalty appends its tips, so the text starts empty.
        feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = String.Empty;

        // Enumerating a Transform yields only its direct children, so only top-level sentences
        // whose type is "Instruccion" are counted; each child needs a SentenciaModel component.
        foreach (Transform sentencia in programaUI.transform)
        {
            if (sentencia.GetComponent<SentenciaModel>().getTipoSentencia() == "Instruccion")
            {
                cantidadInstruccionesEscritas++;
            }
        }

        // These defaults stay in place when the runtime type name of robotUsado matches none of
        // the four cases.
        int cantOptimaInstruccionesEjecutadas = 999;
        int cantOptimaInstruccionesEscritas = 999;
        bool debeUsarRepetir = false;

        switch (robotUsado.GetType().ToString())
        {
            case "RobotExplorador":
                cantOptimaInstruccionesEjecutadas = cantidadOptimaInstruccionesEjecutadasExplorador;
                cantOptimaInstruccionesEscritas = cantidadOptimaInstruccionesEscritasExplorador;
                debeUsarRepetir = debeUsarRepetirExplorador;
                break;
            case "RobotLaserbot":
                cantOptimaInstruccionesEjecutadas = cantidadOptimaInstruccionesEjecutadasLaserbot;
                cantOptimaInstruccionesEscritas = cantidadOptimaInstruccionesEscritasLaserbot;
                debeUsarRepetir = debeUsarRepetirLaserbot;
                break;
            case "RobotDrone":
                cantOptimaInstruccionesEjecutadas = cantidadOptimaInstruccionesEjecutadasDrone;
                cantOptimaInstruccionesEscritas = cantidadOptimaInstruccionesEscritasDrone;
                debeUsarRepetir = debeUsarRepetirDrone;
                // Drone optimum is adjusted by chest tiles and random pieces, e.g. optimum 20, 3
                // chest tiles and 2 random pieces gives 20 - 3 + 2 = 19.
                cantOptimaInstruccionesEjecutadas = cantOptimaInstruccionesEjecutadas - cantCasillerosCofre + cantPiezasRandom;
                break;
            case "RobotPerrobot":
                cantOptimaInstruccionesEjecutadas = cantidadOptimaInstruccionesEjecutadasPerrobot;
                cantOptimaInstruccionesEscritas = cantidadOptimaInstruccionesEscritasPerrobot;
                debeUsarRepetir = debeUsarRepetirPerrobot;
                // Perrobot optimum is adjusted by earth tiles and random pieces, then random earth
                // is added below, e.g. 15 - 4 + 1 + 2 = 14 for optimum 15, 4 earth tiles, 1 random
                // piece and 2 random earth.
                cantOptimaInstruccionesEjecutadas = cantOptimaInstruccionesEjecutadas - cantCasillerosTierra + cantPiezasRandom;
                cantOptimaInstruccionesEjecutadas += cantTierraRandom;
                break;
        }


        // Exceeding the adjusted optimum costs one level and appends two tips.
        if (cantidadInstruccionesEjecutadas > cantOptimaInstruccionesEjecutadas)
        {
            badge--;
            feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_ESTRUCURAS");
            feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_CAMINO");
        }


        // One level is lost however many structures are missing, but each missing one appends its
        // own tip; e.g. si and mientras both required and unused cost 1 level with two tips.
        if ((debeUsarSi && !usoSi) || (debeUsarRepetir && !usoRepetir) || (debeUsarMientras && !usoMientras))
        {
            badge--;
            if (debeUsarSi && !usoSi)
            {
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_SI");
            }
            if (debeUsarRepetir && !usoRepetir)
            {
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_REPETIR");
            }
            if (debeUsarMientras && !usoMientras)
            {
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_MIENTRAS");
            }
        }

        if (hayWarnings)
        {
            feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_ADVERTENCIAS");
            badge--;
        }

        // The bonus needs no penalty at all, an executed optimum above the written optimum, and no
        // more instructions written than that optimum; e.g. executed optimum 12, written optimum 5
        // and 5 instructions written give 5.
        if (badge == 4)
        {
            if ((cantOptimaInstruccionesEjecutadas > cantOptimaInstruccionesEscritas) && (cantidadInstruccionesEscritas <= cantOptimaInstruccionesEscritas))
            {
                badge++;
            }
        }

        // Checked last, so it overrides any earlier result including 5; a 4 or 5 therefore
        // survives only when the executed count equals the optimum exactly. Drone and Perrobot
        // append a robot-specific tip, other robots none.
        if (cantidadInstruccionesEjecutadas < cantOptimaInstruccionesEjecutadas)
        {
            badge = 1;
            switch (robotUsado.GetType().ToString())
            {
                case "RobotDrone":
                    feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_TODOS_COFRES");
                    break;
                case "RobotPerrobot":
                    feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text + Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_TODAS_TIERRAS");
                    break;
            }
        }

        // The feedback panel's "0" child is not switched off here. resetearFeedback only turns off
        // 1 to 5. On the badge panel the badge shown before, 0 or an earlier one, gives way to
        // this run's, whose name is written below.
        feedbackPanel.transform.Find("Panel").Find("Badge").Find(badge.ToString()).gameObject.SetActive(true);
        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find("0").gameObject.SetActive(false);
        for (int i = 1; i <= 5; i++)
            insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find(i.ToString()).gameObject.SetActive(false);
        insigniaConseguidaPanel.transform.Find("Panel").Find("Badge").Find(badge.ToString()).gameObject.SetActive(true);

        // Levels 5 and 4 replace the tips with one message, losing nothing because reaching them
        // means no penalty appended any; levels 3 to 1 keep the accumulated tips. The default
        // branch never runs since badge is always 1 to 5 here.
        switch (badge)
        {
            case 5:
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_LEGENDARIO");
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Subtitulo").Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO");
                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO");
                break;
            case 4:
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Tips").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_OPTIMO");
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Subtitulo").Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO");
                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO");
                break;
            case 3:
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Subtitulo").Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO");
                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO");
                break;
            case 2:
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Subtitulo").Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO");
                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO");
                break;
            case 1:
                feedbackPanel.transform.Find("Panel").Find("Feedback").Find("Subtitulo").Find("Text").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE");
                insigniaConseguidaPanel.transform.Find("Panel").Find("Nombre Insignia").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE");
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Saves the badge left by the last calcularFeedback, so it must run after it; before any
    /// calculation it would store the initial 4.
    /// </summary>
    public void guardarResultado() {

        // The letter matches the key suffixes read by inicializarFeedback; an unmatched robot type
        // leaves it empty.
        string robotRequest = String.Empty;
        switch (robotUsado.GetType().ToString())
        {
            case "RobotExplorador":
                robotRequest = "e";
                break;
            case "RobotLaserbot":
                robotRequest = "l";
                break;
            case "RobotDrone":
                robotRequest = "d";
                break;
            case "RobotPerrobot":
                robotRequest = "p";
                break;
        }
    
        int escenarioId = Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["id"].AsInt;

        if ((!Singleton<EscenariosSingleton>.Instance.jsonEscenarioSeleccionado["esEscenarioCustom"].AsBool))
        {
            // Stored progress only rises: a 3 after an earlier 4 keeps 4.
            if (Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenarioId + robotRequest] < badge)
            {
                Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + escenarioId + robotRequest] = badge;
            }
        }
        else
        {
            // Custom scenarios keep one best value per robot in separate fields, under the same
            // only-higher rule.
            switch (robotUsado.GetType().ToString())
            {
                case "RobotExplorador":
                    if (Singleton<DataSingleton>.Instance.progresoEscenarioCustomE < badge)
                    {
                        Singleton<DataSingleton>.Instance.progresoEscenarioCustomE = badge;
                    }
                    break;
                case "RobotLaserbot":
                    if (Singleton<DataSingleton>.Instance.progresoEscenarioCustomL < badge)
                    {
                        Singleton<DataSingleton>.Instance.progresoEscenarioCustomL = badge;
                    }
                    break;
                case "RobotDrone":
                    if (Singleton<DataSingleton>.Instance.progresoEscenarioCustomD < badge)
                    {
                        Singleton<DataSingleton>.Instance.progresoEscenarioCustomD = badge;
                    }
                    break;
                case "RobotPerrobot":
                    if (Singleton<DataSingleton>.Instance.progresoEscenarioCustomP < badge)
                    {
                        Singleton<DataSingleton>.Instance.progresoEscenarioCustomP = badge;
                    }
                    break;
            }
        }

        // Scenario ids 4, 6 and 8 unlock Laserbot, Drone and Perrobot; robotConseguido is set only
        // when the robot was not owned yet, so a replay leaves it as it was, while the ownership
        // flag is set every time.
        switch (escenarioId)
        {
            case 4:
                if (!Singleton<DataSingleton>.Instance.tieneLaserbot)
                {
                    Singleton<DataSingleton>.Instance.robotConseguido = "Laserbot";
                }
                Singleton<DataSingleton>.Instance.tieneLaserbot = true;
                break;
            case 6:
                if (!Singleton<DataSingleton>.Instance.tieneDrone)
                {
                    Singleton<DataSingleton>.Instance.robotConseguido = "Drone";
                }
                Singleton<DataSingleton>.Instance.tieneDrone = true;
                break;
            case 8:
                if (!Singleton<DataSingleton>.Instance.tienePerrobot)
                {
                    Singleton<DataSingleton>.Instance.robotConseguido = "Perrobot";
                }
                Singleton<DataSingleton>.Instance.tienePerrobot = true;
                break;
        }

        //Guardar resultado local o en servidor

        if (Singleton<DataSingleton>.Instance.modoOffline)
        {
            // Runs after the progress and unlock updates above; offline the GUARDAR_LOCAL event is
            // raised, online a coroutine sends progress and reports through the notifications
            // object.
            Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
        }
        else
        {
            StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));
        }

        // ultimoEscenarioResuelto only moves forward, taking escenarioEnCurso when that is equal
        // or higher.
        if (Singleton<EscenariosSingleton>.Instance.escenarioEnCurso >= Singleton<EscenariosSingleton>.Instance.ultimoEscenarioResuelto)
        {
            Singleton<EscenariosSingleton>.Instance.ultimoEscenarioResuelto = Singleton<EscenariosSingleton>.Instance.escenarioEnCurso;
        }
    }

    /// <summary>
    /// calcularFeedback must come first because it sets the badge that guardarResultado stores, and
    /// the panel opens only once both have finished.
    /// </summary>
    public void mostrarFeedback()
    {
        calcularFeedback();
        guardarResultado();
        feedbackPanel.SetActive(true);
    }
}
