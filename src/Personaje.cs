/*
 * Shows the player an action prompt. Entering a trigger whose tag appears in the switch looks up
 * the matching component and asks it for prompt text with pedirAccion. If text comes back, the
 * prompt shows it and Space is armed to call that component's ejecutarAccion. Both methods are
 * called by reflection by name, so each listed component needs public parameterless methods with
 * those names, with pedirAccion returning a string. Leaving any trigger hides the prompt and
 * disarms Space.
 */
using UnityEngine;
using UnityEngine.UI;

public class Personaje : MonoBehaviour {
    public GameObject acciones;
	/// <summary>
	/// Stays true after the action runs, so Space can repeat it until the player leaves the
	/// trigger.
	/// </summary>
	bool accionDisponible;
	protected Generico accionCallback; 

    public delegate void Generico();

	void Update(){
		if(accionDisponible && Input.GetKeyDown(KeyCode.Space)){
			accionCallback();
		}
	}

	void OnTriggerEnter(Collider col) {
		// This is UnityEngine.Object, so the null tests below use Unity's equality, which also
		// treats destroyed components as null.
		Object obj = null;
		switch (col.gameObject.tag)
        {
            // Every case follows the same steps; only the tag and the component type differ.
            case "entradaEscenario":
				obj = col.GetComponent<EntradaEscenario>();
                if (obj != null) {
					// A null text leaves both the prompt and accionDisponible as they were, so an
					// earlier target stays armed.
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						// The lambda captures obj, so Space acts on the component found here until
						// a later entry replaces the callback.
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
                break;
            case "npcMision":
                obj = col.GetComponent<NpcMision>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible= true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "objetivoMision":
				obj = col.GetComponent<ObjetivoMision>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "nave":
				obj = col.GetComponent<Nave>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "ascensor":
				obj = col.GetComponent<Ascensor>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "animation":
				obj = col.GetComponent<AnimationTrigger>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "droneLibro":
                obj = col.GetComponent<DroneLibro>();
                if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible = true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
			case "piratasMision":
				obj = col.GetComponent<PiratasMision>();
				if (obj != null) {
					string texto = (string) obj.GetType().GetMethod("pedirAccion").Invoke(obj, null);
					if(texto != null){
						acciones.transform.Find("Espacio").Find("Texto").GetComponent<Text>().text = texto;
						acciones.transform.Find("Espacio").gameObject.SetActive(true);
						accionDisponible= true;
						accionCallback = () =>
						{
							obj.GetType().GetMethod("ejecutarAccion").Invoke(obj, null);
						};
					}
				}
				break;
        }
    }
    /// <summary>
    /// Fires for any collider that leaves, tagged or not, so leaving one trigger while still inside
    /// another also hides the prompt.
    /// </summary>
    private void OnTriggerExit(Collider col)
    {
		if(acciones != null){
			acciones.transform.Find("Espacio").gameObject.SetActive(false);
			accionDisponible = false;
		}
    }
}
