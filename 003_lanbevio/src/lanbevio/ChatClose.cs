/*
 * On click, shows or hides the chat panel and its button together, and swaps UT's texture to
 * match.
 */
using UnityEngine;

namespace lanbevio
{
	public class ChatClose : MonoBehaviour {
	
		public GameObject Chat;
		public GameObject ChatButton;
		public Texture UT1;
		public Texture UT2;
		public UITexture UT;
	
		public void OnClicked()
		{
			// Only Chat's own active state is checked, and ChatButton is set to match it; hidden
			// shows UT2, shown shows UT1.
			if (Chat.GetActive())
			{
				Chat.SetActive(false);
				ChatButton.SetActive(false);
				UT.mainTexture = UT2;
			}
			else
			{
				Chat.SetActive(true);
				ChatButton.SetActive(true);
				UT.mainTexture = UT1;
			}
		}
			
	}
}
