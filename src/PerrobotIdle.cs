/*
 * While the idle state runs, counts down 1000 state updates. After that, each update has a 0.1
 * percent chance to set idle1 or idle2 and restart the countdown.
 */
using UnityEngine;

public class PerrobotIdle : StateMachineBehaviour
{
    private int idleCooldown;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Reset on every entry to the state, so each visit waits the full count again.
        idleCooldown = 1000;
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if(idleCooldown == 0)
        {
            if (Random.Range(0f, 100f) < 0.1f)
            {
                // Even odds between the two idle variants.
                if (Random.Range(0f, 100f) < 50f)
                {
                    animator.SetBool("idle1", true);
                }
                else
                {
                    animator.SetBool("idle2", true);
                }
                idleCooldown = 1000;
            }
        }
        else
        {
            idleCooldown--;
        }
    }

}
