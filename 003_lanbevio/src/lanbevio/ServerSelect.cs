using UnityEngine;
using Game;
using UnityEngine.SceneManagement;
 namespace lanbevio{
public class ServerSelect : MonoBehaviour {
	public int Server = 1;
	/// <summary>
	/// Saves the chosen server before clearing game state, disconnecting and reloading Logo, where
	/// the cleared game logs in again.
	/// </summary>
	public void SS()
        {
				PlayerPrefs.SetInt("ServerSelect", Server);
				PlayerPrefs.Save();

			GameMain.singleton.Clear();

			PhotonNetwork.Disconnect();

				
				SceneManager.LoadScene("Logo");
        }
}
}
