/*
 * Chooses which child particle effect digging uses, based on the Slider value. Update reselects it
 * every frame, and particulasExcavar activates the current choice.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParticulasTierra : MonoBehaviour
{
    private Slider slider;
    private GameObject particulasActuales;

    public void Start(){
        slider = GameObject.Find("Slider").GetComponent<Slider>();

        particulasActuales = gameObject.transform.Find("Excavar Particulas Rapido").gameObject; 
    }

    public void particulasExcavar(){
        particulasActuales.SetActive(true);
    }

    public void Update(){
        // Below 1.3 selects Lento, below 2.1 selects Medio, and anything else selects Rapido; for
        // example, 1.5 gives Medio.
        if (slider.value < 1.3){
            particulasActuales = gameObject.transform.Find("Excavar Particulas Lento").gameObject;
        } else if (slider.value < 2.1){
            particulasActuales = gameObject.transform.Find("Excavar Particulas Medio").gameObject;
        } else{
            particulasActuales = gameObject.transform.Find("Excavar Particulas Rapido").gameObject;
        }
    } 
}
