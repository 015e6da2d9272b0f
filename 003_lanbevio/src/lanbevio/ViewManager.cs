/*
 * Holds references to the main screens and alert widgets and exposes itself through the static VM
 * field, set in Start just before it switches to the login screen. inLogin, inMenu and inGame set
 * which top-level objects are active for each phase. The remaining methods hide the ad view,
 * reconnect by reloading the MainUI scene, and open or close the help guide.
 */
using UnityEngine;


using UnityEngine.SceneManagement;

namespace lanbevio{
public class ViewManager : MonoBehaviour {
    /// <summary>
    /// Set in Start, so it is unset for code that runs before this component's Start.
    /// </summary>
    public static ViewManager VM;
    public UI_AlertText Alert;
    public UI_AlertText Info;
    public UI_AlertText Info2;
    public UI_CountText Count;

    public GameObject EnterRoomLoading;

#region 메뉴창 찾기 
    public UIManager UM;
    public GameObject Menu;
    public GameObject InfoPanel;
    public GameObject Adview;
    public GameObject Login;
    public GameObject Loading;
    
	public GameObject Reconnect;
    public GameObject NickLoad;
    public GameObject GuidePanelCanvas;
    public GameObject IngnoreEventPanel;

    public GameObject MainUIBg;
    public GameObject MainUISettingButton;
    public GameObject MainUIShopButton;

    public GameObject GiftButton;
    public GameObject ShareButton;
    public GameObject ShequButton;
#endregion 

#region 초기화 함수 
    // Use this for initialization
    void Start () { VM = this; VM.inLogin(); }
#endregion



#region 메뉴 조작 함수 


    public void inLogin()
    {
        Login.SetActive(true);
        Reconnect.SetActive(false);
        UM.allClose();
        Count.dontCount();


        // On an iOS player, a CloseGiftFunction value of 1 hides GiftButton and ShequButton; each
        // is checked first because either may be unassigned.
        if(Application.platform == RuntimePlatform.IPhonePlayer && Game.Player.Me.data.CloseGiftFunction == 1)
        {
            if(GiftButton)
            {
                GiftButton.SetActive(false);
            }

            if(ShequButton)
            {
                ShequButton.SetActive(false);
            }
        }
    }
    public void inMenu()
    {
        Menu.SetActive(true);
        InfoPanel.SetActive(true);
        ShareButton.SetActive(true);
        Login.SetActive(false);
        Reconnect.SetActive(false);
    }
    public void inGame()
    {
        // inMenu does not turn the background, setting and shop buttons back on.
        Menu.SetActive(false);
        InfoPanel.SetActive(true);
        ShareButton.SetActive(false);
        Login.SetActive(false);
        MainUIBg.SetActive(false);
        MainUISettingButton.SetActive(false);
        MainUIShopButton.SetActive(false);
    }
#endregion 메뉴 조작 함수 
    public void ADdis()
    {
        Adview.SetActive(false);
    }

    public void onReconnect()
    {
        // Any connection, open or still being made, is dropped before the MainUI scene is
        // reloaded.
        if(PhotonNetwork.connected || PhotonNetwork.connecting)
        {
            PhotonNetwork.Disconnect();
        }

        UnityEngine.SceneManagement.SceneManager.LoadScene("MainUI");
    }
    public void onHelpViewOpen()
    {
        // Nothing happens when GuidePanelCanvas is unassigned; otherwise the event-blocking panel
        // is shown with it and the help view's close button and scroll are prepared.
        if (GuidePanelCanvas)
        {
            GuidePanelCanvas.SetActive(true);
            IngnoreEventPanel.SetActive(true);

            Game.MainUIGameManager.MGM.HelpViewCloseButton.SetActive(true);
            Game.MainUIGameManager.MGM.HelpViewScroll.onHelpViewClicked();
        }
    }
    public void onHelpViewClose()
    {
        IngnoreEventPanel.SetActive(false);
        GuidePanelCanvas.SetActive(false);
    }
}

}
