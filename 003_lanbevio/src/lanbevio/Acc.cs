/*
 * Component holding a Left flag and three Vector3 values, all set in the inspector.
 */
using UnityEngine;

namespace lanbevio
{
	public class Acc : MonoBehaviour {
		
		public bool Left;
		
		public Vector3 pos;
		public Vector3 scale;
		public Vector3 rote;
	}
}
