/*
 * Holds Inspector references and a position and rotation pair for other code to read; it has no
 * behaviour.
 */
using UnityEngine;
namespace lanbevio
{
	public class Relocate : MonoBehaviour {
		public GameObject DynamicItem,DynamicETC,HidePoint;
		public Vector3 Pos,Rot;
		public Transform ItemPos;
	}
}
