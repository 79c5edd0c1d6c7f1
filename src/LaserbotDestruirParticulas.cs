/*
 * Shows the Laser Rapido object on the robot's right arm while this animator state is active and
 * hides it again on exit. Both callbacks use the same hierarchy path, and renaming any part of it
 * makes Find return null.
 */
using UnityEngine;

public class LaserbotDestruirParticulas : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.transform.Find("Armature/torso/brazoSuperiorDerecho/brazoInferiorDerecho/Cube.003/Laser Rapido").gameObject.SetActive(true);
    }

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.transform.Find("Armature/torso/brazoSuperiorDerecho/brazoInferiorDerecho/Cube.003/Laser Rapido").gameObject.SetActive(false);
    }
}
