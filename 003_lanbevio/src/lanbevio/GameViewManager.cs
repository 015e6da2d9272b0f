/*
 * Exposes the scene's UI references to other scripts through the static VM, assigned in Start, and
 * handles the reconnect, ad-close and help-view buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
namespace lanbevio
{ 
public class GameViewManager : MonoBehaviour
	{
		public static GameViewManager VM;

		public UI_AlertText Alert,Info,Info2;
		public UI_CountText Count;
		public GameObject EnterRoomLoading ;
		public UIManager UM;

		public GameObject Menu, Joystick, GamePanel,InfoPanel,JoystickCanvas,Adview;

		public GameObject Login, Loading,Reconnect;
        
        public GameObject GuidePanelCanvas, IngnoreEventPanel, UserListButton, LeftRoomButton;

		// Use this for initialization
		void Start()
		{
			// Other scripts can reach this instance through VM only after this Start has run.
			VM = this;
			VM.inLogin();
		}


        public void inLogin()
		{
			
		}

		public void inMenu()
		{
			
		}

		public void inGame()
		{
			
		}

		public void ADdis()
		{
			Adview.SetActive(false);
		}

		public void onReconnect()
		{
			// Disconnects if connected or still connecting, then reloads the MainUI scene.
			if (PhotonNetwork.connected || PhotonNetwork.connecting) {
				PhotonNetwork.Disconnect ();
			}
			SceneManager.LoadScene ("MainUI");
		}

		/**
		 * 打開幫助視窗的按鈕
		 */
		public void onHelpViewOpen()
		{
			// Does nothing when GuidePanelCanvas is unassigned; otherwise it also shows the
			// event-blocking panel and the close button and notifies the help scroll view.
			if( GuidePanelCanvas )
			{
				GuidePanelCanvas.SetActive( true );
				IngnoreEventPanel.SetActive( true );
				GameManager.GM.HelpViewCloseButton.SetActive( true );
				GameManager.GM.HelpViewScroll.onHelpViewClicked();
			}
		}

		/**
		 * 關閉幫助視窗的按鈕
		 */
		public void onHelpViewClose()
		{
			IngnoreEventPanel.SetActive( false );
			GuidePanelCanvas.SetActive( false );
		}
	}
}
