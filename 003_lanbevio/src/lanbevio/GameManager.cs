/*
 * Runs one client's side of a networked hide-and-seek round. It holds the local player's profile
 * accessors, the gold and experience rewards, chat and the menu and exit flows. FixedUpdate counts
 * down GameTimes and calls ManagerThread once per second. On the master client it also builds the
 * map, spawns the wait object, ends the round and restarts it. The presence of the GameStart,
 * GameReady and GameWait transforms stands for the current round phase. Membership of the Hider,
 * Seeker, ItemManager and playerList children drives the counts that every check reads. Other code
 * reaches this instance through the static GM field, which exists only between Awake and
 * OnDestroy.
 */
using PunTeams;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Game;
using UnityEngine;

namespace lanbevio
{
	public class GameManager : Game.UI.UIItemWidget
	{
		/// <summary>
		/// Singleton handle that other code uses to reach this manager. Awake sets it and OnDestroy
		/// clears it, so it is null before the scene object wakes and after it is destroyed.
		/// </summary>
		public static GameManager GM;

		/// <summary>
		/// Parent of every joined player object. GoGame parents the local player here, and
		/// GameStartTeam walks its children by index to hand out roles.
		/// </summary>
		public Transform playerList;

		public JoystickConnecter JC;

		public MapManager MM;

		public HPManager HM;

		public FollowCamera fcamera;

		/// <summary>
		/// Non-null only while a round is running. Its PhotonView instantiation data holds the
		/// network time used as the round's reference point for GameTimes.
		/// </summary>
		public Transform GameStart;

		public Transform GameReady;

		public Transform GameWait;

		/// <summary>
		/// Its child count is the number of hiders left. FixedUpdate ends the round with type 2
		/// when it reaches zero.
		/// </summary>
		public Transform Hider;

		/// <summary>
		/// Its child count is the number of seekers left. FixedUpdate ends the round with type 1
		/// when it reaches zero.
		/// </summary>
		public Transform Seeker;

		public Transform ItemManager;

		public GameObject MyPlayerFlag;

		public GameObject MyPlayer;

		public UITextList UTL;

		public UI_Level UILevel;

		/// <summary>
		/// Seconds left in the round as this client sees it. The label shows this value minus 4 and
		/// clamps at 0. It counts down in FixedUpdate only after gameTimeSet has set timereset.
		/// </summary>
		public float GameTimes = 125f;

		public string NickName = "Gamer";

		public Team Team;

		/// <summary>
		/// Team before becoming a spectator. getPointSpec pays a reward only while this differs
		/// from none, then clears it, so the reward is given once per change.
		/// </summary>
		public Team LastTeam;

		public UILabel TimeLabel;

		public UILabel LimitLabel;

		public UILabel VerLabel;

		public UILabel HideLabel;

		public UILabel SeekLabel;

		public UIMainPlayerName UIPlayerName;

		public UILabel RoomNumLabel;

		public int inGamePlayerCount;

		public string Servername;

		public bool Secret;

		public bool ready;

		public bool timereset;

		public bool Gamein;

		public Avatar avatar;

		public Avatar avatar2;

		public Avatar avatar3;

		public Shader shader;

		public Shader originshader;

		public bool Boost;

		public bool joinalret;

		private int pendingExp;

		private int pendingGold;

		private bool end;

		/// <summary>
		/// Tick counter for ManagerThread. The slow master-client block runs when it reaches 5,
		/// then resets it to 0. Starting at 4 makes the first such run happen on the second tick.
		/// </summary>
		public int c = 4;

		/// <summary>
		/// Seconds until the next ManagerThread call. It is decremented by fixedDeltaTime and reset
		/// to 1, so the call runs about once a second.
		/// </summary>
		private float managerTimer;

		public GameObject HiderChangerButton;

		public GameObject ReviveButton;

		public bool ADview;

		/// <summary>
		/// Set once a revive has been bought. It lowers the hider gold rates and blocks a second
		/// ReviveHider call.
		/// </summary>
		public bool rev;

		public UITexture BoostTexture;

		public Texture BTexture;

		public int Analytics;

		/// <summary>
		/// Set when the end-of-time check finds the server clock far outside the round window.
		/// After that, later end-of-time checks end the round directly.
		/// </summary>
		public bool timechk;

		public int warning;

		public bool min2;

		public bool min1;

		public bool secretroom;

		public GameObject HelpViewSeeker;

		public GameObject HelpViewHider;

		public ScrollPage HelpViewScroll;

		public GameObject HelpViewCloseButton;

		public UILabel GoldText;

		public UIInput ChatInputLabel;

		public GameObject JoySet;

		private bool exit;

		private bool exitn;

		/// <summary>
		/// Seconds gathered since the round was marked ended. restartcall tears the round down when
		/// this reaches its delay.
		/// </summary>
		private float restartTimer;

		private void Start()
		{
			Input.multiTouchEnabled = true;
			this.initPlayerInfoUI();
		}

		private void Awake()
		{
			GameManager.GM = this;
			// Calls the empty show method after one second.
			Invoke("show", 1f);
		}

		private void show()
		{
		}

		private void OnDestroy()
		{
			GameManager.GM = null;
		}

		/// <summary>
		/// Writes a notice to the chat list, then drops the Photon connection and quits the
		/// application.
		/// </summary>
		public void SpeedHack()
		{
			GameManager.GM.UTL.Add("[D1B2FF]-Hack Detected!-");
			PhotonNetwork.Disconnect();
			Application.Quit();
		}

		/// <summary>
		/// Gold for this event grows with the player count: factor = count × 0.03 + 1, or 0.3
		/// offline. A blue non-revived player with 10 players in game and GameTimes 110 gets (200 −
		/// 110) / 9 × 1.3 = 13 gold. The effect manager is then given kind 2 with that amount and
		/// kind 3 with three times it. Red players get a flat 3.3 × factor. Any other team gets 0.
		/// Nothing happens when no round is running.
		/// </summary>
		public void getPointPlay(Vector3 v)
		{
			if (this.GameStart != null)
			{
				Player.Me.SendR("FindTargetPlay", this.inGamePlayerCount);
				int gold = 0;
				float factor = this.inGamePlayerCount * 0.03f + 1f;
				if (PhotonNetwork.offlineMode)
				{
					factor = 0.3f;
				}

				if (this.Team == Team.blue)
				{
					if (this.rev)
					{
						// The revived rate divides by 11 instead of 9, so a revived hider earns
						// less per event.
						gold = (int)((200f - this.GameTimes) / 11f * factor);
					}
					else
					{
						gold = (int)((200f - this.GameTimes) / 9f * factor);
					}
				}
				else if (this.Team == Team.red)
				{
					gold = (int)(3.3f * factor);
				}
				EffManager.EM.EffLoad(2, gold, v);
				EffManager.EM.EffLoad(3, gold * 3, v);
			}
		}

