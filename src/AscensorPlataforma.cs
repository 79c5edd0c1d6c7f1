/*
 * Starts the referenced lift when an object tagged "fps" enters this platform's trigger volume.
 */
using UnityEngine;

public class AscensorPlataforma : MonoBehaviour {

    public GameObject ascensor;
    public bool esAbajo;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "fps")
        {
            // The upper platform fires only when the lift's base-layer state is tagged Nada or
            // Arriba, and the lower one only when it is tagged Abajo; any other tag fires nothing.
            if (!esAbajo && (ascensor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash == Animator.StringToHash("Nada") || ascensor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash == Animator.StringToHash("Arriba"))) 
                ascensor.GetComponent<Animator>().SetTrigger("usar");
            else if (esAbajo && ascensor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash == Animator.StringToHash("Abajo"))
                ascensor.GetComponent<Animator>().SetTrigger("usar");
        }
    }
}
