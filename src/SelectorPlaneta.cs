/*
 * Shows a planet-selection panel and travels to the chosen planet after saving progress. mostrar
 * always unlocks planet 1, and unlocks planets 2 and 3 only when the previous planet's progress is
 * above zero, dimming the locked ones. It also disables the current planet's button and hands the
 * cursor to the UI. ir starts guardarEIr, which sets the ship-spawn flag, saves, restores
 * controls, and loads either the planet scene or its intro cinematic depending on cinematic
 * progress. cerrar leaves without travelling.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelectorPlaneta : MonoBehaviour 
{
	public int planetaActual;
	public GameObject FPS;
	public GameObject menu;
	public GameObject acciones;
	public GameObject guardando;
	public GameObject notificacionesHelper;

	public void mostrar () 
	{
		// Planet 1's lock is hidden unconditionally, and only its button state depends on the
		// current planet.
		transform.Find("Planetas").Find("Planeta1").Find("Candado").gameObject.SetActive(false);
		if(planetaActual == 1)
        {
            transform.Find("Planetas").Find("Planeta1").GetComponent<Button>().enabled = false;
        }
        else
        {
        	transform.Find("Planetas").Find("Planeta1").GetComponent<Button>().enabled = true;
        }

        if(Singleton<DataSingleton>.Instance.progresoPlanetas["planet1"] > 0)
        {
        	transform.Find("Planetas").Find("Planeta2").Find("Candado").gameObject.SetActive(false);
        	// The current planet's button is disabled, but its alpha is left as it is.
        	if(planetaActual == 2)
	        {
	            transform.Find("Planetas").Find("Planeta2").GetComponent<Button>().enabled = false;
	        }
	        else
	        {
	        	transform.Find("Planetas").Find("Planeta2").GetComponent<Button>().enabled = true;
	        	Color c = transform.Find("Planetas").Find("Planeta2").GetComponent<Image>().color;
                c.a = 1f;
                transform.Find("Planetas").Find("Planeta2").GetComponent<Image>().color = c;
	        }
        }
        else
        {
        	transform.Find("Planetas").Find("Planeta2").GetComponent<Button>().enabled = false;
        	Color c = transform.Find("Planetas").Find("Planeta2").GetComponent<Image>().color;
            // Locked planets drop to 20 percent alpha and cannot be clicked. The "Candado" lock is
            // not touched in this branch.
            c.a = 0.2f;
            transform.Find("Planetas").Find("Planeta2").GetComponent<Image>().color = c;
        }

        if(Singleton<DataSingleton>.Instance.progresoPlanetas["planet2"] > 0)
        {
        	transform.Find("Planetas").Find("Planeta3").Find("Candado").gameObject.SetActive(false);
        	if(planetaActual == 3)
	        {
	            transform.Find("Planetas").Find("Planeta3").GetComponent<Button>().enabled = false;
	        }
	        else
	        {
	        	transform.Find("Planetas").Find("Planeta3").GetComponent<Button>().enabled = true;
	        	Color c = transform.Find("Planetas").Find("Planeta3").GetComponent<Image>().color;
            	c.a = 1f;
            	transform.Find("Planetas").Find("Planeta3").GetComponent<Image>().color = c;
	        }
        }
        else
        {
        	transform.Find("Planetas").Find("Planeta3").GetComponent<Button>().enabled = false;
        	Color c = transform.Find("Planetas").Find("Planeta3").GetComponent<Image>().color;
            c.a = 0.2f;
            transform.Find("Planetas").Find("Planeta3").GetComponent<Image>().color = c;
        }

        FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
        menu.GetComponent<Menu>().desabilitar();
        acciones.SetActive(false);
        gameObject.SetActive(true);
	}

	public void ir(int idPlaneta)
	{
		StartCoroutine(guardarEIr(idPlaneta));
	}

	private IEnumerator guardarEIr(int idPlaneta)
	{
		// A planet that already has progress spawns the player at the ship pose, which
		// PlanetaHelper reads and clears on arrival.
		if(Singleton<DataSingleton>.Instance.progresoPlanetas["planet" + idPlaneta] > 0)
		{
			Singleton<DataSingleton>.Instance.spawnearEnNave = true;
		}
		else
		{
			Singleton<DataSingleton>.Instance.spawnearEnNave = false;
		}
		guardando.SetActive(true);
		// Offline, the local-save event fires without waiting. Online, this coroutine waits for
		// the save to finish before any scene loads.
		if(Singleton<DataSingleton>.Instance.modoOffline)
		{
			Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
		}
		else
		{
			yield return StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));
		}
		guardando.SetActive(false);
		FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
		menu.GetComponent<Menu>().habilitar();
		acciones.SetActive(true);
		gameObject.SetActive(false);
		// Ids 0 and 1 both lead to planet 1. Any other id loads no scene and leaves the panel
		// closed.
		switch(idPlaneta)
		{
			case 0:
			case 1:
				// Cinematic progress above zero means the intro was seen, which PlanetaHelper sets
				// to 1 on first entry, so the planet scene loads directly.
				if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic1"] > 0)
				{
					SceneManager.LoadScene("Planeta1");
				}
				else
				{
					SceneManager.LoadScene("CinematicaIntroduccion1");
				}
				break;
			case 2:
				if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic2"] > 0)
				{
					SceneManager.LoadScene("Planeta2");
				}
				else
				{
					SceneManager.LoadScene("CinematicaSegundoPlaneta1");
				}
				break;
			case 3:
				if(Singleton<DataSingleton>.Instance.progresoCinematicas["cinematic3"] > 0)
				{
					SceneManager.LoadScene("Planeta3");
				}
				else
				{
					SceneManager.LoadScene("CinematicaTercerPlaneta1");
				}
				break;
		}
	}

	public void cerrar()
    {
        FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
        menu.GetComponent<Menu>().habilitar();
        acciones.SetActive(true);
        gameObject.SetActive(false);
    }
}
