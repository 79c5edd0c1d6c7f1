/*
 * While the idle state runs, counts down 1000 state updates. After that, each update has a 0.1
 * percent chance to set bailar and restart the countdown.
 */
using UnityEngine;

public class LaserbotIdle : StateMachineBehaviour
{
    private int baileCooldown;


    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The countdown is measured in state updates, not seconds, so the real wait depends on the
        // frame rate.
        baileCooldown = 1000;
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
        if(baileCooldown == 0)
        {
            // A value below 0.1 out of 100 is a one-in-a-thousand chance per update.
            if (Random.Range(0f, 100f) < 0.1f)
            {
                animator.SetBool("bailar", true);
                baileCooldown = 1000;
            }
        }
        else
        {
            baileCooldown--;
        }
        
    }

}