		/// <summary>
		/// Amount depends on player count only. Revived players get 1 at 15 or more players. Others
		/// get 2 at 15 or more, 1 at 5 to 14, and nothing below 5.
		/// </summary>
		public void getPointMoving(Vector3 v)
		{
			if (this.rev)
			{
				if (this.inGamePlayerCount >= 15)
				{
					EffManager.EM.EffLoad(2, 1, v);
				}
				return;
			}
			if (this.inGamePlayerCount >= 15)
			{
				EffManager.EM.EffLoad(2, 2, v);
			}
			else if (this.inGamePlayerCount >= 5)
			{
				EffManager.EM.EffLoad(2, 1, v);
			}
		}

		/// <summary>
		/// The guard recomputes remaining time from the network clock, not from GameTimes. The
		/// reward is paid only once more than 100 seconds have passed since the round's start
		/// stamp. This uses GameStart without a null check, so it must only be called during a
		/// round.
		/// </summary>
		public void getPointEnd(Vector3 v)
		{
			if (204 - (int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView>().instantiationData[0]) < 104)
			{
				Player.Me.SendR("FindTargetEnd", this.inGamePlayerCount);
				int gold = 0;
				float factor = this.inGamePlayerCount * 0.03f + 1f;
				if (PhotonNetwork.offlineMode)
				{
					factor = 0.3f;
				}
				if (this.Team == Team.blue)
				{
					if (this.rev)
					{
						gold = (int)(33f * factor);
					}
					else
					{
						gold = (int)(43f * factor);
					}
					EffManager.EM.EffLoad(2, gold, v);
					EffManager.EM.EffLoad(3, gold * 3, v);
				}
				else if (this.Team == Team.red)
				{
					gold = (int)(10f * factor);
					EffManager.EM.EffLoad(2, gold, v);
					EffManager.EM.EffLoad(3, gold * 3, v);
				}
			}
		}

		/// <summary>
		/// Pays a spectator reward once after leaving a team. It requires GameTimes below 104, the
		/// current team none, and a LastTeam still set. Clearing LastTeam stops repeat payouts
		/// until the team changes again.
		/// </summary>
		public void getPointSpec(Vector3 v)
		{
			if (this.GameTimes < 104f && this.Team == Team.none && this.LastTeam != Team.none)
			{
				Player.Me.SendR("FindTargetSpec", this.inGamePlayerCount);
				int gold = 0;
				float factor = this.inGamePlayerCount * 0.03f + 1f;
				if (PhotonNetwork.offlineMode)
				{
					factor = 0.3f;
				}
				gold = (int)(6f * factor);
				this.LastTeam = Team.none;
				EffManager.EM.EffLoad(2, gold, v);
				EffManager.EM.EffLoad(3, gold * 3, v);
				this.GameStart.GetComponent<AudioSource>().Play();
				return;
			}
		}

		/// <summary>
		/// While paused, Photon message dispatch is suspended. The background timeout is 6 seconds
		/// normally and 60 when an ad is showing, so watching an ad does not drop the connection.
		/// On resume, the timeout goes back to 60, messages run again and the joystick is reset.
		/// </summary>
		private void OnApplicationPause(bool Status)
		{
			if (Status)
			{
				PhotonNetwork.isMessageQueueRunning = false;
				if (!this.ADview)
				{
					PhotonNetwork.BackgroundTimeout = 6f;
				}
				else
				{
					PhotonNetwork.BackgroundTimeout = 60f;
				}
			}
			else
			{
				PhotonNetwork.BackgroundTimeout = 60f;
				PhotonNetwork.isMessageQueueRunning = true;
				this.JC.setControllerDis();
			}
		}

		private void ADstart()
		{
			this.ADview = true;
		}

		/// <summary>
		/// After an ad closes, the round clock is resynced from the network time, since local
		/// FixedUpdate ticks did not run while paused.
		/// </summary>
		private void ADViewClose()
		{
			this.ADview = false;
			this.gameTimeSet();
		}

		private void RevCall()
		{
			this.ReviveButton.SetActive(true);
		}

		/// <summary>
		/// Sets the cached gold directly with no server request and refreshes the label if one is
		/// assigned.
		/// </summary>
		public void setGold(int gold)
		{
			Player.Me.baseInfo.gold = gold;
			if (GameManager.GM.GoldText)
			{
				GameManager.GM.GoldText.text = gold.ToString();
			}
		}

		/// <summary>
		/// Only a blue-team player can ask. The server result 1 means the purchase went through:
		/// the current body is destroyed, the flag object plays change item 2 and the button hides.
		/// Any other result shows the localized "needcoin" message.
		/// </summary>
		public void ChangeHider()
		{
			if (this.Team == Team.blue)
			{
				Player.Me.SendR("ChangeHider").OnResult += delegate(object ret_v)
				{
					if ((int)ret_v == 1)
					{
						PhotonNetwork.Destroy(this.MyPlayer);
                        this.MyPlayerFlag.GetComponent<JoinPlayer>().PlayChangeItem(2);
						this.HiderChangerButton.SetActive(false);
						return;
					}
					GameViewManager.VM.Info.addText(LangManager.singleton.getLang("needcoin"), 3f);
				};
			}
		}

		/// <summary>
		/// Allowed once per round while rev is false. On success the old body is destroyed if it
		/// exists, change item 4 plays, and both the revive and hider-change buttons hide.
		/// </summary>
		public void ReviveHider()
		{
			if (!this.rev)
			{
				Player.Me.SendR("ReviveHider").OnResult += delegate(object ret_v)
				{
					if ((int)ret_v == 1)
					{
						this.rev = true;
						if (this.MyPlayer != null)
						{
							PhotonNetwork.Destroy(this.MyPlayer);
						}
						this.MyPlayerFlag.GetComponent<JoinPlayer>().PlayChangeItem(4);
						this.ReviveButton.SetActive(false);
                        this.HiderChangerButton.SetActive(false);
						return;
					}
					GameViewManager.VM.Info.addText(LangManager.singleton.getLang("needcoin"), 3f);
				};
			}
		}

