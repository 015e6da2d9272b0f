/*
 * On click, makes Block active and opens the PL popup list.
 */
using UnityEngine;


namespace lanbevio
{
	public class BlockShow : MonoBehaviour {

		public GameObject Block;
		public UIPopupList PL;
		public UIInput UI;
	
	
		public void OnClick()
		{
			// Deactivating first means an already shown Block reruns its enable callbacks.
			if (Block.activeSelf == true) Block.SetActive(false);
			
			Block.SetActive(true);
			PL.Show();
	
	
		}
	
	}
}
