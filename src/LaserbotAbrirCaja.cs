using UnityEngine;

public class LaserbotAbrirCaja : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Only sets the flag here. Nothing in this class clears it.
        animator.SetBool("caja", true);
    }
}
