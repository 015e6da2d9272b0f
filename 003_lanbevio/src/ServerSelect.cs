/*
 * Button handler that saves Server as the ServerSelect pref, clears game state, disconnects and
 * reloads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ServerSelect : MonoBehaviour {

    public int Server = 1;

    public void SS()
    {
        PlayerPrefs.SetInt("ServerSelect", Server);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        PhotonNetwork.Disconnect();
        SceneManager.LoadScene(0);
    }
}
