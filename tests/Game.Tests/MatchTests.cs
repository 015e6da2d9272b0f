/*
 * Plays the hide-and-seek match in the Main scene from login to the end of a round, with Photon
 * running offline because it cannot reach the cloud. A real guest login against one server process
 * shared by the whole class loads Main. EngineLoop.SceneBuilder fills Main by calling BuildMain.
 * Prefabs adds components to the assets Resources.Load returns, and BuildMain wires the camera,
 * maps, hearts, joystick, UI panels and the GameManager fields the match reads. Every test enters
 * through EnterRoom. Other players are simulated with Remote, which instantiates a prefab through
 * PhotonNetwork and reassigns its owner. Every logged exception is collected in errors, and most
 * tests finish by asserting that list is empty.
 */
using System;
using System.Collections.Generic;
using Game.UI;
using lanbevio;
using PunTeams;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	// The lanbevio classes, which the scene holds, over their global twins.
	using GameManager = lanbevio.GameManager;
	using Item_Seeker = lanbevio.Item_Seeker;
	using JoinPlayer = lanbevio.JoinPlayer;
	using LangManager = lanbevio.LangManager;
	using MapElement = lanbevio.MapElement;
	using MapManager = lanbevio.MapManager;
	using Object_Arrow = lanbevio.Object_Arrow;
	using Object_Boom = lanbevio.Object_Boom;
	using SoundManager = lanbevio.SoundManager;
	using StaticManager = lanbevio.StaticManager;
	using UI_AlertText = lanbevio.UI_AlertText;
	using UI_CountText = lanbevio.UI_CountText;
	using UI_Level = lanbevio.UI_Level;
	using UI_List = lanbevio.UI_List;
	using UI_UserList = lanbevio.UI_UserList;
	using ChatClose = lanbevio.ChatClose;

	// The match ("Main" scene) on the Photon stand-in (offline: the cloud is out of reach), after a real
	// guest login on the server stand-in. The scene and the prefabs are built as they would hold the parts
	// the match touches.
	public class MatchTests : IClassFixture<MatchTests.ServerStandIn>
	{
		/// <summary>
		/// Starts one server process for the whole class and stops it when xUnit disposes the
		/// fixture, so every test logs in against the same server.
		/// </summary>
		public sealed class ServerStandIn : IDisposable
		{
			readonly ServerProcess process = new ServerProcess();

			public void Dispose()
			{
				process.Dispose();
			}
		}

		/// <summary>
		/// Static so guest names stay unique across all tests sharing the one server, where a
		/// repeated name would be refused as taken.
		/// </summary>
		static int guests;
		/// <summary>
		/// Filled by EnterRoom's log hook with each exception's message and stack trace.
		/// </summary>
		readonly List<string> errors = new List<string>();
		GameManager gm;
		GameViewManager vm;

		/// <summary>
		/// Taking the fixture as a parameter makes xUnit create the shared server before the first
		/// test runs.
		/// </summary>
		public MatchTests(ServerStandIn server)
		{
		}

		// ---- the "Main" scene and its prefabs ----

		static GameObject Obj(string name, Component parent = null)
		{
			var go = new GameObject(name);
			// Parenting is optional, so scene roots and nested parts share this helper.
			if (parent != null)
				go.transform.parent = parent.transform;
			return go;
		}

		static T Add<T>(string name, Component parent = null) where T : Component
		{
			return Obj(name, parent).AddComponent<T>();
		}

		// A prefab or asset: the placeholder Resources.Load gives, which the game then instantiates.
		static GameObject Asset(string path)
		{
			return (GameObject)Resources.Load(path);
		}

		static GameObject Net(string path)
		{
			// PhotonNetwork.Instantiate works only on prefabs that carry a PhotonView, so every
			// networked asset goes through here.
			GameObject go = Asset(path);
			go.AddComponent<PhotonView>();
			return go;
		}

		static UI_AlertText Alert(string name, Component parent)
		{
			// UI_AlertText sits on a UILabel, and Shown reads the alert's text back from that
			// label.
			var label = Add<UILabel>(name, parent);
			return label.gameObject.AddComponent<UI_AlertText>();
		}

		/// <summary>
		/// Adds components to the shared assets so the instances the game creates later carry them.
		/// BuildMain calls this each time Main loads.
		/// </summary>
		static void Prefabs()
		{
			var join = Net("Player/JoinPlayer");
			// JoinPlayer is given the PhotonView that Net added, because its Play and Chat RPCs go
			// through pv.
			join.AddComponent<JoinPlayer>().pv = join.GetComponent<PhotonView>();
			foreach (string path in new[] { "Player/Player", "Player/AI" })
			{
				// Player and AI share the controller setup. Only AI gets a NavMeshAgent, and only
				// Player gets the ModelRoot that holds its disguise prop.
				GameObject p = Net(path);
				p.tag = "Player";
				var pc = p.AddComponent<Player_Controller>();
				pc.pv = p.GetComponent<PhotonView>();
				pc.rb = p.AddComponent<Rigidbody>();
				pc.ani = p.AddComponent<Animator>();
				pc.ASWalk = p.AddComponent<AudioSource>();
				p.AddComponent<BoxCollider>();
				pc.ViewPoint = Obj("ViewPoint", p.transform).transform;
				pc.TM = Add<TextMesh>("Name", p.transform);
				pc.TM2 = Add<TextMesh>("Name2", pc.TM);
				pc.LM = Add<TextMesh>("Level", pc.TM);
				if (path == "Player/AI")
					p.AddComponent<NavMeshAgent>();
				else
					pc.HideRootGameObject = Obj("ModelRoot", p.transform);
			}
			// Skins 1 to 278 each get a Body collider under the skin asset.
			for (int n = 1; n < 279; n++)
				Add<CapsuleCollider>("Body", Asset("Player/Skin/Skin " + n).transform);
			// Maps 0 to 14 each get a Relocate with item, decoration, hiding-spot and
			// item-position roots for the round to fill.
			for (int t = 0; t < 15; t++)
			{
				GameObject map = Asset("Map/" + t);
				var r = map.AddComponent<Relocate>();
				r.DynamicItem = Obj("DynamicItem", map.transform);
				r.DynamicETC = Obj("DynamicETC", map.transform);
				r.HidePoint = Obj("HidePoint", map.transform);
				r.ItemPos = Obj("ItemPos", map.transform).transform;
				// Many props: a seeker bot with no hider left looks for a shown one (1 in 3 is hidden each round).
				for (int i = 0; i < 12; i++)
					Obj("Prop " + i, r.DynamicItem.transform);
				// The three item positions lie at (0,0,0), (1,0,1) and (2,0,2).
				for (int i = 0; i < 3; i++)
				{
					Obj("Etc " + i, r.DynamicETC.transform);
					Obj("Spot " + i, r.HidePoint.transform);
					Obj("Item " + i, r.ItemPos).transform.position = new Vector3(i, 0f, i);
				}
			}
			Net("MapElement").AddComponent<MapElement>();
			Net("GameWait").AddComponent<GameWait>();
			Net("GameReady").AddComponent<GameReady>();
			GameObject start = Net("GameStart");
			start.AddComponent<GameStart>();
			start.AddComponent<AudioSource>();
			// Each pickup's Item index is its place in this array, from 0 for S_Heal to 4 for
			// S_Hint.
			string[] pickups = { "S_Heal", "S_Speed", "S_Search", "S_Boom", "S_Hint" };
			for (int i = 0; i < pickups.Length; i++)
				Asset("Object/" + pickups[i]).AddComponent<Item_Seeker>().Item = i;
			Asset("Object/Arrow").AddComponent<Object_Arrow>();
			GameObject boom = Asset("Object/Boom");
			boom.AddComponent<Rigidbody>();
			boom.AddComponent<Object_Boom>();
			Asset("Object/Explosion").AddComponent<Explosion>();
		}

		static GameObject GoldBurst(string path)
		{
			// The gold effects carry a Goldeff, and the hider test counts Goldeff objects to
			// detect gold being earned.
			GameObject go = Asset(path);
			go.AddComponent<ParticleSystem>();
			go.AddComponent<Goldeff>();
			return go;
		}

		void BuildMain()
		{
			// Runs when SceneBuilder is asked for Main. Objects are set inactive while their
			// fields are filled and only then activated, so their components start with every
			// reference in place.
			Prefabs();
			var cam = Obj("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			var follow = cam.AddComponent<FollowCamera>();
			follow.AL = cam.AddComponent<AudioListener>();
			var eff = Add<EffManager>("EffManager");
			Asset("Eff/Hit").AddComponent<Hit>();
			eff.Eff = new[] { Asset("Eff/Hit"), Asset("Eff/Found"), GoldBurst("Eff/Gold"), GoldBurst("Eff/Gold2") };

			var mm = Add<MapManager>("MapManager");
			mm.AS = mm.gameObject.AddComponent<AudioSource>();
			mm.Temp = Obj("Temp").transform;
			// Fifteen entries in each hider-point array, matching the fifteen maps.
			mm.HiderPoint = new Vector3[15];
			mm.HiderPoint2 = new Vector3[15];
			mm.HiderPoint3 = new Vector3[15];
			var hm = Add<HPManager>("Hearts");
			// Ten heart objects. The hearts test shows which stay active for a given HP.
			hm.HP = new GameObject[10];
			for (int i = 0; i < 10; i++)
				hm.HP[i] = Obj("Heart " + i, hm);

			var joy = Obj("Joystick");
			// The joystick stays inactive until all its children and buttons are attached, then is
			// switched on.
			joy.SetActive(false);
			var jc = joy.AddComponent<JoystickConnecter>();
			jc.HideLeftGameObject = Obj("HideLeft", jc);
			jc.HideRightGameObject = Obj("HideRight", jc);
			jc.Joy1 = Obj("Joy1", jc);
			jc.Joy2 = Obj("Joy2", jc);
			var g3 = Add<JoySetUIGroup3>("Joy3", jc);
			jc.Joy3 = g3.gameObject;
			g3.LockButton = Add<ETCButton>("Lock", g3);
			g3.JumpButton = Obj("Jump", g3);
			g3.BoomButton = Obj("Boom", g3);
			g3.Lowbutton = Obj("Low", g3);
			g3.UD22 = Obj("UpDown", g3);
			joy.SetActive(true);

			var ui = Obj("UI Root");
			vm = ui.AddComponent<GameViewManager>();
			vm.Alert = Alert("Alert", ui.transform);
			vm.Info = Alert("Info", ui.transform);
			vm.Info2 = Alert("Info2", ui.transform);
			vm.Count = Add<UILabel>("Count", ui.transform).gameObject.AddComponent<UI_CountText>();
			vm.Reconnect = Obj("Reconnect", ui.transform);
			vm.GamePanel = Obj("GamePanel", ui.transform);
			var umObj = Obj("Panels", ui.transform);
			// The panels stay inactive until UIManager's fields are set, and LeftRoomMsgBox starts
			// hidden.
			umObj.SetActive(false);
			var um = umObj.AddComponent<UIManager>();
			um.Option = Obj("Option", um);
			um.Server = Obj("Server", um);
			um.Channel = Obj("Channel", um);
			um.ChannelB = Obj("ChannelB", um);
			um.OptionB = Obj("OptionB", um);
			um.NickOperationUI = Obj("NickOperation", um);
			um.NickChangeUI = Obj("NickChange", um);
			um.ShopUI = Obj("Shop", um);
			um.LeftRoomMsgBox = Obj("LeftRoom", um);
			um.LeftRoomMsgBox.SetActive(false);
			umObj.SetActive(true);
			vm.UM = um;

			// GameManager is added after the map, heart and joystick managers it points to.
			gm = Add<GameManager>("GameManager");
			gm.playerList = Obj("PlayerList").transform;
			gm.Hider = Obj("Hider").transform;
			gm.Seeker = Obj("Seeker").transform;
			gm.ItemManager = Obj("ItemManager").transform;
			gm.JC = jc;
			gm.MM = mm;
			gm.HM = hm;
			gm.fcamera = follow;
			gm.UTL = Add<UITextList>("Chat", ui.transform);
			gm.UILevel = Add<UI_Level>("Level", ui.transform);
			gm.UILevel.US = gm.UILevel.gameObject.AddComponent<UISlider>();
			gm.UILevel.UL = gm.UILevel.gameObject.AddComponent<UILabel>();
			gm.UIPlayerName = Add<UIMainPlayerName>("PlayerName", ui.transform);
			gm.UIPlayerName.PlayerName = gm.UIPlayerName.gameObject.AddComponent<UILabel>();
			gm.TimeLabel = Add<UILabel>("Time", ui.transform);
			gm.LimitLabel = Add<UILabel>("Limit", ui.transform);
			gm.VerLabel = Add<UILabel>("Ver", ui.transform);
			gm.HideLabel = Add<UILabel>("Hiders", ui.transform);
			gm.SeekLabel = Add<UILabel>("Seekers", ui.transform);
			gm.RoomNumLabel = Add<UILabel>("Room", ui.transform);
			gm.GoldText = Add<UILabel>("Gold", ui.transform);
			gm.ChatInputLabel = Add<UIInput>("ChatInput", ui.transform);
			gm.HiderChangerButton = Obj("HiderChanger", ui.transform);
			gm.ReviveButton = Add<Revive>("Revive", ui.transform).gameObject;
			gm.JoySet = Obj("JoySet", ui.transform);
			gm.HelpViewSeeker = Obj("HelpSeeker", ui.transform);
			gm.HelpViewHider = Obj("HelpHider", ui.transform);
			// The joystick settings and both help views start hidden.
			foreach (GameObject hidden in new[] { gm.JoySet, gm.HelpViewSeeker, gm.HelpViewHider })
				hidden.SetActive(false);
			gm.BoostTexture = Add<UITexture>("Boost", ui.transform);
			gm.BoostTexture.gameObject.AddComponent<TweenRotation>();
			// The booster test expects BoostTexture to show this exact instance.
			gm.BTexture = new Texture();

			Add<ServerManager>("ServerManager");
			Add<SoundManager>("SoundManager");
			var shop = Obj("ShopPanel");
			shop.AddComponent<CharacterManager>();
			shop.SetActive(false);
		}

		// ---- running it ----

		/// <summary>A new guest logs in; "Main" loads, Photon fails to connect, goes offline and joins a room.</summary>
		void EnterRoom()
		{
			// Each test starts a fresh world, hooks exception logging, and installs the Main
			// builder before logging in, because the login itself loads Main. The wait ends once
			// Photon, now offline, has joined a room.
			Harness.NewWorld();
			Application.logMessageReceivedThreaded += (c, s, t) =>
			{
				if (t == LogType.Exception)
					errors.Add(c + "\n" + s);
			};
			EngineLoop.SceneBuilder = name =>
			{
				if (name == "Main")
					BuildMain();
			};
			NickButton nick = Program.BuildLogo();
			Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
			// ++guests yields Guest1, Guest2 and so on, so names never repeat on the shared
			// server.
			nick.OnClicked("Guest" + ++guests);
			Assert.True(Harness.RunUntil(() => PhotonNetwork.room != null));
		}

		static bool Frames(Func<bool> done, int max, float dt = 1f)
		{
			// done is checked before each frame, so a condition already true runs no frame. For
			// example, a condition that turns true after 12 frames runs 12 frames, not max.
			for (int i = 0; i < max && !done(); i++)
				EngineLoop.Frame(dt);
			return done();
		}

		string Shown(UI_AlertText alert)
		{
			return alert.GetComponent<UILabel>().text;
		}

		static string Lang(string key)
		{
			return LangManager.singleton.getLang(key);
		}

		/// <summary>Another player's object (its JoinPlayer, or its body in a round), as PUN instantiates it on this client.</summary>
		static GameObject Remote(string prefab, int owner, params object[] data)
		{
			GameObject go = PhotonNetwork.Instantiate(prefab, Vector3.zero, Quaternion.identity, 0, data);
			// In offline mode the local client owns what it instantiates. Overwriting ownerId
			// makes the object count as another player's.
			go.GetComponent<PhotonView>().ownerId = owner;
			return go;
		}

		/// <summary>The round's Play RPC (1 seeker, 2 hider) to this player's JoinPlayer, as GameStartTeam sends it.</summary>
		Player_Controller PlayAs(int role)
		{
			// Sent to All so the local JoinPlayer handles Play at once. One frame lets the body
			// spawn before MyPlayer is read.
			gm.MyPlayerFlag.GetComponent<JoinPlayer>().pv.RPC("Play", PhotonTargets.All, role);
			EngineLoop.Frame(1f);
			return gm.MyPlayer.GetComponent<Player_Controller>();
		}

		/// <summary>Joins the match and runs the round to the hiding time (GameReady).</summary>
		void ToHidingTime()
		{
			// GoGame joins the match, and GameReady must appear within 30 frames. One extra frame
			// lets the round's bodies appear.
			gm.GoGame();
			Assert.True(Frames(() => gm.GameReady != null, 30));
			EngineLoop.Frame(1f);
		}

		void Gold(int gold)
		{
			// Adds the difference, which is negative when the target is below the current total,
			// so the total lands exactly on gold. The wait covers the server's confirmation.
			gm.addGold(gold - gm.getGold());
			Assert.True(Harness.RunUntil(() => gm.getGold() == gold));
		}

		// ---- the jobs ----

		[Fact]
		public void ConnectGoesOfflineAndJoinsARoomAChannelAndAQuickJoin()
		{
			EnterRoom();
			// Photon ends up offline yet ServerManager counts as connected, and the version label
			// carries the single-player text.
			Assert.True(PhotonNetwork.offlineMode);
			Assert.True(ServerManager.SM.Connected);
			Assert.Equal(Player.Me.baseInfo.name, gm.NickName);
			Assert.Contains(Lang("single"), gm.VerLabel.text);
			// OnJoinChannel with true moves to a visible room named Room7 without saving the
			// channel to PlayerPrefs.
			ServerManager.SM.OnJoinChannel("Room7", true);
			Assert.True(Harness.RunUntil(() => PhotonNetwork.room != null && PhotonNetwork.room.Name == "Room7"));
			Assert.True(PhotonNetwork.room.IsVisible);
			Assert.Equal("none", PlayerPrefs.GetString("Channel", "none"));
			Gold(100);
			// speedChannel moves to another room for 10 gold, taking 100 down to 90.
			ServerManager.SM.speedChannel();
			Assert.True(Harness.RunUntil(() => gm.getGold() == 90 && PhotonNetwork.room != null && PhotonNetwork.room.Name != "Room7"));
			Assert.Empty(errors);
		}

		[Fact]
		public void TheMasterRunsTheRoundFromMapToRestart()
		{
			EnterRoom();
			ServerManager.SM.OnJoinChannel("Room7", true);
			Assert.True(Harness.RunUntil(() => PhotonNetwork.room != null && PhotonNetwork.room.Name == "Room7"));
			// The first map element appears under GameManager. It is kept so the test can check
			// that the round's end destroys it.
			Assert.True(Frames(() => gm.transform.childCount > 0, 5));
			EngineLoop.Frame(1f);
			Transform element = gm.transform.GetChild(0);
			// A map type from 0 to 3 is chosen, and its clone sits under MapManager named after
			// the type.
			Assert.InRange(gm.MM.Type, 0, 3);
			Assert.Equal(gm.MM.Type + "(Clone)", gm.MM.transform.GetChild(0).name);
			gm.GoGame();
			Assert.True(Frames(() => gm.GameWait != null, 5));
			// While waiting, the room's open property is "true". It turns "false" when the round
			// closes the room to joining.
			Assert.Equal("true", PhotonNetwork.room.CustomProperties["open"]);
			Assert.True(Frames(() => "false".Equals(PhotonNetwork.room.CustomProperties["open"]), 10));
			Assert.True(Frames(() => gm.GameReady != null, 10));
			EngineLoop.Frame(1f);
			// With one real player, (int)(1 × 0.15 + 2.6) = 2 plus one gives 3 seekers. The 10 bot
			// hiders, plus this player if it hides, give 10 or 11 hiders.
			Assert.Equal(3, gm.Seeker.childCount);
			Assert.InRange(gm.Hider.childCount, 10, 11);
			Assert.True(Frames(() => gm.GameStart != null, 50));
			Assert.NotEqual(Team.none, gm.Team);
			// Time runs out within 210 frames. The alert then shows the timeover text after its
			// first 8 characters.
			Assert.True(Frames(() => gm.Team == Team.none, 210));
			Assert.Equal(Lang("timeover"), Shown(vm.Alert).Substring(8));
			// The old map element is destroyed, and a new element and a new GameWait appear, which
			// means the round has restarted.
			Assert.True(Frames(() => element == null, 12));
			Assert.True(Frames(() => gm.transform.childCount > 0 && gm.GameWait != null, 5));
			Assert.Empty(errors);
		}

		[Fact]
		public void APlayerArrivingMidRoundSpectatesThenPlaysTheNextRound()
		{
			EnterRoom();
			// Two remote players at level 7 let the round reach GameReady before this player calls
			// GoGame.
			Remote("Player/JoinPlayer", 2, "Ann", 7);
			Remote("Player/JoinPlayer", 3, "Bob", 7);
			Assert.True(Frames(() => gm.GameReady != null, 30));
			// Their round bodies are instantiated first, so the round is under way when this
			// player joins.
			Remote("Player/Player", 2, "Ann", 1001, false, false, 7, false, "1:1:1");
			Remote("Player/Player", 3, "Bob", 1002, false, false, 7, false, "1:1:1");
			EngineLoop.Frame(1f);
			gm.GoGame();
			var me = gm.MyPlayerFlag.GetComponent<JoinPlayer>();
			EngineLoop.Frame(1f);
			// Joining mid-round parents the JoinPlayer under playerList, posts the joingame line,
			// saves the room as the previous one and shows the spectator alert. No body is given
			// until the next round, which may take up to 250 frames.
			Assert.Equal(gm.playerList, me.transform.parent);
			Assert.Equal(" (Lv.1)", me.Level);
			Assert.Equal("[FAED7D]" + string.Format(Lang("joingame"), me.Nick), gm.UTL.lines[gm.UTL.lines.Count - 1]);
			Assert.Equal(PhotonNetwork.room.Name, PlayerPrefs.GetString(StaticManager.PreviousRoom));
			Assert.Equal(Lang("opserve"), Shown(vm.Alert));
			Assert.True(Frames(() => gm.GameStart != null, 50));
			Assert.Null(gm.MyPlayer);
			Assert.True(Frames(() => gm.MyPlayer != null, 250));
			EngineLoop.Frame(1f);
			var body = gm.MyPlayer.GetComponent<Player_Controller>();
			Assert.Equal(me.Nick, body.PlayerName);
			Assert.Equal(gm.Team == Team.red ? gm.Seeker : gm.Hider, body.transform.parent);
			Assert.Empty(errors);
		}

		[Fact]
		public void AHiderMovesTurnsJumpsLocksEarnsChangesRevivesAndIsFound()
		{
			EnterRoom();
			// Four remote mates fill the match alongside this player.
			for (int i = 2; i < 6; i++)
				Remote("Player/JoinPlayer", i, "Mate" + i, 7);
			ToHidingTime();
			for (int i = 2; i < 6; i++)
				Remote("Player/Player", i, "Mate" + i, 1, false, false, 7, false, "1:1:1");
			// Role 2 makes a hider: blue team, parented under Hider, joystick mode 2 and a single
			// heart.
			Player_Controller pc = PlayAs(2);
			JoystickConnecter jc = gm.JC;
			Assert.Equal(Team.blue, gm.Team);
			Assert.Equal(gm.Hider, pc.transform.parent);
			Assert.Equal(2, jc.JoyMode);
			Assert.Equal(1, gm.HM.getHP());
			// A diagonal push gives a speed of 0.9 and turns the body to 2 degrees.
			jc.Move(new Vector2(1f, 1f));
			Assert.Equal(0.9f, pc.rb.velocity.magnitude, 3);
			Assert.Equal(2f, pc.transform.rotation.eulerAngles.y, 3);
			// The prop turns with its root, on top of the body's turn, a degree a press.
			Transform prop = pc.HideRootGameObject.transform.GetChild(0);
			EventTriggerListener.Get(jc.HideLeftGameObject).OnPointerDown();
			Assert.Equal(1f, prop.rotation.eulerAngles.y, 3);
			EventTriggerListener.Get(jc.HideRightGameObject).OnPointerDown();
			EventTriggerListener.Get(jc.HideRightGameObject).OnPointerDown();
			Assert.Equal(3f, prop.rotation.eulerAngles.y, 3);
			// Jump sets timejump to 1.5, and Low drops the camera by 1.75.
			jc.Jump();
			Assert.Equal(1.5f, pc.timejump);
			jc.Low();
			Assert.Equal(-1.75f, gm.fcamera.Low);
			// Lock freezes the body, detaches the camera and switches to mode 3. A second Lock
			// restores mode 2 and puts the camera back on the ViewPoint.
			jc.Lock();
			Assert.True(pc.Lock && pc.rb.isKinematic && gm.fcamera.Target == null && jc.JoyMode == 3);
			jc.Lock();
			Assert.True(!pc.Lock && gm.fcamera.Target == pc.ViewPoint && jc.JoyMode == 2);

			Assert.True(Frames(() => gm.GameStart != null, 50));
			// Once the round has started, moving forward in 0.1 frames must produce a new Goldeff
			// burst within 60 frames, which shows gold being earned.
			int bursts = UnityEngine.Object.FindObjectsOfType<Goldeff>().Length;
			Assert.True(Frames(() => { jc.Move(new Vector2(0f, 1f)); return UnityEngine.Object.FindObjectsOfType<Goldeff>().Length > bursts; }, 60, 0.1f));

			// With 200 gold the disguise change replaces the body with another blue one.
			// ReviveHider then replaces it again and sets rev.
			Gold(200);
			gm.ChangeHider();
			Assert.True(Harness.RunUntil(() => pc == null && gm.MyPlayer != null));
			EngineLoop.Frame(1f);
			pc = gm.MyPlayer.GetComponent<Player_Controller>();
			Assert.Equal(Team.blue, pc.PCTeam);
			gm.ReviveHider();
			Assert.True(Harness.RunUntil(() => pc == null && gm.MyPlayer != null && gm.rev));
			EngineLoop.Frame(1f);
			pc = gm.MyPlayer.GetComponent<Player_Controller>();

			// A seeker's HitRPC takes the only heart, so the hider dies and drops to Team.none.
			pc.pv.RPC("HitRPC", PhotonTargets.All, new object[] { pc.transform.position, "Tagger", 1 });
			Assert.Equal(0, gm.HM.getHP());
			Assert.False(pc.Alive);
			Assert.Equal(Team.none, gm.Team);
			Assert.Empty(errors);
		}

		[Fact]
		public void ASeekerHitsPicksUpAndThrowsABomb()
		{
			EnterRoom();
			ToHidingTime();
			// Role 1 makes a seeker with 5 hearts. Once the round starts the joystick switches to
			// attack mode, and items appear under ItemManager within 3 frames.
			Player_Controller pc = PlayAs(1);
			Assert.Equal(Team.red, gm.Team);
			Assert.Equal(gm.Seeker, pc.transform.parent);
			Assert.Equal(5, gm.HM.getHP());
			Assert.True(Frames(() => gm.GameStart != null, 50));
			Assert.Equal(ControllerType.Attack, gm.JC.JoyMode);
			Assert.True(Frames(() => gm.ItemManager.childCount > 0, 3));

			Transform hider = gm.Hider.GetChild(0);
			int hiders = gm.Hider.childCount;
			// A direct hit removes one hider within 5 frames.
			pc.Hit(hider);
			Assert.True(Frames(() => gm.Hider.childCount == hiders - 1, 5));

			// The pickups as MapManager.ItemCreate drops them, one of each; the engine has no physics, so the
			// seeker's touch (and below the bomb's landing) is delivered as Unity would.
			gm.HM.HPHit(-1);
			// One heart was taken first so S_Heal has something to restore. Each pickup is spawned
			// on the seeker and given a 0.1 frame before its trigger fires.
			foreach (string item in new[] { "S_Heal", "S_Speed", "S_Search", "S_Boom", "S_Hint" })
			{
				var pickup = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Object/" + item), pc.transform.position, Quaternion.identity);
				EngineLoop.Frame(0.1f);
				pickup.GetComponent<Item_Seeker>().OnTriggerEnter(pc.GetComponent<BoxCollider>());
			}
			Assert.Equal(5, gm.HM.getHP());
			// The speed bonus, the search arrow added as the last child, and the bomb flag with
			// its visible button show the other pickups took effect.
			Assert.True(pc.addSpeed > 0f);
			Assert.NotNull(pc.transform.GetChild(pc.transform.childCount - 1).GetComponent<Object_Arrow>());
			Assert.True(pc.boom && gm.JC.Joy3.GetComponent<JoySetUIGroup3>().BoomButton.activeSelf);

			hider = gm.Hider.GetChild(0);
			hiders = gm.Hider.childCount;
			// The seeker stands on a hider before throwing, so the bomb goes off at that hider's
			// place. An empty Collision is enough to trigger it.
			pc.transform.position = hider.position;
			gm.JC.Boom();
			Assert.False(pc.boom);
			var bomb = UnityEngine.Object.FindObjectOfType<Object_Boom>();
			bomb.OnCollisionEnter(new Collision());
			Assert.True(Frames(() => gm.Hider.childCount < hiders, 6));
			Assert.Empty(errors);
		}

		[Fact]
		public void ASpectatorMovesTheFreeCameraAndFollowsAHider()
		{
			EnterRoom();
			ToHidingTime();
			Player_Controller pc = PlayAs(2);
			// The hider is killed, then the FindHider view must open within 4 frames.
			pc.pv.RPC("HitRPC", PhotonTargets.All, new object[] { pc.transform.position, "Tagger", 1 });
			Assert.True(Frames(() => pc == null && UIMgr.singleton.FindView<FindHiderUI>("FindHider") != null, 4));
			Vector3 from = gm.fcamera.transform.position;
			// With no body, the joystick moves the free camera.
			gm.JC.Move(new Vector2(0f, 1f));
			Assert.NotEqual(from, gm.fcamera.transform.position);
			// Choosing a hider targets a transform two levels below Hider. After one frame the
			// camera sits exactly on it.
			UIMgr.singleton.FindView<FindHiderUI>("FindHider").onButtonClick();
			Assert.Equal(gm.Hider, gm.fcamera.Target.parent.parent);
			EngineLoop.Frame(0.1f);
			Assert.Equal(gm.fcamera.Target.position, gm.fcamera.transform.position);
			Assert.Empty(errors);
		}

		[Fact]
		public void TheRoundEndRewardsTheWinnersAndTheBoosterDoublesGold()
		{
			EnterRoom();
			// A new guest starts at level 1 with an empty level bar.
			Assert.Equal("1", gm.UILevel.UL.text);
			Assert.Equal(0f, gm.UILevel.US.value);
			// The booster counts as bought once the server sets boost, and the boost texture then
			// shows BTexture.
			gm.Booster();
			Assert.True(Harness.RunUntil(() => Player.Me.baseInfo.boost));
			Assert.Same(gm.BTexture, gm.BoostTexture.mainTexture);
			ToHidingTime();
			PlayAs(2);
			// This player hides until the round ends, within 260 frames, and the round's sound
			// plays.
			Assert.True(Frames(() => gm.Team == Team.none, 260));
			Assert.True(gm.GameStart.GetComponent<AudioSource>().isPlaying);
			// The server credits the win in exp and, doubled by the booster, in gold; the screen shows both.
			Assert.True(Harness.RunUntil(() => gm.UILevel.US.value > 0f));
			// For example, a win of exp = 35 shows 70 gold and a bar of 35/70 = 0.5. Adding 10 is
			// doubled too, giving 70 + 20 = 90.
			int exp = gm.getExp();
			Assert.Equal((2 * exp).ToString(), gm.GoldText.text);
			Assert.Equal(exp / 70f, gm.UILevel.US.value);
			gm.addGold(10);
			Assert.True(Harness.RunUntil(() => gm.getGold() == 2 * exp + 20));
			Assert.Empty(errors);
		}

		[Fact]
		public void ChatGoesToTheRoomAndTheListsShowThePlayers()
		{
			EnterRoom();
			Remote("Player/JoinPlayer", 2, "Ann", 7);
			gm.GoGame();
			EngineLoop.Frame(1f);
			// A sent line appears in this player's colour with the nick, and the input is cleared.
			gm.ChatSend("hello");
			Assert.Equal("[B7F0B1]" + gm.getNick() + "[FFFFFF]:hello", gm.UTL.lines[gm.UTL.lines.Count - 1]);
			Assert.Equal(string.Empty, gm.ChatInputLabel.value);

			// UI_UserList fills its label as soon as it is added: each player with their level,
			// then the player count.
			var users = Add<UILabel>("UserList");
			users.gameObject.AddComponent<UI_UserList>();
			Assert.Equal("[B7F0B1][FF]" + gm.getNick() + "[CC] (Lv.1)\n[FFFFFF][FF]Ann[CC] (Lv.7)\n[b][B2EBF4]-  2  -", users.text);
			Assert.True(Frames(() => gm.GameReady != null, 30));
			EngineLoop.Frame(1f);
			Remote("Player/Player", 2, "Ann", 1001, false, false, 7, false, "1:0.5:0");
			EngineLoop.Frame(1f);
			// A device with a decimal comma reads the colour that another sent.
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			// The culture changes only while UI_List builds its text, so reading "1:0.5:0" must
			// not depend on the decimal separator. Ann's colour then appears as FF8000, and the
			// bot shows as AI.
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			var roster = Add<UILabel>("TeamList");
			roster.gameObject.AddComponent<UI_List>();
			System.Globalization.CultureInfo.CurrentCulture = culture;
			Assert.Contains(" (AI)", roster.text);
			Assert.Contains("[FF8000]Ann", roster.text);
			// The room label shows its fixed text, then the room name and a space.
			Assert.Equal("房间号: " + PhotonNetwork.room.Name + " ", gm.RoomNumLabel.text);

			var panel = Add<MainJoinpanel>("JoinPanel");
			panel.go = Obj("List");
			panel.go.SetActive(false);
			panel.ul = panel.go.AddComponent<UILabel>();
			// Ten more players bring the count to 12, which must open the join panel's list within
			// 3 frames.
			for (int i = 3; i < 13; i++)
				Remote("Player/JoinPlayer", i, "P" + i, 7);
			Assert.True(Frames(() => panel.go.activeSelf, 3));
			Assert.EndsWith("-  12  -", panel.ul.text);

			var close = Add<ChatClose>("ChatClose");
			close.Chat = gm.UTL.gameObject;
			close.ChatButton = Obj("ChatButton");
			close.UT = Add<UITexture>("ChatIcon");
			// ChatClose hides the chat list.
			close.OnClicked();
			Assert.False(gm.UTL.gameObject.activeSelf);
			Assert.Empty(errors);
		}

		[Fact]
		public void LeavingCostsGoldOrIsRefusedAndGoesToTheMenu()
		{
			EnterRoom();
			ToHidingTime();
			bool menu = false;
			SceneManager.sceneLoaded += (scene, mode) => menu |= scene.name == "MainUI";
			// Leaving mid-round at the starting gold is refused with needcoin, and the room is
			// kept.
			vm.UM.LeftRoomMsgBoxOpen();
			Assert.True(vm.UM.LeftRoomMsgBox.activeSelf);
			vm.UM.LeftRoomMsgBoxSure();
			Assert.True(Harness.RunUntil(() => Shown(vm.Info) == Lang("needcoin")));
			Assert.True(PhotonNetwork.room != null);
			// With 80 gold, leaving costs 50, leaving 30. Photon disconnects and MainUI loads.
			Gold(80);
			vm.UM.LeftRoomMsgBoxSure();
			Assert.True(Harness.RunUntil(() => menu));
			Assert.Equal(30, Player.Me.baseInfo.gold);
			Assert.False(PhotonNetwork.connected);
			Assert.Empty(errors);
		}

		[Fact]
		public void PauseRespawnDropAndConnectionFailure()
		{
			EnterRoom();
			ToHidingTime();
			// Pausing stops Photon's message queue and sets a 6-second background timeout.
			// Resuming restarts the queue.
			EngineLoop.ApplicationPause(true);
			Assert.False(PhotonNetwork.isMessageQueueRunning);
			Assert.Equal(6f, PhotonNetwork.BackgroundTimeout);
			EngineLoop.ApplicationPause(false);
			Assert.True(PhotonNetwork.isMessageQueueRunning);

			GameObject body = gm.MyPlayer;
			Team team = gm.Team;
			// reconnect replaces the body, keeps the team, and places the new body at
			// PlayerDataControl.pos.
			gm.reconnect();
			Assert.NotSame(body, gm.MyPlayer);
			Assert.Equal(team, gm.Team);
			Assert.Equal(PlayerDataControl.pos, gm.MyPlayer.transform.position);

			// Offline Photon is back in a room within 5 frames. OnConnectionFail, invoked by name,
			// then loads Logo and clears Player.Me.
			PhotonNetwork.Disconnect();
			Assert.True(Frames(() => PhotonNetwork.room != null, 5));
			bool logo = false;
			SceneManager.sceneLoaded += (scene, mode) => logo |= scene.name == "Logo";
			ServerManager.SM.Invoke("OnConnectionFail", 0f);
			Assert.True(Frames(() => logo, 2));
			Assert.Null(Player.Me);
			Assert.Empty(errors);
		}

		[Fact]
		public void TheSmallComponentsOfTheScene()
		{
			EnterRoom();
			// The revive button hides within 3 frames.
			Assert.True(Frames(() => !gm.ReviveButton.activeSelf, 3));
			// A server time 100 s or more ahead starts no count and leaves the next one free.
			vm.Count.setCountTimestamp((int)PhotonNetwork.time + 150);
			// setCount(3) shows "2", and the label clears to a single space within 3 frames.
			vm.Count.setCount(3);
			Assert.Equal("2", vm.Count.GetComponent<UILabel>().text);
			Assert.True(Frames(() => vm.Count.GetComponent<UILabel>().text == " ", 3));

			// The hit mark destroys itself within 3 frames.
			var mark = (GameObject)UnityEngine.Object.Instantiate(EffManager.EM.Eff[0], Vector3.zero, Quaternion.identity);
			Assert.True(Frames(() => mark == null, 3));
			var animator = Add<Animator>("Body");
			// RandomSpeed sets an animator speed between 0.8 and 2.2. The two exit behaviours only
			// need to run without throwing.
			new RandomSpeed().OnStateEnter(animator, default(AnimatorStateInfo), 0);
			Assert.InRange(animator.speed, 0.8f, 2.2f);
			new HitExit().OnStateExit(animator, default(AnimatorStateInfo), 0);
			new JumpExit().OnStateExit(animator, default(AnimatorStateInfo), 0);

			// HeadFind must pick the bone four levels below Armature as the head.
			var skin = Obj("Skin");
			Transform bone = Obj("Armature", skin.transform).transform;
			for (int i = 0; i < 4; i++)
				bone = Obj("Bone" + i, bone).transform;
			var head = skin.AddComponent<HeadFind>();
			var name = Add<NameViewCamera>("NameTag");
			// After one frame the name tag, 5 units behind the camera on z, faces +z.
			// ItemRotateSet turns its object by v, and IphoneDis leaves its object active.
			name.transform.position = gm.fcamera.transform.position + new Vector3(0f, 0f, -5f);
			var prop = Add<ItemRotateSet>("Prop");
			prop.v = new Vector3(0f, 90f, 0f);
			var phone = Add<IphoneDis>("Phone");
			EngineLoop.Frame(1f);
			Assert.Same(bone, head.Head);
			Assert.Equal(new Vector3(0f, 0f, 1f), name.transform.forward);
			Assert.Equal(90f, prop.transform.localRotation.eulerAngles.y, 3);
			Assert.True(phone.gameObject.activeSelf);

			var off = Add<UITexture>("ItemOff").gameObject.AddComponent<Itemoff>();
			Add<UITexture>("Icon", off);
			off.v = new Texture();
			off.d = new Texture();
			// A click puts v on the child icon and d on its own texture.
			off.OnClicked();
			Assert.Same(off.v, off.transform.GetChild(0).GetComponent<UITexture>().mainTexture);
			Assert.Same(off.d, off.GetComponent<UITexture>().mainTexture);

			var secret = Add<Secret>("Secret");
			secret.t = Obj("SecretInfo");
			secret.t.SetActive(false);
			// OnChange(false) followed by OnChange(true) turns the secret on and shows SecretInfo,
			// which hides again within 9 frames.
			secret.OnChange(false);
			secret.OnChange(true);
			Assert.True(gm.Secret && secret.t.activeSelf);
			Assert.True(Frames(() => !secret.t.activeSelf, 9));

			vm.GuidePanelCanvas = Obj("Guide");
			vm.IngnoreEventPanel = Obj("Ignore");
			gm.HelpViewCloseButton = Obj("HelpClose");
			gm.HelpViewScroll = Add<ScrollPage>("Help");
			gm.HelpViewScroll.Pages = new[] { Obj("Page1"), Obj("Page2") };
			// Opening help hides the second page, and closing it hides the guide canvas.
			vm.onHelpViewOpen();
			Assert.False(gm.HelpViewScroll.Pages[1].activeSelf);
			vm.onHelpViewClose();
			Assert.False(vm.GuidePanelCanvas.activeSelf);
			bool menu = false;
			SceneManager.sceneLoaded += (scene, mode) => menu |= scene.name == "MainUI";
			// onReconnect disconnects Photon and loads MainUI within one frame.
			vm.onReconnect();
			Assert.True(Frames(() => menu, 1));
			Assert.False(PhotonNetwork.connected);
			Assert.Empty(errors);
		}

		// ---- the rules under them ----

		[Theory]
		[InlineData(1)]
		[InlineData(11)]
		public void SeekersAreChosenByThePlayerCountAndBotsFillTheTeams(int players)
		{
			EnterRoom();
			for (int i = 2; i <= players; i++)
				Remote("Player/JoinPlayer", i, "P" + i, 7);
			ToHidingTime();
			// The seeker count from the formula: 1 player gives (int)2.75 = 2, and 11 players give
			// (int)4.25 = 4.
			int seekers = (int)(players * 0.15f + 2.6f), botSeekers = 0, botHiders = 0;
			foreach (Transform t in new[] { gm.Seeker, gm.Hider })
				for (int i = 0; i < t.childCount; i++)
					if (t.GetChild(i).GetComponent<Player_Controller>().AI)
						_ = t == gm.Seeker ? botSeekers++ : botHiders++;
			// Below 10 players, bots make up the seekers beyond this player (one more than the
			// formula) and 10 hiders. From 10 players up there are no bot seekers, and bots top
			// the hiders up to 15. For 11 players that leaves 7 to 10 real hiders.
			if (players < 10)
			{
				Assert.Equal(seekers + 1, botSeekers + (gm.Team == Team.red ? 1 : 0));
				Assert.Equal(10, botHiders);
			}
			else
			{
				Assert.Equal(0, botSeekers);
				Assert.InRange(15 - botHiders, players - seekers, players - 1);
			}
		}

		[Theory]
		[InlineData(1, "hidewin")]
		[InlineData(2, "seekwin")]
		[InlineData(3, "timeover")]
		[InlineData(4, "restart")]
		public void TheMasterEndsTheRoundByWhoIsLeft(int end, string result)
		{
			EnterRoom();
			ToHidingTime();
			// This player takes the side that stays. In case 1 every seeker is destroyed, in case
			// 2 every hider is destroyed while this player seeks, in case 3 time runs out, and in
			// case 4 this player's body goes. The alert must end with the matching text.
			PlayAs(end == 2 ? 1 : 2);
			Assert.True(Frames(() => gm.GameStart != null, 50));
			Transform leaving = end == 1 ? gm.Seeker : end == 2 ? gm.Hider : null;
			for (int i = 0; leaving != null && i < leaving.childCount; i++)
				PhotonNetwork.Destroy(leaving.GetChild(i).gameObject);
			if (end == 4)
				PhotonNetwork.Destroy(gm.MyPlayer);
			Assert.True(Frames(() => Shown(vm.Alert).EndsWith(Lang(result)), 250));
			Assert.Equal(Team.none, gm.Team);
			Assert.Empty(errors);
		}

		[Fact]
		public void HeartsAreKeptUnderTheOffsetKey()
		{
			Harness.NewWorld();
			var hm = Add<HPManager>("Hearts");
			hm.HP = new GameObject[10];
			for (int i = 0; i < 10; i++)
				hm.HP[i] = Obj("Heart " + i, hm);
			// setHP(7) reads back as 5. HPHit(-2) leaves 3 and returns false, with the first three
			// hearts and the last two active. A hit that uses up every point returns true.
			hm.setHP(7);
			Assert.Equal(5, hm.getHP());
			Assert.False(hm.HPHit(-2));
			Assert.Equal(3, hm.getHP());
			Assert.Equal(new[] { true, true, true, false, false, false, false, false, true, true }, Array.ConvertAll(hm.HP, h => h.activeSelf));
			hm.healHP(1);
			Assert.Equal(4, hm.getHP());
			Assert.True(hm.HPHit(-4));
		}

		[Fact]
		public void ADisguiseChangeWithoutGoldIsRefused()
		{
			EnterRoom();
			ToHidingTime();
			Player_Controller pc = PlayAs(2);
			// Without extra gold the change is refused with needcoin. The body and the changer
			// button both stay.
			gm.ChangeHider();
			Assert.True(Harness.RunUntil(() => Shown(vm.Info) == Lang("needcoin")));
			Assert.Same(pc.gameObject, gm.MyPlayer);
			Assert.True(gm.HiderChangerButton.activeSelf);
			Assert.Empty(errors);
		}

		[Fact]
		public void ChatFromSeekersReachesOnlySeekersAndTheRestOnlyTheRest()
		{
			EnterRoom();
			var ann = Remote("Player/JoinPlayer", 2, "Ann", 7).GetComponent<JoinPlayer>();
			EngineLoop.Frame(1f);
			foreach (Team mine in new[] { Team.red, Team.blue, Team.none })
				foreach (Team from in new[] { Team.red, Team.blue, Team.none })
				{
					gm.Team = mine;
					gm.UTL.Clear();
					ann.pv.RPC("Chat", PhotonTargets.All, "hi", from);
					// A line arrives only when sender and receiver are both red or both not red,
					// so seekers talk among themselves and blue and none share the rest.
					Assert.Equal((from == Team.red) == (mine == Team.red), gm.UTL.lines.Count == 1);
				}
		}

		[Fact]
		public void BlockingAPlayerMutesThemUntilUnblocked()
		{
			EnterRoom();
			gm.GoGame();
			var ann = Remote("Player/JoinPlayer", 2, "Ann", 7).GetComponent<JoinPlayer>();
			EngineLoop.Frame(1f);
			var block = Obj("Block");
			block.SetActive(false);
			var list = block.AddComponent<ListUserBlock>();
			list.UP = Add<UIPopupList>("Popup");
			var show = Add<BlockShow>("BlockButton");
			show.Block = block;
			show.PL = list.UP;
			// The popup lists Ann in white while she is unblocked and in red once blocked.
			// Choosing her toggles block and posts the OFF line, and her chat is dropped until she
			// is unblocked.
			show.OnClick();
			Assert.Equal(new[] { "[FFFFFF]Ann" }, list.UP.items);
			list.Block(list.UP.items[0]);
			Assert.True(ann.block);
			Assert.Equal("[FFC19E]Ann OFF", gm.UTL.lines[gm.UTL.lines.Count - 1]);
			ann.pv.RPC("Chat", PhotonTargets.All, "hi", Team.none);
			Assert.Equal("[FFC19E]Ann OFF", gm.UTL.lines[gm.UTL.lines.Count - 1]);
			show.OnClick();
			Assert.Equal(new[] { "[FF0000]Ann" }, list.UP.items);
			list.Block(list.UP.items[0]);
			Assert.False(ann.block);
			ann.pv.RPC("Chat", PhotonTargets.All, "hi", Team.none);
			Assert.Equal("hi", gm.UTL.lines[gm.UTL.lines.Count - 1]);
		}
	}
}
