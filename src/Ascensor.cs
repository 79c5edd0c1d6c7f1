/*
 * Supplies a localized lift-action prompt; running the action fires the trigger "usar" on this
 * object's own Animator.
 */
using UnityEngine;

public class Ascensor : MonoBehaviour {

    public string pedirAccion() {
        return Singleton<I18n>.Instance.getString("PLANETAS_ASCENSOR_ACCION");
    }

    public void ejecutarAccion() {
        usarAscensor();
    }

    public void usarAscensor() {
        GetComponent<Animator>().SetTrigger("usar");
    }


}
