/*
 * Drives the Photon connection and matchmaking for the game. ServerSelect configures the cloud
 * settings and starts a connection. The PUN callbacks then decide, from the flags ranroomcreate,
 * useSerialMatching, speedjoin and randomJoining and from the Channel prefs, whether to create a
 * room, join a random one or join a named channel. Update polls for a missing connection and calls
 * ServerSelect again, and OnJoinedRoom resets the matchmaking state and re-arms that polling.
 * PlayerPrefs keep the chosen server, the pending channel and the Best counter across disconnects,
 * so a disconnect serves to restart matchmaking with new settings.
 */
using UnityEngine;
using lanbevio;
using System;
using ExitGames.Client.Photon;
using Game.UI;
using Game;

public class ServerManager : MonoBehaviour
{
    public static ServerManager SM;
    public byte Version = 1;
    //接続状況
    public bool Connected;
    //オフライン
    private bool offline = false;
    //接続開始
    public bool ConnectInUpdate = true;
    //接続状態
    private float conntime = 0;

    //追加
    private bool randomJoining = false;
    /// <summary>
    /// When true, random joins use SerialMatching instead of FillRoom; it is set after a failed
    /// room join and cleared when a room is joined.
    /// </summary>
    private bool useSerialMatching = false;
    /// <summary>
    /// Set by speedChannel; it gives one extra random join attempt before OnPhotonRandomJoinFailed
    /// falls back to creating a room.
    /// </summary>
    private bool speedjoin = false;
    /// <summary>
    /// Set after more than seven failed room joins, so that the next OnConnectedToMaster creates a
    /// new room instead of joining one.
    /// </summary>
    private bool ranroomcreate = false;
    /// <summary>
    /// Counts OnPhotonJoinRoomFailed calls; it is reset by OnJoinedRoom and whenever it triggers
    /// ranroomcreate.
    /// </summary>
    private int joinFailCount = 0;
    public int ConnServer;
    /// <summary>Cleared with Connected when the player leaves the match (GameManager.inMenu).</summary>
    public bool ConnectSelfServer;

    /// <summary>
    /// Handle for the loading screen shown while connecting; it is held from ServerSelect until the
    /// master server or a room is reached, and is null otherwise.
    /// </summary>
    private Game.UI.LoadHandel loadHand;
    void Start()
    {
        Debug.Log("rextest ------ServerManager");
        SM = this;
        //ロビー退出
        PhotonNetwork.autoJoinLobby = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        PhotonNetwork.autoCleanUpPlayerObjects = true;
        speedjoin = false;
        ranroomcreate = false;
    }
    //ゲーム終了
    public void GameQuit()
    {
        //再接続禁止
        ConnectInUpdate = false;
        Connected = false;
        //接続中なら切断
        if (PhotonNetwork.connected || PhotonNetwork.connecting)
        {
            PhotonNetwork.Disconnect();
        }
        Application.Quit();
    }

    public virtual void Update()
    {
        // While polling is armed and no connection exists, ServerSelect is retried each time
        // conntime passes 0.5 seconds, using the saved server index (default 0).
        if (ConnectInUpdate && !PhotonNetwork.connected & !Connected)
        {
            // conntime sums frame times; at 60 frames a second, for example, the retry comes on
            // about the 31st frame.
            if (conntime > 0.5f)
            {
                conntime = 0f;
                //サーバ接続
                ServerSelect(PlayerPrefs.GetInt("ServerSelect", 0));
            }
            else
            {
                conntime += Time.deltaTime;
            }
        }
        else
        {
            // A connection that had been established (Connected) has dropped; after one second of
            // this, it reconnects, always to server index 0 rather than the saved one.
            if (Connected && (!PhotonNetwork.connected))
            {
                if (conntime > 1f)
                {
                    conntime = 0f;
                    if (PhotonNetwork.connected)
                    {
                        Game.MyLog.Log(@"rextest ----ServerManager relogin PhotonNetwork.connected  == true !!");
                    } else
                    {
                        Game.MyLog.Log(@"rextest ----ServerManager relogin PhotonNetwork.connected  == false !!");
                    }
                    Game.MyLog.Log(@"rextest ----ServerManager relogin LoadScene 0 ", PhotonNetwork.connected);
                    ServerSelect(0);
                }
                else
                {
                    conntime += Time.deltaTime;
                }
            }
        }
    }

