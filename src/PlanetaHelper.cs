/*
 * Sets up the player on entering a planet scene and keeps the player's pose mirrored into shared
 * save data. Start chooses the spawn: the ship pose when the spawn flag is set, which it then
 * clears; the saved pose when the saved planet is this one; otherwise a one-line intro dialogue.
 * It then records this planet and marks its cinematic as seen, saving once if either changed, and
 * shows the robot panel when a robot is pending. Update copies the first-person position and Euler
 * rotation into the shared data each frame, so the next save or reload restores them.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One dialogue entry as consumed by Dialogos, made of a message plus its reply text.
/// </summary>
public struct Dialogo
{
    public string mensaje;
    public string respuesta;
}

public class PlanetaHelper : MonoBehaviour 
{
	public int idPlaneta;
	public GameObject FPS;
	public GameObject notificacionesHelper;
	public Vector3 posicionEnNave;
    public Vector3 rotacionEnNave;
    public GameObject dialogosHelper;
    public GameObject robotConseguido;
    [TextArea(3,10)]
    public string dialogoInicial;
    public string respuestaInicial;
    public GameObject teclas;
    public GameObject fpc;
    
	// Use this for initialization
	void Start () {
        bool hayQueGuardar = false;

        List<Dialogo> lda = new List<Dialogo>();

        Dialogo d = new Dialogo();
        // Both fields hold localization keys, and the lookups turn them into display text.
        d.mensaje = Singleton<I18n>.Instance.getString(dialogoInicial);
        d.respuesta = Singleton<I18n>.Instance.getString(respuestaInicial);

        lda.Add(d);

		if(Singleton<DataSingleton>.Instance.spawnearEnNave)
		{
                FPS.transform.localRotation = Quaternion.Euler(rotacionEnNave);
                FPS.transform.localPosition = posicionEnNave;
			Singleton<DataSingleton>.Instance.spawnearEnNave = false;
		}
		else if(Singleton<DataSingleton>.Instance.planet == idPlaneta)
		{
			FPS.transform.localRotation = Quaternion.Euler(Singleton<DataSingleton>.Instance.rotX, Singleton<DataSingleton>.Instance.rotY, Singleton<DataSingleton>.Instance.rotZ);
			FPS.transform.localPosition = new Vector3(Singleton<DataSingleton>.Instance.posX, Singleton<DataSingleton>.Instance.posY, Singleton<DataSingleton>.Instance.posZ);
		}
		else
		{
            dialogosHelper.GetComponent<Dialogos>().iniciarDialogos(lda, delegate(){
                // Only planet 1 shows the key help after the intro, and it frees the cursor so
                // that panel can be closed.
                if(idPlaneta == 1)
                {
                    teclas.SetActive(true);
                    fpc.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
                }
            });
		}

		if(Singleton<DataSingleton>.Instance.planet != idPlaneta)
		{
			Singleton<DataSingleton>.Instance.planet = idPlaneta;
			hayQueGuardar = true;
		}

		if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic" + idPlaneta] == 0)
		{
			Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic" + idPlaneta] = 1;
			hayQueGuardar = true;
		}

		// The flag batches both possible changes into a single save.
		if(hayQueGuardar)
		{
			if(Singleton<DataSingleton>.Instance.modoOffline)
			{
				Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
			}
			else
			{
				StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));
			}
			hayQueGuardar = false;
		}

		// RobotConseguido shows this value and clears it when its own Start runs.
		if(Singleton<DataSingleton>.Instance.robotConseguido != string.Empty)
		{
			robotConseguido.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		Singleton<DataSingleton>.Instance.posX = FPS.transform.localPosition.x;
		Singleton<DataSingleton>.Instance.posY = FPS.transform.localPosition.y;
		Singleton<DataSingleton>.Instance.posZ = FPS.transform.localPosition.z;
		Singleton<DataSingleton>.Instance.rotX = FPS.transform.localRotation.eulerAngles.x;
		Singleton<DataSingleton>.Instance.rotY = FPS.transform.localRotation.eulerAngles.y;
		Singleton<DataSingleton>.Instance.rotZ = FPS.transform.localRotation.eulerAngles.z;
	}
}
