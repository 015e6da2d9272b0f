/*
 * Gives the Animator a random playback speed each time the state is entered.
 */
using UnityEngine;
namespace lanbevio
{
	public class RandomSpeed : StateMachineBehaviour {
		 override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
			// Float Range includes both ends, so speed lies in [0.8, 2.2]. It sets the whole
			// Animator's speed, not just this state's.
			animator.speed=UnityEngine.Random.Range(0.8f,2.2f);
		}
	}
}
