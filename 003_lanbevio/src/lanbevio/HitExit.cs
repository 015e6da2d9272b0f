/*
 * Clears the animator's Hit bool whenever the attached state is exited.
 */
using UnityEngine;

namespace lanbevio
{
	public class HitExit : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{

			animator.SetBool("Hit",false);


		}
	}
}