		/// <summary>
		/// Refuses a message or nick containing '[' because the line is built with bracket colour
		/// tags. It also refuses a nick shorter than 3 characters, an empty message, or a missing
		/// flag object. A sent line reads colour tag + nick + white tag + ":" + text, with the
		/// colour chosen by team. The input box is cleared before sending.
		/// </summary>
		public void ChatSend(string s)
		{
			string nick = this.getNick();
            if (!s.Contains("[")&&!nick.Contains("[") && nick.Length >= 3 && this.MyPlayerFlag != null && s.Length > 0)
			{
				if (this.ChatInputLabel != null)
				{
					this.ChatInputLabel.Set(string.Empty);
					this.ChatInputLabel.isSelected = false;
				}
				StringBuilder stringBuilder = new StringBuilder();
				if (this.Team == Team.red)
				{
					stringBuilder.Append("[FFA7A7]");
				}
				else if (this.Team == Team.blue)
				{
					stringBuilder.Append("[B2CCFF]");
				}
				else
				{
					stringBuilder.Append("[B7F0B1]");
				}
				stringBuilder.Append(nick);
				stringBuilder.Append("[FFFFFF]");
				stringBuilder.Append(":");
				stringBuilder.Append(s);
				this.MyPlayerFlag.GetComponent<JoinPlayer>().ChatSend(stringBuilder.ToString());
			}
		}

		/// <summary>
		/// The "boost" message shows only when boost was not already on. The SetBoost request is
		/// sent either way, and the local flag and texture change only in the server callback.
		/// </summary>
		public void Booster()
		{
			if (!this.getBoost())
            {
				GameViewManager.VM.Info.addText(LangManager.singleton.getLang("boost"), 6f);
			}
			
			Player.Me.SendR("SetBoost", true).OnResult += delegate (object ret_v)
			{
				Game.Player.Me.baseInfo.boost = true;
				this.BoostTexture.mainTexture = this.BTexture;
				this.BoostTexture.GetComponent<TweenRotation>().enabled = false;
			};
		}

		/// <summary>
		/// Positive gains are doubled while boost is on. The new total is clamped at 0, so gold 50
		/// with add −80 sends 0. The cached gold and label change only after the server answers
		/// SetGold. The gold animation is restarted so only one copy runs.
		/// </summary>
		public void addGold(int add)
		{
			if (add > 0 && this.getBoost())
			{
				add *= 2;
			}
			if (add != 0)
			{
				int nGold = this.getGold() + add;
				if (nGold < 0)
				{
					nGold = 0;
				}
				Player.Me.SendR("SetGold", nGold).OnResult += delegate(object ret_v)
				{
					Game.Player.Me.baseInfo.gold = nGold;
					this.StopCoroutine("LoadGoldView");
					this.StartCoroutine("LoadGoldView");
					if (GameManager.GM.GoldText)
					{
						GameManager.GM.GoldText.text = Game.Player.Me.baseInfo.gold.ToString();
					}
				};
			}
		}

		public bool getBoost()
		{
			return Game.Player.Me.baseInfo.boost;
		}

		public int getGold()
		{
			if(Player.Me != null)
				return Game.Player.Me.baseInfo.gold;
				
			return 0;
		}

		/// <summary>
		/// Fills the level bar with exp / nextExp(level) and shows the level number. At level 3
		/// with 55 exp the bar is 55 / 110 = 0.5.
		/// </summary>
		public void LoadLevelExp()
		{
			if (this.UILevel)
			{
				this.UILevel.Setting((float)this.getExp() / this.nextExp(this.getLevel()), string.Empty + this.getLevel());
			}
		}

		public void MainPlayerNameShow()
		{
			this.UIPlayerName.SetName(this.getNick());
			if (Game.Player.Me.baseInfo != null && GameManager.GM.GoldText)
			{
				GameManager.GM.GoldText.text = Game.Player.Me.baseInfo.gold.ToString();
			}
		}

		/// <summary>
		/// Animates pending experience one point per physics step. A sound plays on every multiple
		/// of 7. When exp reaches the threshold, the bar resets, any remaining pending experience
		/// is dropped, and a gold popup is spawned. The popup value is Random.Range(8, 15) plus the
		/// new level capped at 50. For example, level 12 gives 20 to 26.
		/// </summary>
		private IEnumerator LoadLevelExpView()
		{
			int exp = this.getExp();
			int level = this.getLevel();
			int nextLevelExp = this.nextExp(level);
			while (this.pendingExp > 0)
			{
				this.pendingExp--;
				exp++;
				if (exp % 7 == 0)
				{
					SoundManager.SM.PlayAudio(SoundManager.SM.Expup);
				}
				if (exp >= nextLevelExp)
				{
					exp = 0;
					this.pendingExp = 0;
					nextLevelExp = this.nextExp(this.getLevel());
					level++;
					SoundManager.SM.PlayAudio(SoundManager.SM.LevelUp);
					GameObject uiGold = UnityEngine.Object.Instantiate(Resources.Load("UIGold"), GameViewManager.VM.GamePanel.transform) as GameObject;
					uiGold.transform.localScale = new Vector3(1f, 1f, 1f);
					int bonusLevel = level;
					if (bonusLevel > 50)
					{
						bonusLevel = 50;
					}
					uiGold.GetComponent<Object_UIGold>().Setting(UnityEngine.Random.Range(8, 15) + bonusLevel);
					uiGold.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
				this.UILevel.Setting((float)exp / nextLevelExp, string.Empty + level);
				yield return new WaitForFixedUpdate();
			}
			yield break;
		}

		/// <summary>
		/// Counts the gold label up one unit per physics step from the current cached gold until
		/// pendingGold is used up.
		/// </summary>
		private IEnumerator LoadGoldView()
		{
			int gold = this.getGold();
			while (this.pendingGold > 0)
			{
				this.pendingGold--;
				gold++;
				if (GameManager.GM.GoldText)
				{
					GameManager.GM.GoldText.text = gold.ToString();
				}
				yield return new WaitForFixedUpdate();
			}
			yield break;
		}

		public void setLevel(int nlevel)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.baseInfo.level = nlevel;
			}
			this.LoadLevelExp();
		}

