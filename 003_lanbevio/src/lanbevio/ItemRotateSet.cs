/*
 * Applies the Euler angles in v as the local rotation at start.
 */
using UnityEngine;

namespace lanbevio
{
	public class ItemRotateSet : MonoBehaviour
	{
		public Vector3 v;
		void Start ()
		{
			transform.localRotation=Quaternion.Euler(v);
		}
	}
}
