// Stand-in for Unity's Animator, Avatar, AnimatorStateInfo and StateMachineBehaviour (plain: nothing animates,
// the Animator keeps its parameters; no state machine runs, so the StateMachineBehaviour callbacks are never raised).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Avatar : Object
	{
	}

	public struct AnimatorStateInfo
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();

		public Avatar avatar { get; set; }
		public float speed { get; set; } = 1f;

		public void SetBool(string name, bool value) { m_Params[name] = value; }
		public void SetFloat(string name, float value) { m_Params[name] = value; }

		public float GetFloat(string name)
		{
			object v;
			return m_Params.TryGetValue(name, out v) && v is float ? (float)v : 0f;
		}
	}

	// In Unity a ScriptableObject; nothing here needs that level.
	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}
}
