using UnityEngine;

public class DroneAgarrarParticulas : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The child is found by name directly under the animated object and is active only while
        // this state runs.
        animator.transform.Find("Agarrar Particulas").gameObject.SetActive(true);
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.transform.Find("Agarrar Particulas").gameObject.SetActive(false);
    }
}
