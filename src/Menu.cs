/*
 * Runs the in-game pause menu: a main panel, a list submenu of missions or scenarios, and an info
 * submenu for one entry, each opened and closed with animator triggers. Three flags record which
 * panels are open, so close triggers only reach open panels and the open sound only plays when a
 * panel really opens. Dialogos and Objetivos switch the menu off with desabilitar while their own
 * panels are shown. salir saves progress and returns to the online or offline main menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;

public class Menu : MonoBehaviour {
	public GameObject submenu;
	public GameObject submenuInfo;
	public GameObject botonMenu;
	public GameObject fpc;
	public GameObject guardando;
    public GameObject notificacionesHelper;

    public GameObject prefabEscenarioBoton;
    public GameObject prefabMisionBoton;

    public GameObject prefabEscenarioInfo;
    public GameObject prefabMisionInfo;
    /// <summary>
    /// True while the main panel is shut; Update uses it so M only opens the menu and Escape only
    /// closes it.
    /// </summary>
    private bool cerrado = true;
	private bool submenuCerrado = true;
    private bool submenuInfoCerrado = true;

    public List<int> escenarios;
    public List<int> misiones;
    /// <summary>
    /// When false, Update ignores M and Escape, and the menu button stays hidden.
    /// </summary>
    private bool habilitado = true;

	public void abrirMenu(){
		GetComponent<AudioSource>().Play();
		cerrado = false;
		botonMenu.SetActive(false);
		GetComponent<Animator>().SetTrigger("abrir");
	}

	/// <summary>
	/// Plays the sound even if nothing was open, then closes whichever panels are open and relocks
	/// the cursor.
	/// </summary>
	public void cerrarMenu(){
		GetComponent<AudioSource>().Play();
        if(!cerrado){
            GetComponent<Animator>().SetTrigger("cerrar");
            cerrado = true;
        }
		if(!submenuCerrado){
            submenu.GetComponent<Animator>().SetTrigger("cerrar");
            submenuCerrado = true;
        }
		if(!submenuInfoCerrado){
            submenuInfo.GetComponent<Animator>().SetTrigger("cerrar");
            submenuInfoCerrado = true;
        }
		fpc.GetComponent<FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
		botonMenu.SetActive(true);
	}
    public void abrirSubmenuMisiones(){
        // Destroy takes effect at the end of the frame, so the old buttons still sit in the panel
        // while the new ones are added.
        foreach (Transform child in submenu.transform.Find("Submenu").Find("Contenedor").Find("Panel")) {
            Destroy(child.gameObject);
        }
        GameObject boton;
        for (int i = 0; i < misiones.Count; i++){
            boton = Instantiate(prefabMisionBoton);
            boton.transform.SetParent(submenu.transform.Find("Submenu").Find("Contenedor").Find("Panel"));
            // The button carries the mission id and the name verMision, a method on this menu,
            // which it uses to open that mission's info.
            boton.GetComponent<BotonSubmenu>().id = misiones[i];
            boton.GetComponent<BotonSubmenu>().menu = this.gameObject;
            boton.GetComponent<BotonSubmenu>().metodo = "verMision";
            boton.transform.Find("Titulo").GetComponent<Text>().text = Singleton<MisionesSingleton>.Instance.misiones[misiones[i]].nombre;
            // States above NO_TOMADA get a label: TERMINADA shows the finished text, and any state
            // in between shows the in-progress text.
            if(Singleton<DataSingleton>.Instance.progresoMisiones["quest" + misiones[i].ToString()] > (int)MisionesSingleton.ProgresoMision.NO_TOMADA){
                if(Singleton<DataSingleton>.Instance.progresoMisiones["quest" + misiones[i].ToString()] == (int)MisionesSingleton.ProgresoMision.TERMINADA){
                    boton.transform.Find("Estado").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("PLANETAS_MENU_ESTADO_MISION_TERMINADA");
                } else {
                    boton.transform.Find("Estado").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("PLANETAS_MENU_ESTADO_MISION_EN_PROGRESO");
                }
                
            } else {
                // Missions not yet taken keep their title but cannot be clicked and are drawn at
                // 20% opacity.
                boton.GetComponent<Button>().enabled = false;
                Color c = boton.GetComponent<Image>().color;
                c.a = 0.2f;
                boton.GetComponent<Image>().color = c;
            }


        }
        submenu.transform.Find("Titulo").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("PLANETAS_MENU_MISIONES_TITULO");
        // Switching lists first closes any open info panel, because it belongs to the previous
        // list.
        if(!submenuInfoCerrado){
            submenuInfo.GetComponent<Animator>().SetTrigger("cerrar");
            submenuInfoCerrado = true;
        }
        // The open trigger and sound fire only if the submenu was shut; switching between lists
        // just refills it.
        if(submenuCerrado){
            GetComponent<AudioSource>().Play();
            submenu.GetComponent<Animator>().SetTrigger("abrir");
        }
        submenuCerrado = false;
    }
	public void abrirSubmenuEscenarios(){
        foreach (Transform child in submenu.transform.Find("Submenu").Find("Contenedor").Find("Panel")) {
            Destroy(child.gameObject);
        }
        GameObject boton;
        for (int i = 0; i < escenarios.Count; i++){
            boton = Instantiate(prefabEscenarioBoton);
            boton.transform.SetParent(submenu.transform.Find("Submenu").Find("Contenedor").Find("Panel"));
            boton.GetComponent<BotonSubmenu>().id = escenarios[i];
            boton.GetComponent<BotonSubmenu>().menu = this.gameObject;
            boton.GetComponent<BotonSubmenu>().metodo = "verEscenario";
            // The scenario name is a translation key read from that scenario's JSON string, which
            // is parsed again for each button.
            boton.transform.Find("Titulo").GetComponent<Text>().text =
                Singleton<I18n>.Instance.getString(
                    SimpleJSON.JSON.Parse(Singleton<EscenariosSingleton>.Instance.escenarios[escenarios[i]])["nombre"]);
        }
        submenu.transform.Find("Titulo").GetComponent<Text>().text = Singleton<I18n>.Instance.getString("PLANETAS_MENU_ESCENARIOS_TITULO");
        if(!submenuInfoCerrado){
            submenuInfo.GetComponent<Animator>().SetTrigger("cerrar");
            submenuInfoCerrado = true;
        }
        if(submenuCerrado){
            GetComponent<AudioSource>().Play();
            submenu.GetComponent<Animator>().SetTrigger("abrir");
        }
        submenuCerrado = false;
    }
    /// <summary>
    /// Fills the info panel with the scenario's translated description and title, and turns on the
    /// badge for its best progress.
    /// </summary>
    public void verEscenario(int id){
        foreach (Transform child in submenuInfo.transform.Find("Submenu").Find("Contenedor").Find("Panel")) {
            Destroy(child.gameObject);
        }
        GameObject s = Instantiate(prefabEscenarioInfo);
        s.transform.SetParent(submenuInfo.transform.Find("Submenu").Find("Contenedor").Find("Panel"));
        s.transform.Find("Descripcion").GetComponent<Text>().text =
            Singleton<I18n>.Instance.getString(SimpleJSON.JSON.Parse(Singleton<EscenariosSingleton>.Instance.escenarios[id])["descripcion"]);
        var listaEstadoEscenario = new List<int>();
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id.ToString() + "e"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id.ToString() + "l"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id.ToString() + "d"]);
        listaEstadoEscenario.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + id.ToString() + "p"]);
        // The badge child is found by name: values 0, 3, 1, 0 give a max of 3 and activate the
        // child named "3". A child must therefore exist for every value that can occur.
        s.transform.Find("Insignia").Find(listaEstadoEscenario.Max().ToString()).gameObject.SetActive(true);
        submenuInfo.transform.Find("Titulo").GetComponent<Text>().text = Singleton<I18n>.Instance.getString(SimpleJSON.JSON.Parse(Singleton<EscenariosSingleton>.Instance.escenarios[id])["nombre"]);
        if(submenuInfoCerrado){
            GetComponent<AudioSource>().Play();
            submenuInfo.GetComponent<Animator>().SetTrigger("abrir");
        }
        submenuInfoCerrado = false;
    }
    /// <summary>
    /// Works like verEscenario but for a mission, and its text comes straight from the mission data
    /// without translation.
    /// </summary>
    public void verMision(int id){
        foreach (Transform child in submenuInfo.transform.Find("Submenu").Find("Contenedor").Find("Panel")) {
            Destroy(child.gameObject);
        }
        GameObject s = Instantiate(prefabMisionInfo);
        s.transform.SetParent(submenuInfo.transform.Find("Submenu").Find("Contenedor").Find("Panel"));
        s.transform.Find("Descripcion").GetComponent<Text>().text = Singleton<MisionesSingleton>.Instance.misiones[id].descripcion; 
        submenuInfo.transform.Find("Titulo").GetComponent<Text>().text = Singleton<MisionesSingleton>.Instance.misiones[id].nombre;
        if(submenuInfoCerrado){
            GetComponent<AudioSource>().Play();
            submenuInfo.GetComponent<Animator>().SetTrigger("abrir");
        }
        submenuInfoCerrado = false;
    }

    /// <summary>
    /// Keys are read on release, and while habilitado is false neither key has any effect.
    /// </summary>
    void Update(){
        if(habilitado){
            if(Input.GetKeyUp(KeyCode.M) && cerrado){
                abrirMenu();
            }
            if(Input.GetKeyUp(KeyCode.Escape) && !cerrado){
                cerrarMenu();
            }
        }
    }

    public void desabilitar(){
        habilitado = false;
        botonMenu.SetActive(false);
    }
    public void habilitar(){
        habilitado = true;
        botonMenu.SetActive(true);
    }

	public void salir(){
		StartCoroutine("salirC");
	}

	/// <summary>
	/// Online, the scene change waits for the save coroutine to finish; offline, it only fires the
	/// local save event. In both cases a two-second pause follows with the saving object shown,
	/// then the main menu scene for the current mode loads.
	/// </summary>
	IEnumerator salirC(){
		guardando.SetActive(true);
		if(Singleton<DataSingleton>.Instance.modoOffline){
			Singleton<EventManager>.Instance.TriggerEvent(EventManager.Events.GUARDAR_LOCAL);
		} else {
			yield return StartCoroutine(Singleton<EndpointsSingleton>.Instance.guardarProgreso(notificacionesHelper.GetComponent<NotificacionesHelper>().notificaciones));	
		}
        yield return new WaitForSeconds(2);
		if(Singleton<DataSingleton>.Instance.modoOffline){
			SceneManager.LoadScene("MenuOffline");
		} else {
			SceneManager.LoadScene("Menu");
		}
		
	}


}