    //サーバ選択
    public void ServerSelect(int i)
    {
        Game.MyLog.Log(@"rextest ------->ServerManager ServerSelect");
        string AppID = lanbevio.StaticManager.ConnectCode;
        // Kept so that speedChannel can save it as the ServerSelect pref for the next reconnect.
        ConnServer = i;
        //タグリセット
        GameManager.GM.UTL.Clear();
        GameViewManager.VM.inLogin();
        // Opened only if no handle is pending, so repeated retries do not stack loading screens.
        if (loadHand == null)
        {
            loadHand = Singleton<LoadingUIMgr>.singleton.Open();
        }
        GameViewManager.VM.Alert.addDontVisibleText(Singleton<LangManager>.singleton.getLang("serverconnect"), 1f);
        // Clearing ConnectInUpdate stops Update from calling this again until OnJoinedRoom re-arms
        // it; clearing Connected keeps Update's drop branch idle in the meantime.
        ConnectInUpdate = false;
        Connected = false;
        if (PhotonNetwork.connected || PhotonNetwork.connecting)
        {
            PhotonNetwork.Disconnect();
        }
        ServerSettings settings = PhotonNetwork.PhotonServerSettings;
        settings.UseCloud(AppID);
        settings.PreferredRegion = CloudRegionCode.asia;
        PhotonNetwork.PhotonServerSettings = settings;
        Game.MyLog.Log(@"rextest ServerManager ServerSelect ConnectUsingSettings");

        // The game version joins Version and the scene build index; Version 1 in scene 0, for
        // example, gives "1.0". PUN only matches players with the same version string.
        PhotonNetwork.ConnectUsingSettings(Version + "." + SceneManagerHelper.ActiveSceneBuildIndex);
    }

