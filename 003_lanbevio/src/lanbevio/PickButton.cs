/*
 * When clicked, darkens the texture and disables the collider for 0.5 s, then restores white and
 * re-enables it; both components are fetched on first click.
 */
using UnityEngine;

namespace lanbevio{
	public class PickButton : MonoBehaviour {
		private UITexture UT;
		private BoxCollider BC;
		public void OnClicked(){
			if(UT==null){
				UT = GetComponent<UITexture>();
			}
			if(BC==null){
				BC = GetComponent<BoxCollider>();
			}
			UT.color = Color.black;
			BC.enabled = false;
			Invoke("Active",0.5f);
		}

		void Active(){
			UT.color = Color.white;
			BC.enabled = true;
		}
	}
}
