/*
 * Destroys its own game object two seconds after it starts.
 */
using UnityEngine;

namespace lanbevio
{
	public class Hit : MonoBehaviour
	{
		bool mine;
		// Use this for initialization
		void Start ()
		{
			Invoke ("destroythis", 2);
		}
		void destroythis()
		{
			Destroy (gameObject);
		}
	}
}
