/*
 * Holds the scene's panels and switches between the login, menu and game layouts by toggling which
 * ones are active. The static VM field gives other code access to the instance. Start registers
 * it, shows the gold amount and enters the login layout.
 */
using UnityEngine;
using lanbevio;
using UnityEngine.SceneManagement;

public class ViewManager : MonoBehaviour
{
    public static ViewManager VM;
    public UI_AlertText Alert;
    public UI_AlertText Info;
    public UI_AlertText Info2;
    public lanbevio.UI_CountText Count;

    public UIManager UM;
    public UILabel GoldText;


    public GameObject Menu;
    public GameObject Joystick;
    public GameObject Game;
    public GameObject InfoPanel;
    public GameObject Adview;
    public GameObject Login;
    public GameObject Loading;
    public GameObject Reconnect;
    public GameObject NickLoad;

   
    void Start()
    {
        // VM is set in Start, so code that reads it before this component starts finds no
        // instance.
        VM = this;
        GoldText.text = GameManager.GM.getGold()+ "";
        VM.inLogin();
    }

    public void inLogin()
    {
        Menu.SetActive(false);
        Joystick.SetActive(false);
        Game.SetActive(false);
        InfoPanel.SetActive(false);
        Login.SetActive(true);
        Reconnect.SetActive(false);


        UM.allClose();
        Count.dontCount();

    }
    public void inMenu()
    {
        Menu.SetActive(true);
        Joystick.SetActive(false);
        Game.SetActive(false);
        InfoPanel.SetActive(true);
        Login.SetActive(false);
        Reconnect.SetActive(false);




    }
    /// <summary>
    /// Leaves Reconnect as it was, unlike the login and menu layouts.
    /// </summary>
    public void inGame()
    {
        Menu.SetActive(false);
        Joystick.SetActive(true);
        Game.SetActive(true);
        InfoPanel.SetActive(true);
        Login.SetActive(false);

        GameManager.GM.HM.setHP(0);

    }
    public void ADdis()
    {
        Adview.SetActive(false);
    }
    public void onReconnect()
    {
        if (PhotonNetwork.connected || PhotonNetwork.connecting){
            PhotonNetwork.Disconnect();
         }
         // Build index 0 is reloaded whether or not a disconnect was needed.
         SceneManager.LoadScene(0);

    }
    
}
