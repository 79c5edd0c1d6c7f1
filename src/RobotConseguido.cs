/*
 * Shows a panel for a newly obtained robot. Start hides all four robot models, reveals the one
 * named in shared data, and clears that name so it shows once, then gives the cursor to the UI.
 * cerrar returns control to the player and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class RobotConseguido : MonoBehaviour 
{
	public GameObject FPS;
	public GameObject menu;
    public GameObject acciones;

	// Use this for initialization
	void Start () 
	{
		transform.Find("Robots").Find("Explorador").gameObject.SetActive(false);
		transform.Find("Robots").Find("Laserbot").gameObject.SetActive(false);
		transform.Find("Robots").Find("Drone").gameObject.SetActive(false);
		transform.Find("Robots").Find("Perrobot").gameObject.SetActive(false);
		if(Singleton<DataSingleton>.Instance.robotConseguido != string.Empty)
		{
			// The stored value must match a child name under "Robots".
			transform.Find("Robots").Find(Singleton<DataSingleton>.Instance.robotConseguido).gameObject.SetActive(true);
		}
		Singleton<DataSingleton>.Instance.robotConseguido = string.Empty;

        FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = false;
        menu.GetComponent<Menu>().desabilitar();
        acciones.SetActive(false);
	}

    public void cerrar()
    {
        FPS.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
        menu.GetComponent<Menu>().habilitar();
        acciones.SetActive(true);
        gameObject.SetActive(false);
    }
}
