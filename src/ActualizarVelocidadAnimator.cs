/*
 * Each frame this animator state runs, sets the animator's playback speed from the value of the
 * scene object named Slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActualizarVelocidadAnimator : StateMachineBehaviour
{
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.speed = GameObject.Find("Slider").GetComponent<Slider>().value;
    }
}
