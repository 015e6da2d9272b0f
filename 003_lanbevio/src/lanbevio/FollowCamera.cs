using System.Collections.Generic;
using UnityEngine;

namespace lanbevio
{
	/// <summary>
	/// On the main camera. With a Target (a player's ViewPoint) the camera takes the target's
	/// rotation and position, lowered by Low while crouching; with none it stays where the
	/// spectator controls move it.
	/// </summary>
	public class FollowCamera : MonoBehaviour
	{
		public Transform Target;

		public float Low;

		/// <summary>The camera's listener, set in the inspector; its position stands for the view when there is no Target.</summary>
		public AudioListener AL;

		void LateUpdate()
		{
			if (Target != null)
			{
				transform.position = Target.position + new Vector3(0f, Low, 0f);
				transform.rotation = Target.rotation;
			}
		}

		/// <summary>
		/// The spectator's find-hider button: follows a random living hider, or does nothing when
		/// none is left.
		/// </summary>
		public void RandomView()
		{
			List<Transform> views = new List<Transform>();
			Transform hider = GameManager.GM.Hider;
			for (int i = 0; i < hider.childCount; i++)
			{
				Player_Controller pc = hider.GetChild(i).GetComponent<Player_Controller>();
				if (pc.Alive)
				{
					views.Add(pc.ViewPoint);
				}
			}
			if (views.Count > 0)
			{
				Target = views[Random.Range(0, views.Count)];
			}
		}
	}
}