		public int getLevel()
		{
			if (Player.Me != null)
			{
				return Game.Player.Me.baseInfo.level;
			}
			return 1;
		}

		public string getNick()
		{
			if (Player.Me != null)
			{
				return Game.Player.Me.baseInfo.name;
			}
			return string.Empty;
		}

		public void setExp(int e)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.baseInfo.exp = e;
			}
		}

		public void setSkin(int n)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.baseInfo.skin = n;
			}
		}

		/// <summary>
		/// Returns 1 when there is no player or the stored skin is 0 or negative, so callers never
		/// see a value below 1.
		/// </summary>
		public int getSkin()
		{
			if (Player.Me != null)
			{
				if (Game.Player.Me.baseInfo.skin > 0)
                {
					return Game.Player.Me.baseInfo.skin;
                }
				else
                {
					return 1;
                }
			}
			return 1;
		}

		public int getExp()
		{
			if (Player.Me != null)
			{
				return Game.Player.Me.baseInfo.exp;
			}
			return 0;
		}

		/// <summary>
		/// Experience needed for the next level grows linearly: level 1 needs 70, level 10 needs
		/// 250.
		/// </summary>
		private int nextExp(int lv)
		{
			return lv * 20 + 50;
		}

		/// <summary>
		/// Returns null both when there is no player and when the map id has no entry, so callers
		/// must check before use.
		/// </summary>
		public List<int> getItems(int iMapId)
		{
			if (Player.Me == null)
			{
				return null;
			}
			List<int> result;
			if (!Player.Me.data.items.TryGetValue(iMapId, out result))
			{
				return null;
			}
			return result;
		}

		public void setSkins(List<int> skins)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.data.fairskins = skins;
				CharacterManager.CM.UpdateSkin();
			}
		}

		public List<int> getSkins()
		{
			if (Player.Me != null && Player.Me.baseInfo != null)
			{
				return Game.Player.Me.data.fairskins;
			}
			return null;
		}

		public void setItems(Dictionary<int,List<int>> items)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.data.items = items;
			}
		}

		public void setMaxSlot(int nMaxSlot)
		{
			if (Player.Me != null)
			{
				Game.Player.Me.baseInfo.maxslot = nMaxSlot;
				CharacterManager.CM.UpdateMaxSlot();
			}
		}

		/// <summary>
		/// Falls back to 2 slots when no player or profile exists or the stored value is not
		/// positive.
		/// </summary>
		public int getMaxSlot()
		{
			if (Player.Me != null && Player.Me.baseInfo != null && Player.Me.baseInfo.maxslot > 0)
			{
				return Player.Me.baseInfo.maxslot;
			}
			return 2;
		}

		/// <summary>
		/// Closes the custom server connection and sets the reconnect interval to 0 before
		/// quitting, so no reconnect is attempted.
		/// </summary>
		public void inExit()
		{
			if (ClientNetMgr.singleton != null)
			{
				ClientNetMgr.singleton.Close();
				ClientNetMgr.singleton.SetReConnectInterval(0);
			}
			Application.Quit();
		}

		private void exitex()
		{
			this.exit = false;
		}

		/// <summary>
		/// With a spawned body, leaving goes through the server request OpGold_QuitToMenu and
		/// happens only on result 1. Any other result logs and shows "needcoin". With no body, it
		/// disconnects and resets at once. Both paths clear the team, the in-game flag and the
		/// server-manager connection flags, then load the MainUI scene.
		/// </summary>
		public void inMenu()
		{
			if (this.MyPlayer != null)
			{
				Player.Me.SendR("OpGold_QuitToMenu").OnResult += delegate(object ret_v)
				{
					if ((int)ret_v == 1)
					{
						PhotonNetwork.Disconnect();
						if (this.MyPlayerFlag != null)
						{
							PhotonNetwork.Destroy(this.MyPlayerFlag);
						}
						// In offline mode the flag object is also destroyed locally after the
						// Photon destroy.
						if (PhotonNetwork.offlineMode && this.MyPlayerFlag != null)
						{
							UnityEngine.Object.Destroy(this.MyPlayerFlag);
						}
						if (GameViewManager.VM)
						{
							GameViewManager.VM.inMenu();
							GameViewManager.VM.Alert.DisAlret();
							GameViewManager.VM.Info.DisAlret();
							GameViewManager.VM.Info2.DisAlret();
							GameViewManager.VM.Count.dontCount();
						}
						this.Team = Team.none;
						this.Gamein = false;
						if (this.HiderChangerButton != null)
						{
							this.HiderChangerButton.SetActive(false);
						}
						ServerManager.SM.Connected = false;
						ServerManager.SM.ConnectSelfServer = false;
						UnityEngine.SceneManagement.SceneManager.LoadScene("MainUI");
						return;
					}
					MyLog.Log("OpGold_QuitToMenu Error !!!");
					GameViewManager.VM.Info.addText(LangManager.singleton.getLang("needcoin"), 3f);
				};
			}
			else
			{
				PhotonNetwork.Disconnect();
				GameViewManager.VM.inMenu();
				GameViewManager.VM.Alert.DisAlret();
				GameViewManager.VM.Info.DisAlret();
				GameViewManager.VM.Info2.DisAlret();
				GameViewManager.VM.Count.dontCount();
				this.Team = Team.none;
				this.Gamein = false;
				ServerManager.SM.Connected = false;
				ServerManager.SM.ConnectSelfServer = false;
				if (this.HiderChangerButton != null)
				{
					this.HiderChangerButton.SetActive(false);
				}
				UnityEngine.SceneManagement.SceneManager.LoadScene("MainUI");
			}
		}

		private void exitnn()
		{
			this.exitn = false;
		}

		/// <summary>
		/// Spawns the networked join-player object with nick and level as instantiation data, at a
		/// fixed spawn point under playerList. The player starts as a spectator with the spectator
		/// controller and a camera set to height 10 and a 45° pitch. A notice shows when a round is
		/// already waiting or running. The room name is saved to preferences on both branches,
		/// which requires being in a room.
		/// </summary>
		public void GoGame()
		{
			if (this.getSkin() > 0)
			{
				object[] instantiationData = new object[]
				{
					this.getNick(),
					this.getLevel(),
				};
				NickName = (string)instantiationData[0];
				PlayerDataControl.joinPlayer = PhotonNetwork.Instantiate("Player/JoinPlayer", new Vector3(-24.5f, 0f, -7.5f), Quaternion.identity, 0, instantiationData);
				GameObject joinPlayer = PlayerDataControl.joinPlayer;
				joinPlayer.GetComponent<JoinPlayer>().pv.onSerializeTransformOption = OnSerializeTransform.All;
				joinPlayer.transform.parent = this.playerList;
				this.HiderChangerButton.SetActive(false);
				this.MyPlayerFlag = joinPlayer;
				if (!this.Gamein)
				{
					if (this.GameStart != null || this.GameReady != null)
					{
						GameViewManager.VM.Alert.addDontVisibleText(LangManager.singleton.getLang("opserve"), 1f);
					}
				}
				GameViewManager.VM.inGame();
				this.JC.setController(ControllerType.Spec);
				this.Team = Team.none;
				this.JC._FollowCamera = this.fcamera;
				this.fcamera.transform.position = new Vector3(this.fcamera.transform.position.x, 10f, this.fcamera.transform.position.z);
                this.fcamera.transform.rotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
				// Takes over as master client when the current master has ID 1 and this player's
				// ID is above 100.
				if (PhotonNetwork.masterClient.ID == 1 && PhotonNetwork.player.ID > 100 )
                {
					PhotonNetwork.SetMasterClient(PhotonNetwork.player);
				}
			}
			else
			{
				MyLog.Log("rextest 0------ GameManager inGame {0} ", "charsel");
				GameViewManager.VM.Alert.addText(LangManager.singleton.getLang("charsel"), 5f);
			}
			PlayerPrefs.SetString(StaticManager.PreviousRoom, PhotonNetwork.room.Name);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Reinitialises the existing join player and clears isCreatePlayer. It does nothing if no
		/// join player was spawned.
		/// </summary>
		public void reconnect()
		{
			if (PlayerDataControl.joinPlayer != null)
            {
				PlayerDataControl.joinPlayer.GetComponent<JoinPlayer>().TestInitPlayer();
				PlayerDataControl.isCreatePlayer = false;
			}
		}

		/// <summary>
		/// Assigns roles by sending "Play" with 1 (seeker) or 2 (hider) to each child of
		/// playerList. The seeker cap is count × 0.15 + 2.6, truncated: 20 players give 5, with a
		/// 1-in-4 chance of 6 above 15 players. Players are visited in a random direction. While
		/// under the cap, each is a seeker with chance 1/2, or 1/3 at 20 or more players. Once the
		/// cap is met, the rest are hiders.
		/// </summary>
		public void GameStartTeam()
		{
			Dictionary<string, object> logData = new Dictionary<string, object>();
			logData.Add("account", Player.Me.baseInfo.account);
			logData.Add("roomID", PhotonNetwork.room.Name);
			Singleton<UnityLogMgr>.singleton.WriteLog("battle_start", logData);
			PlayerDataControl.isCreatePlayer = true;
			int seekerCount = 0;
			int hiderCount = 0;
			int playerCount = this.playerList.childCount;
			int maxSeeker = (int)(this.playerList.childCount * 0.15f + 2.6f);
			if (UnityEngine.Random.Range(0, 4) == 0 && this.playerList.childCount > 15)
			{
				maxSeeker++;
			}
			try
			{
				bool forward = UnityEngine.Random.Range(0, 2) == 0;
				int lastIndex = forward ? playerCount - 1 : 0;
				for (int k = 0; k < playerCount; k++)
				{
					int index = forward ? k : playerCount - 1 - k;
					if (seekerCount < maxSeeker)
					{
						int role;
						if (playerCount >= 20)
						{
							role = UnityEngine.Random.Range(1, 4);
						}
						else
						{
							role = UnityEngine.Random.Range(1, 3);
						}
						// lastIndex is the last player visited in the chosen direction. With more
						// than 10 players, that player becomes a seeker if the cap has not been
						// reached yet.
						if (index == lastIndex && this.playerList.childCount > 10)
						{
							role = 1;
						}
						if (role == 1)
						{
							seekerCount++;
							this.SendRpcEvent(index, 1);
						}
						else
						{
							hiderCount++;
							this.SendRpcEvent(index, 2);
						}
					}
					else
					{
						this.SendRpcEvent(index, 2);
						hiderCount++;
					}
				}
			}
			catch (Exception ex)
			{
				ex.GetBaseException();
			}
			// AI fill only runs for map types below 4. Hiders are topped up toward 15, and seekers
			// are topped up to the cap only when fewer than 10 humans play.
			if (this.MM.Type < 4)
			{
				if (hiderCount <= 15)
				{
					this.CreateAIHider(15 - hiderCount);
				}
				if (seekerCount < maxSeeker && playerCount < 10)
				{
					this.CreateAISeeker(maxSeeker - seekerCount);
				}
			}
		}

		/// <summary>
		/// Broadcasts gameEnd with the end type through the GameStart PhotonView to all clients,
		/// logging which link is missing when it cannot. In the shown code the callers use 1 (no
		/// seekers), 2 (no hiders), 3 (time up) and 4 (no humans).
		/// </summary>
		private void SendRpcGameEndEvent(int nType)
		{
			if (GameStart)
			{
				if (GameStart.gameObject)
				{
					PhotonView photonView = GameStart.gameObject.GetComponent<PhotonView>();
					if (photonView)
					{
						photonView.RPC("gameEnd", PhotonTargets.All, new object[]
						{
							nType
						});
					}
					else
					{
						MyLog.LogError("Error ----- >  cannot find child photoview");
					}
				}
				else
				{
					MyLog.LogError("Error ----- > GameStart's gameobject is null");
				}
			}
			else
			{
				MyLog.LogError("Error ----- > GameStart is null");
			}
		}

		/// <summary>
		/// Sends the "Play" RPC with the role number to all clients through the PhotonView of the
		/// i-th child of playerList, logging if the child or view is missing.
		/// </summary>
		private void SendRpcEvent(int i, int nType)
		{
			Transform child = this.playerList.GetChild(i);
			if (child)
			{
				PhotonView pv = child.GetComponent<PhotonView>();
				if (pv)
				{
					pv.RPC("Play", PhotonTargets.All, new object[]
					{
						nType
					});
				}
				else
				{
					MyLog.LogError("SendRpcEvent phoview Error {0} ", nType);
				}
			}
			else
			{
				MyLog.LogError("SendRpcEvent child Error {0} ", nType);
			}
		}

		/// <summary>
		/// Spawns count + 1 seekers when count is positive, so a request for 2 creates 3. The
		/// instantiation data holds an AI name, a random skin below SkinCount, flags, a random
		/// number from 1 to 29, and three colour channels in 0.1–1 joined by ':'. Invariant culture
		/// keeps '.' as the decimal point on every device.
		/// </summary>
		private void CreateAISeeker(int count)
		{
			if (count > 0)
			{
				count++;
				for (int i = 0; i < count; i++)
				{
                    object[] instantiationData = new object[]
                    {
                        LangManager.singleton.getAINAME(),
						UnityEngine.Random.Range(1, Singleton<TableBaseMgr>.singleton.values.SkinCount),
                        true,
                        false,
                        UnityEngine.Random.Range(1, 30),
                        false,
                        (UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture) + ":" + UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture) + ":" + UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture))
                    };
					PhotonNetwork.InstantiateSceneObject("Player/AI", new Vector3(UnityEngine.Random.Range(-23f, -30f), 1f, UnityEngine.Random.Range(-6f, -14f)), Quaternion.identity, 0, instantiationData);
				}
			}
		}

		/// <summary>
		/// Spawns at most 10 hiders around the current map's hider point, within ±3 units on x and
		/// z. Each uses a random item id 1000 + n from the item table for map type + 1. Asking for
		/// 12 spawns 10, and asking for 0 or less spawns none.
		/// </summary>
		private void CreateAIHider(int count)
		{
			if (count > 10)
			{
				count = 10;
			}
			for (int i = 0; i < count; i++)
			{
                object[] instantiationData = new object[]
				{
					LangManager.singleton.getAINAME(),
					1000 + UnityEngine.Random.Range(1, Singleton<TableBaseMgr>.singleton.values.getItemCount(this.MM.Type + 1)),
					true,
					false,
					UnityEngine.Random.Range(1, 30),
					false,
					UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture) + ":" + UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture) + ":" + UnityEngine.Random.Range(0.1f, 1f).ToString(CultureInfo.InvariantCulture)
				};
				PhotonNetwork.InstantiateSceneObject("Player/AI", this.MM.HiderPoint[this.MM.Type] + new Vector3(UnityEngine.Random.Range(-3f, 3f),0f,UnityEngine.Random.Range(-3f, 3f)), Quaternion.identity, 0, instantiationData);
			}
		}

		/// <summary>
		/// Rebuilds GameTimes from network time: 204 − (now − start stamp). For example, a start
		/// stamp of 1000 and a time of 1050 give 154, shown as 150. Values above 500 become 0 and
		/// values above 204 clamp to 204. The min2 and min1 flags are set to match the result so
		/// alerts already passed are not shown again. Setting timereset lets FixedUpdate count down
		/// locally from here.
		/// </summary>
		private void gameTimeSet()
		{
			if (this.GameStart != null)
			{
				this.GameTimes = 204 - (int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView>().instantiationData[0]);
				if (this.GameTimes > 500f)
				{
					this.GameTimes = 0f;
				}
				else if (this.GameTimes > 204f)
				{
					this.GameTimes = 204f;
				}
				if (this.GameTimes <= 4f)
				{
					this.TimeLabel.text = "0";
				}
				else
				{
					this.TimeLabel.text = (((int)this.GameTimes) - 4).ToString();
				}
				if (GameTimes <= 125f)
				{
					this.min2 = true;
				}
				else
				{
					this.min2 = false;
				}
				if (GameTimes <= 50f)
				{
					this.min1 = true;
				}
				else
				{
					this.min1 = false;
				}
				this.timereset = true;
			}
		}

		/// <summary>
		/// Runs once a second from FixedUpdate. It plays a countdown sound between 15 and 4
		/// seconds, syncs the clock once, and shows the "2min" and "1min" alerts once each. It
		/// updates the hider count label and keeps the joystick settings panel matched to the team.
		/// Every sixth call the master client also runs its cleanup and room-visibility checks.
		/// </summary>
		private void ManagerThread()
		{
			if (this.GameTimes <= 15f && this.GameTimes >= 4f && this.timereset)
			{
				SoundManager.SM.CountSoundSound();
			}
			// The first call after a reset only syncs the clock. The alerts are checked from the
			// next tick on, so each else-if branch handles at most one alert per tick.
			if (!this.timereset)
			{
				this.gameTimeSet();
			}
			else if (!this.min2)
			{
				if (this.GameTimes <= 125f)
				{
					this.min2 = true;
					GameViewManager.VM.Alert.addText(LangManager.singleton.getLang("2min"), 6f);
				}
			}
			else if (!this.min1 && this.GameTimes <= 51f)
			{
				GameViewManager.VM.Alert.addText(LangManager.singleton.getLang("1min"), 6f);
				GameViewManager.VM.Info.addText(LangManager.singleton.getLang("1mininfo"), 6f);
				this.min1 = true;
			}
			if (this.Hider.childCount > 0)
			{
				this.LimitLabel.text = LangManager.singleton.getLang("limitobject") + this.Hider.childCount;
			}
			else
			{
				this.LimitLabel.text = " ";
			}
			// Red players get pickup items spawned: up to 2 while 5 < GameTimes < 64, and up to 1
			// at other times above 5.
			if (this.Team == Team.red)
			{
				if (this.GameTimes > 5f && this.GameTimes < 64f)
				{
					if (this.ItemManager.childCount < 2)
					{
						this.MM.ItemCreate();
					}
				}
				else if (this.GameTimes > 5f && this.ItemManager.childCount < 1)
				{
					this.MM.ItemCreate();
				}
				if (this.JoySet.GetActive())
				{
					this.JoySet.SetActive(false);
					Game.UI.FindHiderUI findHiderUI = Game.Singleton<Game.UI.UIMgr>.singleton.FindView<Game.UI.FindHiderUI>("FindHider");
						if (findHiderUI)
							findHiderUI.Close();

					Game.UI.JoySetUI joySetUI = Game.Singleton<Game.UI.UIMgr>.singleton.FindView<Game.UI.JoySetUI>("joysetUI");
						if (joySetUI)
							joySetUI.Close();
				}
			}
			else if (GameManager.GM.Team == Team.none)
			{
				if (!this.JoySet.GetActive())
				{
					Game.UI.Window cross = Game.Singleton<Game.UI.UIMgr>.singleton.Find("CrossScene");
					if (cross == null)
					{
						Game.Singleton<Game.UI.UIMgr>.singleton.Open("FindHider");
					}
					this.JoySet.SetActive(true);
				}
			}
			else if (this.JoySet.GetActive())
			{
				this.JoySet.SetActive(false);
				Game.UI.JoySetUI joySetUI = Game.Singleton<Game.UI.UIMgr>.singleton.FindView<Game.UI.JoySetUI>("joysetUI");
					if (joySetUI)
						joySetUI.Close();

				Game.UI.FindHiderUI findHiderUI = Game.Singleton<Game.UI.UIMgr>.singleton.FindView<Game.UI.FindHiderUI>("FindHider");
					if (findHiderUI)
						findHiderUI.Close();
			}
			if (this.c >= 5)
			{
				if (PhotonNetwork.isMasterClient)
				{
					if (this.GameStart != null || this.GameReady != null)
					{
						// One player or fewer in the round while more than one has joined ends it
						// with type 4. Then the map (first child), GameStart and GameReady are
						// destroyed, so FixedUpdate rebuilds the map on the next step.
						if (this.inGamePlayerCount <= 1 && this.playerList.childCount > 1)
						{
							if (this.GameStart != null)
							{
								this.SendRpcGameEndEvent(4);
							}
                            try
                            {
                                if (transform.childCount > 0)
                                {
                                    PhotonNetwork.Destroy(transform.GetChild(0).gameObject);
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.GetBaseException();
                            }
                            if (this.GameStart != null)
                            {
                                PhotonNetwork.Destroy(this.GameStart.gameObject);
                            }
                            if (this.GameReady != null)
                            {
                                PhotonNetwork.Destroy(this.GameReady.gameObject);
                            }
                        }
                        // Counts non-AI controllers among seekers and hiders. When only AI remain,
                        // the round is torn down the same way as above.
                        int humanCount = 0;
						for (int i = 0; i < this.Seeker.childCount; i++)
						{
							if (!this.Seeker.GetChild(i).GetComponent<Player_Controller>().AI)
							{
								humanCount++;
							}
						}
						for (int j = 0; j < this.Hider.childCount; j++)
						{
							if (!this.Hider.GetChild(j).GetComponent<Player_Controller>().AI)
							{
								humanCount++;
							}
						}
						if (humanCount <= 0)
						{
							if (this.GameStart != null)
							{
								this.SendRpcGameEndEvent(4);
							}
                            try
                            {
                                if (transform.childCount > 0)
                                {
                                    PhotonNetwork.Destroy(transform.GetChild(0).gameObject);
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.GetBaseException();
                            }
                            if (this.GameStart != null)
                            {
                                PhotonNetwork.Destroy(this.GameStart.gameObject);
                            }
                            if (this.GameReady != null)
                            {
                                PhotonNetwork.Destroy(this.GameReady.gameObject);
                            }
                        }
					}
					// Closes the room's "open" property once GameTimes has dropped to 54 or below
					// during a round and reopens it otherwise. A round is running when GameStart
					// is set, and a wait is in progress when GameReady is set. The property is
					// written only when its value changes.
					if (PhotonNetwork.room != null && PhotonNetwork.isMasterClient && PhotonNetwork.room.IsVisible && PhotonNetwork.room.PlayerCount > 1)
                    {
						if (this.GameTimes > 54f && this.GameStart != null || this.GameReady != null)
						{
							object obj;
							PhotonNetwork.room.CustomProperties.TryGetValue("open", out obj);
							if (((string)obj).Equals("true"))
							{
								ExitGames.Client.Photon.Hashtable hashtable = new ExitGames.Client.Photon.Hashtable();
								hashtable.Add("open", "false");
								PhotonNetwork.room.SetCustomProperties(hashtable, null, false);
							}
						}
						else
						{
							object obj;
							PhotonNetwork.room.CustomProperties.TryGetValue("open", out obj);
							if (((string)obj).Equals("false"))
							{
								ExitGames.Client.Photon.Hashtable hashtable = new ExitGames.Client.Photon.Hashtable();
								hashtable.Add("open", "true");
								PhotonNetwork.room.SetCustomProperties(hashtable, null, false);
							}
						}
					}
				}
				// Resets the tick counter and refreshes the ping and room labels on this slower
				// cycle.
				this.c = 0;
				this.VerString();
				this.RoomNumberString(false);
				return;
			}
			this.c++;
		}

		/// <summary>
		/// Analytics counts calls from 0 to 20 and then wraps to 0. The label shows the current
		/// ping followed by the localized single-player or network mode text.
		/// </summary>
		public void VerString()
		{
			if (this.Analytics < 20)
			{
				this.Analytics++;
			}
			else
			{
				this.Analytics = 0;
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("Game-");
				stringBuilder.Append(Application.platform.ToString());
			}
			StringBuilder stringBuilder2 = new StringBuilder();
			stringBuilder2.Append("延迟: ");
			stringBuilder2.Append(PhotonNetwork.GetPing());
			stringBuilder2.Append(", ");
			if (PhotonNetwork.offlineMode)
			{
				stringBuilder2.Append(LangManager.singleton.getLang("single"));
			}
			else
			{
				stringBuilder2.Append(LangManager.singleton.getLang("netmode"));
			}
			this.VerLabel.text = stringBuilder2.ToString();
		}

		/// <summary>
		/// Room names longer than 15 characters are replaced by a fixed word instead of being
		/// shown. The parameter is not read.
		/// </summary>
		public void RoomNumberString(bool isOpserver)
		{
			if (PhotonNetwork.room != null)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("房间号: ");
				if (PhotonNetwork.room.Name.Length > 15)
				{
					stringBuilder.Append("随机");
				}
				else
				{
					stringBuilder.Append(PhotonNetwork.room.Name + " ");
				}
				this.RoomNumLabel.text = stringBuilder.ToString();
			}
		}

		/// <summary>
		/// The master client regenerates the map whenever this object has no children and clears
		/// the end and ready flags. Each physics step also counts ManagerThread's one-second timer
		/// down.
		/// </summary>
		private void FixedUpdate()
		{
			if (PhotonNetwork.isMasterClient && transform.childCount <= 0)
			{
				this.MM.MapGeneration();
				this.end = false;
				this.ready = false;
			}
			if (this.managerTimer <= 0f)
			{
                this.ManagerThread();
                this.managerTimer = 1f;

			}
			else
			{
				this.managerTimer -= Time.fixedDeltaTime;
			}
			if (PhotonNetwork.isMasterClient)
			{
				if (transform.childCount <= 0)
				{
					this.MM.MapGeneration();
					this.end = false;
					this.ready = false;
				}
				else if (this.GameStart == null)
				{
					if (this.playerList.childCount > 0 && !this.ready)
					{
						this.ready = true;
                        object[] instantiationData = new object[] { (int)PhotonNetwork.time };
						if (this.GameWait == null)
						{
							PhotonNetwork.InstantiateSceneObject("GameWait", new Vector3(0f, 0f, 0f), Quaternion.identity, 0, instantiationData);
						}
						else
						{
							PhotonNetwork.Destroy(this.GameWait.gameObject);
							this.ready = false;
						}
					}
				}
				else if (this.GameStart != null)
				{
					// After the round is marked ended, restartcall waits 9 seconds before tearing
					// down. Until then, the master ends the round when a side is empty or time
					// runs out.
					if (this.end)
					{
						this.restartcall(Time.fixedDeltaTime, 9f);
					}
					else
					{
						this.ready = false;
						if (this.Seeker.childCount <= 0)
						{
							this.SendRpcGameEndEvent(1);
							this.end = true;
						}
						if (this.Hider.childCount <= 0)
						{
							this.SendRpcGameEndEvent(2);
							this.end = true;
						}
						// At 3 seconds or less, the first check compares against the network
						// clock. A server time left above 300 sets timechk and hands master to a
						// random other player. A local clock 10 or more seconds behind the server
						// resyncs, raises warning and also hands master over. Otherwise the round
						// ends with type 3.
						if (this.GameTimes <= 3f && this.timereset)
						{
							if (!this.timechk)
							{
								int serverTimeLeft = 204 - (int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView>().instantiationData[0]);
								if (serverTimeLeft > 300)
								{
									this.timechk = true;
									if (PhotonNetwork.otherPlayers.Length > 0)
									{
										PhotonNetwork.SetMasterClient(PhotonNetwork.otherPlayers[UnityEngine.Random.Range(0, PhotonNetwork.otherPlayers.Length)]);
									}
								}
								else if (this.GameTimes + 10f <= serverTimeLeft)
								{
									this.warning++;
									this.GameTimes = serverTimeLeft;
									if (PhotonNetwork.otherPlayers.Length > 0)
									{
										PhotonNetwork.SetMasterClient(PhotonNetwork.otherPlayers[UnityEngine.Random.Range(0, PhotonNetwork.otherPlayers.Length)]);
									}
								}
								else
								{
									this.SendRpcGameEndEvent(3);
									this.end = true;
								}
							}
							else
							{
								this.SendRpcGameEndEvent(3);
								this.end = true;
							}
						}
					}
				}
			}
			// Local countdown runs only after a sync and stops at 0. The label subtracts 4 and
			// never shows below 0. The hider and seeker count labels refresh each step.
			if (this.GameTimes > 0f && this.timereset)
			{
				this.GameTimes -= Time.fixedDeltaTime;
				if (this.GameTimes <= 4f)
				{
					this.TimeLabel.text = "0";
				}
				else
				{
					this.TimeLabel.text = ((int)this.GameTimes - 4).ToString();
				}
				this.HideLabel.text = this.Hider.childCount.ToString();
				this.SeekLabel.text = this.Seeker.childCount.ToString();
			}
		}

		/// <summary>
		/// Adds deltaTime each call. Once delay is reached, the timer resets and the map's first
		/// child and GameStart are destroyed, which lets FixedUpdate regenerate the map and start
		/// again.
		/// </summary>
		private void restartcall(float deltaTime, float delay)
		{
			this.restartTimer += deltaTime;
			if (this.restartTimer >= delay)
			{
				this.restartTimer = 0f;
				try
				{
					if (transform.childCount > 0)
					{
						PhotonNetwork.Destroy(transform.GetChild(0).gameObject);
					}
				}
				catch (Exception ex)
				{
					ex.GetBaseException();
				}
				if (this.GameStart != null)
				{
					PhotonNetwork.Destroy(this.GameStart.gameObject);
				}
			}
		}

		private void initPlayerInfoUI()
		{
			this.LoadLevelExp();
			this.MainPlayerNameShow();
		}

		public void OpUIMainPlayerNameClicked()
		{
			MyLog.Log("OpNameBtnTextureClicked");
		}

		/// <summary>
		/// Clears the platform SDK's fast-login state and disconnects Photon before asking the game
		/// to log in again.
		/// </summary>
		public void OnChangeAccountClick()
		{
			Singleton<Game.Platform.PlatformMgr>.singleton.curSDK.ClearFastLogin();
			PhotonNetwork.Disconnect();
			Game.GameMain.singleton.ReLogin();
		}

		/// <summary>
		/// Same effect as setGold: overwrites cached gold with no server call and updates the
		/// label.
		/// </summary>
		public void RefreshMoneyState(int nMoneyNum)
		{
			Game.Player.Me.baseInfo.gold = nMoneyNum;
			if (GameManager.GM.GoldText)
			{
				GameManager.GM.GoldText.text = nMoneyNum.ToString();
			}
		}

		public void ChangePlayerName(string nick)
		{
			Player.Me.SendR("ChangePlayerName", nick);
		}

		/// <summary>
		/// Uses the stored skin as an index into the owned skin list. It returns 1 when there is no
		/// profile or the index is outside the list.
		/// </summary>
		public int getCurSkin()
		{
			if (Player.Me != null && Player.Me.baseInfo != null && Player.Me.baseInfo.skin >= 0 && Player.Me.baseInfo.skin < Player.Me.data.fairskins.Count)
			{
				return Player.Me.data.fairskins[Player.Me.baseInfo.skin];
			}
			return 1;
		}
	}
}