    //マスターサーバ接続(親)
    public virtual void OnConnectedToMaster()
    {
        Game.MyLog.Log(@"rextest ServerManager OnConnectedToMaster 1");
        if (loadHand != null)
        {
            Game.MyLog.Log(@"rextest ServerManager OnConnectedToMaster");
            loadHand.Close();
            loadHand = null;
        }
        GameViewManager.VM.Alert.DisAlret();
        // After repeated join failures a fresh room is created at once: up to 25 players, visible,
        // with "open" exposed to the lobby.
        if (ranroomcreate)
        {
            ranroomcreate = false;
            joinFailCount = 0;
            ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "open", "true" } };//部屋の可視設定
            RoomOptions ro = new RoomOptions();
            ro.MaxPlayers = 25;
            ro.IsVisible = true;
            ro.CustomRoomPropertiesForLobby = new string[] { "open" };
            ro.CustomRoomProperties = expectedCustomRoomProperties;
            PhotonNetwork.CreateRoom(null, ro, null);
        }
        else
        {
            //チャンネル入力がない場合
            if (PlayerPrefs.GetString("Channel", "none").Equals("none"))
            {
                //ランダム接続できない場合マッチメイキング                          
                if (useSerialMatching)
                {
                    // An expected player count of 0 accepts rooms of any size; the mode depends on
                    // whether a room join has failed before.
                    PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.SerialMatching, null, null);
                }
                else
                {
                    PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.FillRoom, null, null);
                }
                // Marks random matching as active, so a later OnPhotonJoinRoomFailed only shows an
                // info line.
                randomJoining = true;
            }
            else
            {
                // A channel was saved by OnJoinChannel before it disconnected; because the pref is
                // still set here, OnJoinChannel takes its JoinOrCreateRoom branch.
                if (PlayerPrefs.GetInt("Channelvis", 0) == 1)
                {
                    OnJoinChannel(PlayerPrefs.GetString("Channel", "none"), true);
                }
                else
                {
                    OnJoinChannel(PlayerPrefs.GetString("Channel", "none"), false);
                }
                GameViewManager.VM.Alert.addText(PlayerPrefs.GetString("Channel", "none") + Singleton<LangManager>.singleton.getLang(@"room") + " " + Singleton<LangManager>.singleton.getLang(@"connecting"), 3f);
                // Reset only after OnJoinChannel has run; resetting first would send it back into
                // validation and another disconnect.
                PlayerPrefs.SetString("Channel", "none");
                PlayerPrefs.Save();
                // False lets OnPhotonJoinRoomFailed show the failure message and fall back to a
                // random join.
                randomJoining = false;
            }
        }
    }

    //ロビー参加
    public virtual void OnJoinedLobby()
    {
        if (useSerialMatching)
        {
            PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.SerialMatching, null, null);
        }
        else
        {
            PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.FillRoom, null, null);
        }
    }

    void getRegion()
    {
    }

    /// <summary>
    /// Works in two phases. Called with no saved channel, it validates the name, saves it with its
    /// visibility and disconnects; Update's reconnect then reaches OnConnectedToMaster, which calls
    /// back here with the channel saved, and this call joins or creates the room.
    /// </summary>
    public void OnJoinChannel(string name, bool vis)
    {
        //接続先チャンネル検索
        if (PlayerPrefs.GetString("Channel", "none").Equals("none"))
        {
            //入力文字数エラー
            if (name.Length <= 0)
            {
                GameViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("room3"), 4f);
            }
            //[入力エラー
            else if (name.Contains("["))
            {
                GameViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("nickx"), 4f);
            }
            else
            {
                PlayerPrefs.SetString("Channel", name);
                int visb = 0;
                if (vis)
                {
                    visb = 1;
                }
                PlayerPrefs.SetInt("Channelvis", visb);
                PlayerPrefs.Save();
                //地域を記録してなかったら
                getRegion();
                Connected = false;
                // Connected is cleared first so that Update's drop branch stays idle and its first
                // branch reconnects instead, provided ConnectInUpdate is set.
                PhotonNetwork.Disconnect();
            }
        }
        else
        {
            ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "open", "true" } };//部屋の可視設定
            RoomOptions ro = new RoomOptions();
            ro.MaxPlayers = 25;
            // Visibility comes from the saved Channelvis pref; a room that is not visible can only
            // be joined by its name.
            ro.IsVisible = vis;
            ro.CustomRoomPropertiesForLobby = new string[] { "open" };
            ro.CustomRoomProperties = expectedCustomRoomProperties;
            PhotonNetwork.JoinOrCreateRoom(name, ro, null);
        }
    }

    //ランダム接続失敗
    public virtual void OnPhotonRandomJoinFailed()
    {
        Game.MyLog.Log(@"ServerManager ----> rextest OnPhotonRandomJoinFailed ");
        // speedjoin grants one more random attempt and is cleared, so a second failure creates a
        // room.
        if (speedjoin)
        {
            speedjoin = false;
            if (useSerialMatching)
            {
                PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.SerialMatching, null, null);
            }
            else
            {
                PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.FillRoom, null, null);
            }
            Game.MyLog.Log(@"ServerManager ----> rextest JoinRandomRoom ");
        }
        else
        {
            //スマートリトライ
            ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "open", "true" } };//部屋の可視設定
            // Creates a new visible room with the same 25-player options used when joining a
            // channel.
            RoomOptions ro = new RoomOptions();
            ro.MaxPlayers = 25;
            ro.IsVisible = true;
            ro.CustomRoomPropertiesForLobby = new string[] { "open" };
            ro.CustomRoomProperties = expectedCustomRoomProperties;
            PhotonNetwork.CreateRoom(null, ro, null);
            Game.MyLog.Log(@"ServerManager ----> rextest CreateRoom ");
        }

    }

    public virtual void OnCreatedRoom()
    {
        Game.MyLog.Log(@"ServerManager ----> rextest OnCreatedRoom ");
    }

    public virtual void OnPhotonCreateRoomFailed()
    {
        Game.MyLog.Log(@"ServerManager ----> rextest OnPhotonCreateRoomFailed ");
    }

    //チャンネル入力失敗
    public virtual void OnPhotonJoinRoomFailed()
    {
        Game.MyLog.Log(@"ServerManager ----> rextest OnPhotonJoinRoomFailed ");
        joinFailCount++;
        // For example, the eighth failure sets ranroomcreate, so the next OnConnectedToMaster
        // creates a room.
        if (joinFailCount > 7)
        {
            ranroomcreate = true;
            joinFailCount = 0;
        }
        // From here on, random joins use SerialMatching until a room is joined.
        useSerialMatching = true;
        // randomJoining is true during random matching, so the message and the fallback random join happen
        // once per named-channel attempt.
        if (!randomJoining)
        {
           
            GameViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("notroomjoin"), 10f);
              PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.SerialMatching, null, null);
            
            randomJoining = true;
        }
        else
        {
            GameViewManager.VM.Info.addText("Find Channel",5f);
        }
            
    }


    //チャンネル選択
    public void speedChannel()
    {
        // Costs 10 gold; the server index is saved so that Update's reconnect returns to the same
        // server.
        if (GameManager.GM.getGold() >= 10)
        {
            GameManager.GM.addGold(-10);
            speedjoin = true;
            Connected = false;
            PlayerPrefs.SetInt("ServerSelect", ConnServer);
            // Lowers Best by one, offsetting the increase the next OnJoinedRoom applies.
            PlayerPrefs.SetInt("Best", PlayerPrefs.GetInt("Best", 0) - 1);
            PlayerPrefs.Save();
            // speedjoin survives the disconnect and gives OnPhotonRandomJoinFailed its extra
            // random attempt.
            PhotonNetwork.Disconnect();
        }
        else
        {
            GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("needcoin"), 3f);
        }
    }

    //マスターサーバ接続失敗(ランダムじゃない)
    public virtual void OnPhotonJoinFailed()
    {
        Debug.Log("rextest ----OnPhotonJoinFailed");
        //失敗していたら
        randomJoining = true;
        if (useSerialMatching)
        {
            PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.SerialMatching, null, null);
        }
        else
        {
            PhotonNetwork.JoinRandomRoom(null, 0, MatchmakingMode.FillRoom, null, null);
        }

    }

    //途中接続切れ
    public void OnConnectionFail()
    {
        Debug.Log("rextest ----OnConnectionFail");
        GameMain.singleton.ReLogin();
    }

    //接続失敗
    public virtual void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
        Debug.Log("rextest ----OnFailedToConnectToPhoton");
        // Every call switches PUN to offline mode; only MaxCcuReached also shows the serverfull
        // alert.
        if (cause == DisconnectCause.MaxCcuReached)
        {
                GameViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("serverfull"), 7f);
        }
        offline = true;
        PhotonNetwork.offlineMode = true;
    }

    //接続完了
    public void OnJoinedRoom()
    {
        GameManager.GM.TimeLabel.text = "?";
        speedjoin = false;
        useSerialMatching = false;
        joinFailCount = 0;
        ranroomcreate = false;
        // Best counts room joins: it rises to 20, and the join after that resets it to 0 and
        // deletes the PUNCloudBestRegion pref.
        if (PlayerPrefs.GetInt("Best", 0) < 20)
        {
            PlayerPrefs.SetInt("Best", PlayerPrefs.GetInt("Best", 0) + 1);
        }
        else
        {
            PlayerPrefs.SetInt("Best", 0);
            PlayerPrefs.DeleteKey("PUNCloudBestRegion");
        }
        PlayerPrefs.Save();
        // Closes the loading screen if OnConnectedToMaster has not already done so.
        if (loadHand != null)
        {
            loadHand.Close();
            loadHand = null;
        }

        GameViewManager.VM.Reconnect.SetActive(false);//再接続おめーでとう

        //ニックネーム有
        if (Player.Me != null && Player.Me.baseInfo!=null && !string.IsNullOrEmpty(Player.Me.baseInfo.name))
        {
            GameManager.GM.NickName = Player.Me.baseInfo.name;
            GameViewManager.VM.inMenu();
        }

        // Re-arms Update: polling resumes, and Connected lets a later drop trigger the one-second
        // reconnect.
        ConnectInUpdate = true;
        Connected = true;
        GameManager.GM.VerString();
        GameManager.GM.LastTeam = PunTeams.Team.none;
    }
}
