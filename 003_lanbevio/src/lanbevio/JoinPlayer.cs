/*
 * Spawns and configures the local player's networked avatar for a round, and relays chat and info
 * messages between clients. Play, an RPC, records the chosen role in PlayerDataControl and, on the
 * owning client only, picks a spawn point and calls PlayerSetting. PlayerSetting destroys any
 * previous avatar, instantiates a new one through Photon, then sets camera, team and on-screen
 * texts for that role. TestInitPlayer replays the role and spawn set stored by Play, and
 * PlayChangeItem respawns with a different item skin. FixedUpdate runs the countdown that later
 * hides the hider help view.
 */
using AvoEx;
using Game;
using static Game.MyLog;
using System;
using System.Globalization;
using UnityEngine;

namespace lanbevio
{
    /// <summary>
    /// One instance per networked view; Start parents it under GameManager.GM.playerList and reads
    /// its nick and optional level from the Photon instantiation data.
    /// </summary>
    public class JoinPlayer : MonoBehaviour
    {
        /// <summary>
        /// Stays " " unless instantiation data carries a level, e.g. a level of 5 becomes "
        /// (Lv.5)".
        /// </summary>
        public string Level = " ";
        /// <summary>
        /// When true, Chat drops every incoming team message.
        /// </summary>
        public bool block = false;
        public PhotonView pv;
        public string Nick;
        /// <summary>
        /// Item index used to build hider skins as 1000 + lastItem, and passed back to getItemSkin
        /// so the next item follows the current one.
        /// </summary>
        private int lastItem = 1;
        /// <summary>
        /// Seconds left before the help view is hidden; FixedUpdate only counts it down while
        /// mshowHelpView is true.
        /// </summary>
        private float myTimer = 8;
        private bool mshowHelpView = false;

        private void OnEnable()
		{
		}

		// Use this for initialization
		void Start()
        {
            this.transform.parent = GameManager.GM.playerList;
            this.Nick = (string)this.pv.instantiationData[0];
            if (this.pv.instantiationData.Length > 1)
            {
                this.Level = " (Lv." + (((int)this.pv.instantiationData[1]).ToString()) + ")";
            }
            // GameManager.GM.joinalret is set before the broadcast, so the owning client announces
            // its join at most once, however many views start.
            if (this.pv.isMine && (!GameManager.GM.joinalret))
            {
                GameManager.GM.joinalret = true;
                this.pv.RPC("ChatJoin", PhotonTargets.All, new object[] { this.Nick });
            }
        }

