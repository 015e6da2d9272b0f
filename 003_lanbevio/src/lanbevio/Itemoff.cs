/*
 * On click, sets the first child's UITexture to v and this object's own UITexture to d.
 */
using UnityEngine;

namespace lanbevio
{
	public class Itemoff : MonoBehaviour
	{
		public Texture v;
		public Texture x;
		public Texture a;
		public Texture d;
		public void OnClicked()
		{
			transform.GetChild (0).GetComponent<UITexture> ().mainTexture = v;
			transform.GetComponent<UITexture> ().mainTexture = d;
		}
	}
}
