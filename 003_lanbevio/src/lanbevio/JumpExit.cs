/*
 * Clears the animator's Jump flag whenever the animator state carrying this behaviour is exited.
 */
using UnityEngine;

namespace lanbevio
{
    public class JumpExit : StateMachineBehaviour
    {
        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.SetBool("Jump", false);
        }
    }
}