        public void PlayerSetting(string name, int type, int skin, Vector3 pos)
        {
            PlayerDataControl.skin = skin;
            PlayerDataControl.pos = pos;
            // Below this GameTimes value only the skin and position are stored, and no avatar is
            // spawned.
            if (GameManager.GM.GameTimes > 144f)
            {
                // Avatar instantiation data: name, skin, a false flag, Secret, level, whether this
                // is a type 4 spawn, and an "r:g:b" colour string; invariant culture keeps the
                // decimal point fixed, e.g. "1:0.5:1".
                object[] data = new object[]
                {
                    name,
                    skin,
                    false,
                    GameManager.GM.Secret,
                    GameManager.GM.getLevel(),
					type == 4,
                    EncryptPrefs.GetFloat("r",1).ToString(CultureInfo.InvariantCulture)+":"+ EncryptPrefs.GetFloat("g", 1).ToString(CultureInfo.InvariantCulture) +":"+ EncryptPrefs.GetFloat("b", 1).ToString(CultureInfo.InvariantCulture)
                };
                // Destroying the old avatar first keeps one networked player per client when the
                // role or item changes.
                if (GameManager.GM.MyPlayer != null) PhotonNetwork.Destroy(GameManager.GM.MyPlayer);

                GameObject g = PhotonNetwork.Instantiate("Player/Player", pos, Quaternion.identity, 0, data);
                PlayerDataControl.Player = g;
                GameManager.GM.MyPlayer = g;
                if (PlayerDataControl.reconnect()) { }

                PlayerDataControl.viewID = g.GetComponent<PhotonView>().viewID;
                Player_Controller player = g.GetComponent<Player_Controller>();
                // Type 1 is the red team with a view point close to the body; every other type
                // joins blue with an overhead view point 10 up and 5 back, pitched 45 degrees.
                if (type == 1)
                {
                    player.ViewPoint.localPosition = new Vector3(0, 2.5f, 0.4f);
                    player.ViewPoint.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                    GameManager.GM.Team = PunTeams.Team.red;
                    GameManager.GM.LastTeam = PunTeams.Team.red;
                    GameViewManager.VM.Info2.addDontVisibleText(LangManager.singleton.getLang("punch"), 5);
                    GameViewManager.VM.Info.addText(LangManager.singleton.getLang("taggerinfo"), 20);
                    GameViewManager.VM.Alert.addText("[FFA7A7]" + LangManager.singleton.getLang("taggerteam"), 5);
                }
                else if (type == 2)
                {
                    player.ViewPoint.localPosition = new Vector3(0, 10, -5);
                    player.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45, 0, 0));
                    player.ani.enabled = false;
                    GameManager.GM.Team = PunTeams.Team.blue;
                    GameManager.GM.LastTeam = PunTeams.Team.blue;
                    GameViewManager.VM.Info2.addText(LangManager.singleton.getLang("hideinfo"), 20);
                    // The language key combines item and map, e.g. skin 1007 on map Type 2 gives
                    // (1007 - 1000) + 200 = "207".
                    GameViewManager.VM.Info.addText(LangManager.singleton.getLang(((skin - 1000) + GameManager.GM.MM.Type * 100).ToString()), 6);
                    GameViewManager.VM.Alert.addText("[B2CCFF]" + LangManager.singleton.getLang("hideteam"), 5);
                    GameManager.GM.fcamera.Target = player.ViewPoint;
                    GameManager.GM.JC._PlayerController = player;

                    // The timer restarts every time, but the help panel is only activated while
                    // the stored show count is below MaxHelpViewHiderCount, so it appears on a
                    // limited number of hider spawns across sessions.
                    if (GameManager.GM.HelpViewHider)
                    {
                        mshowHelpView = true;
                        myTimer = 8;
                        int count = PlayerPrefs.GetInt(StaticManager.HelpViewHiderCount, 0);
                        if (count < StaticManager.MaxHelpViewHiderCount)
                        {
                            count += 1;
                            PlayerPrefs.SetInt(StaticManager.HelpViewHiderCount, count);
                            PlayerPrefs.Save();
                            GameManager.GM.HelpViewHider.SetActive(true);
                        }
                    }
                }
                else if (type == 3)
                {
                    player.ViewPoint.localPosition = new Vector3(0, 10, -5);
                    player.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45, 0, 0));
                    player.ani.enabled = false;
                    GameManager.GM.Team = PunTeams.Team.blue;
                    GameManager.GM.LastTeam = PunTeams.Team.blue;
                    GameViewManager.VM.Info.addText(LangManager.singleton.getLang(((skin - 1000) + GameManager.GM.MM.Type * 100).ToString()), 6);
                    GameManager.GM.fcamera.Target = player.ViewPoint;
                    GameManager.GM.JC._PlayerController = player;


                }
                else
                {
                    // Reached for type 4 from PlayChangeItem and for any other type; it shows the
                    // "rev" text, then sets up like type 3.
                    GameViewManager.VM.Info.addText(LangManager.singleton.getLang("rev"), 5);
                    player.ViewPoint.localPosition = new Vector3(0, 10, -5);
                    player.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45, 0, 0));
                    player.ani.enabled = false;
                    GameManager.GM.Team = PunTeams.Team.blue;
                    GameManager.GM.LastTeam = PunTeams.Team.blue;
                    GameViewManager.VM.Info.addText(LangManager.singleton.getLang(((skin - 1000) + GameManager.GM.MM.Type * 100).ToString()), 6);
                    GameManager.GM.fcamera.Target = player.ViewPoint;
                    GameManager.GM.JC._PlayerController = player;

                }
                GameManager.GM.Gamein = true;
            }
        }


        /// <summary>
        /// Rebuilds the local player from what Play and PlayerSetting stored: param_i as role, with
        /// the skin and position last passed to PlayerSetting for hiders.
        /// </summary>
        public void TestInitPlayer()
        {
            int type = PlayerDataControl.param_i;
            if (this.pv.isMine)
            {
                if (type == 1)
                {
                    PlayerSetting(GameManager.GM.NickName, 1, GameManager.GM.getCurSkin(), PlayerDataControl.pos);
                }
                else if (type == 2)
                {
                    GameManager.GM.HiderChangerButton.SetActive(true);
                    lastItem = CharacterManager.CM.getItemSkin();
                    Vector3 hpos;
                    // param_r holds the spawn set Play chose, so the same point list is selected
                    // again.
                    int spawnSet = PlayerDataControl.param_r;
                    if (spawnSet == 0)
                    {
                        hpos = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    else if (spawnSet == 1)
                    {
                        hpos = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    else
                    {
                        hpos = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    // PlayerSetting receives the stored position and skin, not hpos.
                    PlayerSetting(GameManager.GM.NickName, 2, PlayerDataControl.skin, PlayerDataControl.pos);
                }

            }
        }

                /// <summary>
                /// Invoked over the network; param_i is stored on every client, but only the owning
                /// client spawns.
                /// </summary>
                [PunRPC]
        public void Play(int i)
        {

			PlayerDataControl.param_i = i;
            if (this.pv.isMine)
            {
                if (i == 1)
                {
					GameManager.GM.HiderChangerButton.SetActive(false);
                    // Seeker spawn is random in x between -30 and -23 and z between -14 and -6, at
                    // height 1.
                    PlayerSetting(GameManager.GM.NickName, 1, GameManager.GM.getCurSkin(), new Vector3(UnityEngine.Random.Range(-23f, -30f), 1, UnityEngine.Random.Range(-6f, -14f)));
                }
                else if (i == 2)
                {
					Game.MyLog.Log("devtest is hider");
					GameManager.GM.HiderChangerButton.SetActive(true);
                    lastItem = CharacterManager.CM.getItemSkin();
                    Vector3 hpos;
                    // The integer overload excludes the upper bound, so spawnSet is 0, 1 or 2,
                    // picking HiderPoint, HiderPoint2 or HiderPoint3.
                    int spawnSet = UnityEngine.Random.Range(0, 3);
                    PlayerDataControl.param_r = spawnSet;
                    if (spawnSet == 0)
                    {
                        // Each hider point is jittered by up to 2 units on x and z so spawns in
                        // the same set do not coincide.
                        hpos = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    else if (spawnSet == 1)
                    {
                        hpos = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    else
                    {
                        hpos = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                    }
                    PlayerSetting(GameManager.GM.NickName, 2, 1000 + lastItem, hpos);
                }

            }
        }

        /// <summary>
        /// Local call, not an RPC: advances to the next item skin and respawns, as a hider at a
        /// random hider point when i is 2, otherwise as type 4 at one of the map's item positions.
        /// </summary>
        public void PlayChangeItem(int i)
        {
            if (i == 2)
            {
                lastItem = CharacterManager.CM.getItemSkin(lastItem);
                Vector3 hpos;
                int spawnSet = UnityEngine.Random.Range(0, 3);
                if (spawnSet == 0)
                {
                    hpos = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                }
                else if (spawnSet == 1)
                {
                    hpos = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                }
                else
                {
                    hpos = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0, UnityEngine.Random.Range(-2f, 2f));
                }
                PlayerSetting(GameManager.GM.NickName, 2, 1000 + lastItem, hpos);
            }
            else
            {
				// Requires a non-empty position array for the current map type, since the index is
				// drawn from 0 up to its length.
				Vector3[] itemPoints = GameManager.GM.MM.ItemPostion[GameManager.GM.MM.Type];
                lastItem = CharacterManager.CM.getItemSkin(lastItem);
                PlayerSetting(GameManager.GM.NickName, 4, 1000 + lastItem, itemPoints[UnityEngine.Random.Range(0, itemPoints.Length)]);
            }
        }

        #region 챗
        [PunRPC]
        public void ChatAll(string message)
        {
            // Messages sent to everyone are always added; the chat sound plays only while the chat
            // list object is active.
            GameManager.GM.UTL.Add(message);
            if (GameManager.GM.UTL.gameObject.GetActive())
                SoundManager.SM.PlayAudio(SoundManager.SM.Chat);
        }

        [PunRPC]
        public void ChatJoin(string nick)
        {
            // The language string is a format pattern whose {0} receives the joining nick.
            GameManager.GM.UTL.Add("[FAED7D]" + string.Format(LangManager.singleton.getLang("joingame"), nick));
            if (GameManager.GM.UTL.gameObject.GetActive())
                SoundManager.SM.PlayAudio(SoundManager.SM.Chat);
        }

        /// <summary>
        /// data[0] is the message text and data[1] the sender's team as a byte; red messages reach
        /// only red players, and any other team's messages only non-red players.
        /// </summary>
        [PunRPC]
        public void Chat(object[] data)
        {
            if (!block)
            {
                PunTeams.Team team = (PunTeams.Team)((byte)data[1]);
                if (team == PunTeams.Team.red)
                {
                    if (GameManager.GM.Team == PunTeams.Team.red)
                    {
                        GameManager.GM.UTL.Add((string)data[0]);
                        if (GameManager.GM.UTL.gameObject.GetActive())
                            SoundManager.SM.PlayAudio(SoundManager.SM.Chat);
                    }
                }
                else
                {
                    if (GameManager.GM.Team != PunTeams.Team.red)
                    {
                        GameManager.GM.UTL.Add((string)data[0]);
                        if (GameManager.GM.UTL.gameObject.GetActive())
                            SoundManager.SM.PlayAudio(SoundManager.SM.Chat);
                    }
                }
            }
        }

        [PunRPC]
        public void InfoBlue(string message)
        {
            // Only blue-team clients show the message, for 3.5 seconds.
            if (GameManager.GM.Team == PunTeams.Team.blue)
                GameViewManager.VM.Info.addText(message, 3.5f);
        }

        [PunRPC]
        public void Infohint(object[] data)
        {
            // data[0] is the finder's name and data[1] an int used as the language key of the
            // hint.
            if (GameManager.GM.Team == PunTeams.Team.blue)
                GameViewManager.VM.Info.addText((string)data[0] + LangManager.singleton.getLang("found") + LangManager.singleton.getLang("hint") + LangManager.singleton.getLang(((int)data[1]).ToString()) + LangManager.singleton.getLang("hintget"), 3.5f);
        }

        /// <summary>
        /// Empty strings are ignored; the message goes to all clients, including the sender, and
        /// each receiver's Chat filters it by team.
        /// </summary>
        public void ChatSend(string s)
        {
            if (s.Length > 0)
            {
                object[] data = new object[2] { s, GameManager.GM.Team };
                pv.RPC("Chat", PhotonTargets.All, data);
            }
        }

        #endregion

        void OnDisable()
        {
        }

        void FixedUpdate()
        {
            // In FixedUpdate, Time.deltaTime returns the fixed step, so the 8 seconds run on the
            // physics clock.
            if(myTimer > 0)
            {
                if (mshowHelpView == true)
                {
                    myTimer -= UnityEngine.Time.deltaTime;
                }
            }
            // Once the countdown reaches zero, the help view is hidden again on every fixed step,
            // which is harmless when it is already inactive.
            if (myTimer <= 0)
            {
                mshowHelpView = false;
                if (GameManager.GM.HelpViewHider)
                {
                    GameManager.GM.HelpViewHider.SetActive(false);
                }
            }
        }
    }
}
