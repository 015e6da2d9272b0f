/*
 * At start, takes the object five levels down under the first child, or under the second child
 * when the first has none; if neither has children, Head keeps its assigned value.
 */
using UnityEngine;

namespace lanbevio
{
	public class HeadFind : MonoBehaviour
	{
		public Transform Head;
		// Use this for initialization
		void Start ()
		{
			if(transform.GetChild(0).childCount>0)
			{
				Head = transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(0);
			}else if(transform.GetChild(1).childCount>0)
			{
				Head = transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0);
			}
		}
	}
}
