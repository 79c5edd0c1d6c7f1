/*
 * Supplies a localized action prompt and fires the configured trigger on the referenced object's
 * Animator.
 */
using UnityEngine;

public class AnimationTrigger : MonoBehaviour {

    public GameObject animator;
    public string trigger;

    public string pedirAccion() {
        return Singleton<I18n>.Instance.getString("PLANETAS_DESTRUIR_PARED");
    }

    public void ejecutarAccion() {
        animator.GetComponent<Animator>().SetTrigger(trigger);
    }

}
