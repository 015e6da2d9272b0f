/*
 * Handles the start and end of a round on each client. If GameStart arrives within 10 seconds of
 * the timestamp in its instantiation data, the client treats it as a fresh start: it shows the
 * start alert, plays the sound, may open the seeker help view and sends a GameStart RPC with its
 * team number. A later arrival instead recounts the human players after half a second. The gameEnd
 * RPC logs the result, switches to spectator control, shows the outcome and any reward, clears
 * both teams and reveals hider markers.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;


namespace lanbevio
{
    public class GameStart : MonoBehaviour
    {
		// 幫助視窗是否打開中
		bool mshowHelpView = false;
		/// <summary>
		/// Seconds the help views stay open; it counts down only while mshowHelpView is set.
		/// </summary>
		float myTimer = 8.0f;

        void Start()
        {
            GameManager.GM.GameStart = this.transform;
			
            // Within 10 seconds of the timestamp written by GameReady counts as being present at
            // the start.
            if (PhotonNetwork.time <= (double)GetComponent<PhotonView>().instantiationData[0] + 10)
            {
                GameViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("start"),4);
                GameManager.GM.inGamePlayerCount= GameManager.GM.playerList.childCount;
                SoundManager.SM.PlayAudio(SoundManager.SM.GameStart);
                // Team number for the RPC: 2 for blue, 1 for any other team.
                int team = 1;
                if (GameManager.GM.Team == PunTeams.Team.blue)
                {
                    team = 2;
				}
				// 是否需要啟用幫助視窗
				else if( GameManager.GM.HelpViewSeeker )
				{
					// Number of times the seeker help has been shown on this device, kept in
					// PlayerPrefs and limited by MaxHelpViewSeekerCount.
					int cnt = PlayerPrefs.GetInt(StaticManager.HelpViewSeekerCount, 0);
					if( cnt < StaticManager.MaxHelpViewSeekerCount )
					{
						cnt++;
						PlayerPrefs.SetInt(StaticManager.HelpViewSeekerCount, cnt);
						PlayerPrefs.Save();
						// 打開幫助視窗
						GameManager.GM.HelpViewSeeker.SetActive(true);
					}
				}
				// Set even when no view was opened, so on every fresh start FixedUpdate hides both
				// help views after 8 seconds.
				mshowHelpView = true;
				// 通知遊戲開始
				Player.Me.SendR("GameStart", new object[] { team , PhotonNetwork.offlineMode});
			}
			else
			{
				// Late join: the player count is rebuilt from the team containers instead.
				Invoke("count10", 0.5f);
			}

            GameManager.GM.ready = false;
            GameManager.GM.HiderChangerButton.SetActive(false);
            if (GameManager.GM.Team == PunTeams.Team.red)
            {
                GameManager.GM.JC.setController(ControllerType.Attack);
            }

        }

        /// <summary>
        /// Counts the children of Seeker and Hider whose Player_Controller is not AI; every child
        /// must carry a Player_Controller.
        /// </summary>
        void count10()
        {
            int countnum=0;
            for (int a = 0; a < GameManager.GM.Seeker.childCount; a++)
            {
                if (!GameManager.GM.Seeker.GetChild(a).GetComponent<Player_Controller>().AI)
                {
                    countnum++;
                }
            }
            for (int a = 0; a < GameManager.GM.Hider.childCount; a++)
            {
                if (!GameManager.GM.Hider.GetChild(a).GetComponent<Player_Controller>().AI)
                {
                    countnum++;
                }
            }
            GameManager.GM.inGamePlayerCount = countnum;
        }

        [PunRPC]
        public void gameEnd(int result)
        {

			// Logs the account and room name under battle_end.
			Dictionary<string,System.Object> dataDic = new Dictionary<string, System.Object>();
			dataDic.Add("account",Player.Me.baseInfo.account);
			dataDic.Add("roomID",PhotonNetwork.room.Name);
			Singleton<UnityLogMgr>.singleton.WriteLog("battle_end", dataDic);
			PlayerDataControl.isCreatePlayer = false;
			if (PhotonNetwork.isMasterClient)
            {
				// The master caps the room at 25 players.
				if (PhotonNetwork.room.MaxPlayers > 25)
				{
					PhotonNetwork.room.MaxPlayers = 25;
				}
				
			}
            GameManager.GM.JC.setController(ControllerType.Spec);
			// Result 1 means hiders win, 2 means seekers win, 3 means time over in the hider
			// colour and 4 means restart; any other value shows an empty alert.
			string info = string.Empty;
            if(result == 1)
            {
				info = "[B2CCFF]" + Singleton<LangManager>.singleton.getLang("hidewin");
			}
            else if (result == 2)
            {
				info = "[FFA7A7]" + Singleton<LangManager>.singleton.getLang("seekwin");
            }
			else if (result == 3)
			{
				info = "[B2CCFF]" + Singleton<LangManager>.singleton.getLang("timeover");
			}
			else if (result == 4)
			{
				info = Singleton<LangManager>.singleton.getLang("restart");
			}

			GameViewManager.VM.Alert.addText(info, 10);
			// A player still on the winning team gets getPointEnd and this object's sound, where
			// blue wins on 1 or 3 and red on 2. Failing that, a player whose LastTeam won gets
			// getPointSpec. Either effect is placed 4 units in front of the camera.
			if (GameManager.GM.Team == PunTeams.Team.blue && (result == 1 || result == 3))
			{
				GameManager.GM.getPointEnd(GameManager.GM.fcamera.transform.position + GameManager.GM.fcamera.transform.forward * 4);
				this.GetComponent<AudioSource>().Play();
            }
            else if (GameManager.GM.Team == PunTeams.Team.red && result == 2)
            {
                GameManager.GM.getPointEnd(GameManager.GM.fcamera.transform.position + GameManager.GM.fcamera.transform.forward * 4);
                this.GetComponent<AudioSource>().Play();
            }
            else if(GameManager.GM.LastTeam == PunTeams.Team.blue && (result == 1|| result == 3))
            {
				GameManager.GM.getPointSpec(GameManager.GM.fcamera.transform.position + GameManager.GM.fcamera.transform.forward * 4);
			}
            else if (GameManager.GM.LastTeam == PunTeams.Team.red && result == 2)
            {
				GameManager.GM.getPointSpec(GameManager.GM.fcamera.transform.position + GameManager.GM.fcamera.transform.forward * 4);
			}
			// Cleared only after the reward checks above, because those checks read both fields.
			GameManager.GM.Team = PunTeams.Team.none;
			GameManager.GM.LastTeam = PunTeams.Team.none;
            // For each hider, shows TM. If the third child has a MeshRenderer, it also swaps that
            // material's shader and lifts TM one unit above the mesh's height.
            for (int a = 0; a < GameManager.GM.Hider.childCount; a++) {
				Transform t = GameManager.GM.Hider.GetChild(a);
				Player_Controller pc = t.GetComponent<Player_Controller>();
                pc.TM.gameObject.SetActive(true);
                if (t.GetChild(2).GetComponent<MeshRenderer>() != null)
                {
					Material mat = t.GetChild(2).GetComponent<MeshRenderer>().material;
					mat.shader = GameManager.GM.shader;
					pc.TM.transform.localPosition = new Vector3(0,pc.transform.GetChild(2).GetComponent<MeshRenderer>().bounds.size.y+1,0);
                }
                
            }
        }

		void FixedUpdate ()
		{
			if( myTimer > 0 && mshowHelpView )
			{
				myTimer -= Time.deltaTime;
			}
			if( myTimer <= 0 )
			{
				mshowHelpView = false;
				if( GameManager.GM.HelpViewHider )
				{
					GameManager.GM.HelpViewHider.SetActive(false);
				}
				if( GameManager.GM.HelpViewSeeker )
				{
					GameManager.GM.HelpViewSeeker.SetActive(false);
				}
			}
		}
    }
}
