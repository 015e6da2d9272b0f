/*
 * Shows the Korean or the other logo texture depending on the system language, and drops any live
 * Photon connection when the screen starts. SetLogin then routes the login reply. With no address,
 * it hands control back to the current SDK's login callback. With an update URL, it stores the URL
 * and shows the message box, whose DownNewVersion opens that URL and quits. Otherwise it closes
 * the client connection and reconnects to the given address.
 */
using UnityEngine;

public class Logo : MonoBehaviour
{
    public Texture logo1;
    public Texture logo2;

    void Start()
    {	
        if(Application.systemLanguage == SystemLanguage.Korean){
            GetComponent<UITexture>().mainTexture = logo1;
        }else{
            GetComponent<UITexture>().mainTexture = logo2;
        }
        
		if(PhotonNetwork.connected || PhotonNetwork.connecting){
            PhotonNetwork.Disconnect();
        }
    }


#region 로그인 처리

    public void SetLogin(Game.LoginData data)
    {
        if (string.IsNullOrEmpty(data.addr))
        {
            Game.MyLog.Log("Logo SetLogin data.addr==''");
            Game.GameMain.singleton.CurSDK_onLoginCallback(Game.Platform.PlatformMgr.singleton.curSDK);

            return;
        }
        // 업데이트
        if (!string.IsNullOrEmpty(data.exeUrl))
        {
            exeUrl = data.exeUrl;

            Game.GameMain.singleton.MsgBox.SetActive(true);
        }
        else
        {
            // 게임 접속
            Game.ClientNetMgr.singleton.Close();

            Game.ClientNetMgr.singleton.Connect(data.addr);
        }
    }

    /// <summary>
    /// 최신 버전 다운로드
    /// </summary>
    public void DownNewVersion()
    {
        Game.GameMain.singleton.MsgBox.SetActive(false);

        if (exeUrl != null)
        {
            
                Application.OpenURL(exeUrl);
                Application.Quit();
        }
    }
    string exeUrl;
	void quit() 
	{
		Application.Quit();
	}
#endregion
}
