using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AvoEx;
using Game.Platform;
using Game.UI;
using lanbevio;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	using ViewManager = lanbevio.ViewManager;
	using UIManager = lanbevio.UIManager;
	using NickLoad = lanbevio.NickLoad;
	using UI_AlertText = lanbevio.UI_AlertText;

	// The lobby ("MainUI" scene, issue 6): a guest logs in for real through the Logo scene and the server stand-in, then
	// the MainUI scene is loaded with its objects built as the scene holds them. No job may log an exception.
	public class LobbyTests : IDisposable
	{
		ServerProcess server;
		NickButton nick;
		MainUIGameManager mgm;
		ViewManager vm;
		readonly List<string> log = new List<string>();

		public LobbyTests()
		{
			Harness.NewWorld();
			EngineLoop.SceneBuilder = name =>
			{
				if (name == "Logo") nick = Program.BuildLogo();
				if (name == "MainUI") BuildMainUI();
			};
			Application.logMessageReceivedThreaded += (text, stack, type) => { lock (log) log.Add((type == LogType.Exception ? "EXCEPTION " : "") + text); };
		}

		public void Dispose()
		{
			server?.Dispose();
			lock (log) Assert.DoesNotContain(log, l => l.StartsWith("EXCEPTION"));
		}

		// A new guest named name logs in; returns once Player.Me exists and the scene the login loads ("Main") is up.
		void LogIn(string name = "Tommy", params string[] serverArgs)
		{
			server = new ServerProcess(serverArgs);
			nick = Program.BuildLogo();
			Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
			nick.OnClicked(name);
			Assert.True(Harness.RunUntil(InMain));
		}

		static bool InMain() { return Player.Me != null && SceneManager.GetActiveScene().name == "Main"; }

		void EnterLobby()
		{
			SceneManager.LoadScene("MainUI");
			Assert.True(Harness.RunUntil(() => MainUIGameManager.MGM && vm && ViewManager.VM == vm));
		}

		// Logs in, loads MainUI and gives the player gold the way the lobby does (addGold: SetGold with the new total).
		void Lobby(int gold = 0)
		{
			LogIn();
			EnterLobby();
			mgm.addGold(gold);
			Assert.True(Harness.RunUntil(() => mgm.getGold() == gold));
		}

		// MainUI: MainUIGameManager, the lanbevio ViewManager with its UIManager and panels (the nick panels with NickLoad
		// and NickButton, the shop with CharacterManager), and the SoundManager.
		void BuildMainUI()
		{
			var root = new GameObject("MainUI");
			root.SetActive(false);
			mgm = Wire(root.AddComponent<MainUIGameManager>());
			vm = Wire(Child(root.transform, "ViewManager").AddComponent<ViewManager>());
			Wire(vm.UM.NickOperationUI.AddComponent<NickLoad>());
			vm.UM.NickChangeUI.AddComponent<NickButton>().Nick = vm.UM.NickChangeUI;
			vm.UM.NickChangeUIText.gameObject.AddComponent<UIInput>();
			Wire(vm.UM.ShopUI.AddComponent<CharacterManager>());
			Child(root.transform, "SoundManager").AddComponent<lanbevio.SoundManager>().gameObject.AddComponent<AudioSource>();
			root.SetActive(true);
		}

		// Gives every reference c's scene would wire (public or [SerializeField]: a GameObject, five for an array, a
		// Transform, a component) an object of its own under c; the game's own behaviours are wired in turn.
		static T Wire<T>(T c, params string[] skip) where T : Component
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type ft = f.FieldType;
					if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || skip.Contains(f.Name)) continue;
					if (ft == typeof(GameObject)) f.SetValue(c, Child(c.transform, f.Name));
					else if (ft == typeof(GameObject[])) f.SetValue(c, Enumerable.Range(0, 5).Select(i => Child(c.transform, f.Name + i)).ToArray());
					else if (ft == typeof(Transform)) f.SetValue(c, Child(c.transform, f.Name).transform);
					else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract)
					{
						GameObject go = Child(c.transform, f.Name);
						Component added = ft == typeof(UILabel) ? go.GetComponent<UILabel>() : go.AddComponent(ft);
						if (added is UIScrollView) go.AddComponent<UIPanel>();
						f.SetValue(c, ft.Assembly == typeof(GameMain).Assembly ? Wire(added) : added);
					}
				}
			return c;
		}

		static GameObject Child(Transform parent, string name)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			go.AddComponent<UILabel>();
			return go;
		}

		// A scene object of its own with T wired before it wakes.
		static T Build<T>(params string[] skip) where T : Component
		{
			var go = new GameObject(typeof(T).Name);
			go.SetActive(false);
			go.AddComponent<UILabel>();
			T c = Wire(go.AddComponent<T>(), skip);
			go.SetActive(true);
			return c;
		}

		// The prefab Resources.Load gives for path, holding T wired.
		static T Prefab<T>(string path) where T : Component
		{
			return Wire(((GameObject)Resources.Load(path)).AddComponent<T>());
		}

		// The match scene's GameManager as the holder of JC, NickName and Secret; its round logic is the match's and
		// stays off.
		static lanbevio.GameManager MatchGameManager()
		{
			var go = new GameObject("GameManager");
			go.SetActive(false);
			var gm = go.AddComponent<lanbevio.GameManager>();
			gm.enabled = false;
			gm.JC = Wire(Child(go.transform, "JC").AddComponent<JoystickConnecter>(), "_PlayerController", "_FollowCamera");
			Wire(gm.JC.Joy1.AddComponent<JoySetUIGroup1>());
			Wire(gm.JC.Joy2.AddComponent<JoySetUIGroup2>());
			Wire(gm.JC.Joy3.AddComponent<JoySetUIGroup3>());
			go.SetActive(true);
			return gm;
		}

		static string Lang(string key) { return lanbevio.LangManager.singleton.getLang(key); }

		static string Alert(UI_AlertText alert) { return alert.GetComponent<UILabel>().text; }

		static void Clear(UI_AlertText alert)
		{
			alert.DisAlret();
			alert.GetComponent<UILabel>().text = "";
		}

		bool Logged(string text) { lock (log) return log.Contains(text); }

		// Job 1: the lobby opens CrossScene, shows name, level and gold and plays its music at the stored volume.
		[Fact]
		public void LobbyStartShowsThePlayerAndPlaysItsMusic()
		{
			Lobby(120);
			Assert.NotNull(UIMgr.singleton.Find("CrossScene"));
			Assert.Equal("Tommy", mgm.UIPlayerName.PlayerName.text);
			Assert.Equal("1", mgm.UILevel.UL.text);
			Assert.Equal("120", mgm.GoldText.text);
			Assert.True(mgm.AS.isPlaying);
			Assert.Equal(0.5f, mgm.AS.volume);
		}

		// Job 2: a rename for 300 gold: the server renames, the client takes the 300 and shows the name and the menu.
		[Fact]
		public void RenameCostsThreeHundredGold()
		{
			Lobby(300);
			vm.UM.NickChannelOpen();
			vm.UM.NickChangeUI.GetComponent<NickButton>().OnChanged("Jerry");
			Assert.True(Harness.RunUntil(() => mgm.GoldText.text == "0"));
			Assert.Equal("Jerry", Player.Me.baseInfo.name);
			Assert.Equal("Jerry", vm.NickLoad.GetComponent<UILabel>().text);
			Assert.False(vm.Login.activeSelf);
			Assert.False(vm.UM.NickChangeUI.activeSelf);
		}

		// Job 3: the nick colour: the server takes its 50, the colour is stored and shown on the name labels, and so is
		// the gold left.
		[Fact]
		public void NickColourIsStoredAndShown()
		{
			Lobby(50);
			vm.UM.NickChangeOpen();
			NickLoad load = vm.UM.NickOperationUI.GetComponent<NickLoad>();
			load.getColor();
			Assert.True(Harness.RunUntil(() => PlayerPrefs.HasKey("b")));
			var colour = new Color(EncryptPrefs.GetFloat("r", 1), EncryptPrefs.GetFloat("g", 1), EncryptPrefs.GetFloat("b", 1));
			Assert.Equal(colour, load.UL.color);
			Assert.Equal(colour, load.ULNickOperator.color);
			mgm.MainPlayerNameShow();
			Assert.Equal(colour, mgm.UIPlayerName.PlayerName.color);
			Assert.Equal("0", mgm.GoldText.text);
		}

		// The refusals: too little gold for a rename (the client) or the colour (the server), a short name, a leading
		// space, a "[" and a name in use (the server).
		[Fact]
		public void RenameAndColourRefusals()
		{
			Lobby(49);
			NickButton button = vm.UM.NickChangeUI.GetComponent<NickButton>();
			button.OnChanged("Jerry");
			Assert.Equal(Lang("needcoin"), Alert(vm.Alert));
			Clear(vm.Alert);
			vm.UM.NickOperationUI.GetComponent<NickLoad>().getColor();
			Assert.True(Harness.RunUntil(() => Alert(vm.Alert) == Lang("needcoin")));
			Assert.False(PlayerPrefs.HasKey("r"));
			mgm.addGold(251);
			Assert.True(Harness.RunUntil(() => mgm.getGold() == 300));
			foreach (var bad in new[] { new[] { "ab", "nick3" }, new[] { " abc", "nickn" }, new[] { "a[b", "nickx" }, new[] { "Tommy", "nickexist" } })
			{
				Clear(vm.Alert);
				button.OnChanged(bad[0]);
				Assert.True(Harness.RunUntil(() => Alert(vm.Alert) == Lang(bad[1])), bad[0]);
			}
			Assert.Equal(300, mgm.getGold());
			Assert.Equal("Tommy", Player.Me.baseInfo.name);
		}

		// Job 4: change account: the stored guest is dropped and the Logo scene logs a new guest in (a name is asked).
		[Fact]
		public void ChangeAccountLogsANewGuestIn()
		{
			Lobby();
			string account = PlayerPrefs.GetString("account");
			mgm.OnChangeAccountClick();
			Assert.True(Harness.RunUntil(() => nick && nick.gameObject.activeSelf && Player.Me == null));
			Assert.NotEqual(account, PlayerPrefs.GetString("account"));
		}

		// Job 5: the lanbevio LangManager's choice is saved, the game reloads from Logo, logs in again and the lobby's
		// LangLabel speaks Korean.
		[Fact]
		public void LanguageChangeReloadsInTheNewLanguage()
		{
			Lobby();
			lanbevio.LangManager.singleton.LangChangeKR();
			Assert.True(Harness.RunUntil(InMain));
			EnterLobby();
			var label = Child(vm.transform, "Label");
			label.AddComponent<LangLabel>().Key = "needcoin";
			EngineLoop.Frame();
			Assert.Equal("코인이 부족합니다", label.GetComponent<UILabel>().text);
		}

		// The choice survives the reload's new GameMain: the global LangManager's Japanese stays in force.
		[Fact]
		public void LanguageChoiceSurvivesTheReload()
		{
			LogIn();
			Singleton<global::LangManager>.singleton.LangChangeJP();
			Assert.True(Harness.RunUntil(InMain));
			Assert.Equal(2, lanbevio.LangManager.LangType);
			Assert.Equal("コインが不足してます。", Singleton<global::LangManager>.singleton.getLang("needcoin"));
		}

		// Job 6: sound and music volume and the framework's sound switch, and the sliders that show them.
		[Fact]
		public void VolumesAreSetStoredAndShown()
		{
			Lobby();
			lanbevio.SoundManager.SM.setSoundVolume(0.3f);
			lanbevio.SoundManager.SM.setMusicVolume(0.6f);
			Assert.Equal(0.3f, mgm.AS.volume);
			var sound = Build<UISlider>();
			sound.gameObject.AddComponent<SoundOpen>();
			var music = Build<UISlider>();
			music.gameObject.AddComponent<MusicOption>();
			EngineLoop.Frame();
			Assert.Equal(0.3f, sound.value);
			Assert.Equal(0.3f, music.value);
			lanbevio.SoundManager.SM.MusicVolume(0.8f);
			Assert.Equal(0.8f, mgm.AS.volume);
			Assert.Equal(0.8f, EncryptPrefs.GetFloat("Music", 0f));
			GameMain.singleton.AudioToggle();
			Assert.False(GameMain.singleton.audioOpen);
			Assert.Equal(0, PlayerPrefs.GetInt("audioonoff"));
		}

		// Job 7: the joystick layout (JoySetUI reads the match's GameManager.GM.JC, so it runs where the match scene
		// holds one): the choice is stored and the controller shows that layout; the global Joyset steps it on.
		[Fact]
		public void JoystickLayoutIsStoredAndApplied()
		{
			LogIn();
			lanbevio.GameManager gm = MatchGameManager();
			Prefab<JoySetUI>("UI/JoySetUI");
			Build<UIManager>().onJoySetOpen();
			JoySetUI joy = UIMgr.singleton.FindView<JoySetUI>("joysetUI");
			EngineLoop.Frame();
			joy.onButtonClick(1);
			Assert.Equal(1, PlayerPrefs.GetInt("Joy"));
			Assert.True(joy.shapesImage[1].activeSelf && !joy.shapesImage[0].activeSelf);
			Assert.True(gm.JC.Joy1.activeSelf && !gm.JC.Joy3.activeSelf);
			var joyset = Wire(new GameObject("Joyset").AddComponent<Joyset>(), "JC");
			joyset.JC = gm.JC;
			joyset.JoyStick();
			Assert.Equal(2, PlayerPrefs.GetInt("Joy"));
			Assert.Equal(Lang("joy3"), joyset.UL.text);
			Assert.True(gm.JC.Joy2.activeSelf && !gm.JC.Joy1.activeSelf);
		}

		// The shop opened, with the prefab of its item rows.
		CharacterManager OpenShop()
		{
			var label = (GameObject)Resources.Load("ItemLabel");
			label.tag = "ItemList";
			label.AddComponent<BoxCollider>();
			Wire(label.AddComponent<ItemLabel>());
			vm.UM.ShopUIOpen();
			EngineLoop.Frame();
			return CharacterManager.CM;
		}

		// Job 8: the shop: browse the slots, equip one, draw a prop into the collection and list it, step the maps,
		// preview an item; the slot price comes from Table/skinprice.
		[Fact]
		public void ShopBrowsesEquipsAndDrawsProps()
		{
			Lobby(1000);
			CharacterManager shop = OpenShop();
			Assert.Equal(" #1", shop.CharLabel.text);
			Assert.Equal("500", shop.SlotButtonGoldText.text);
			Assert.Equal("0/60", shop.ULItemIndex.text);
			shop.Right();
			Assert.Equal("2 / 2", shop.CharSkinNumLabel.text);
			shop.ChangeSkin();
			Assert.True(Harness.RunUntil(() => mgm.getSkin() == 1 && shop.SkinMask.activeSelf));
			shop.IT.New.SetActive(false);
			shop.pickitem();
			Assert.True(Harness.RunUntil(() => shop.IT.New.activeSelf));
			int map = shop.IT.Type, count = Singleton<TableBaseMgr>.singleton.values.getItemCount(map);
			Assert.Equal("1/" + count, shop.ULItemIndex.text);
			ItemLabel[] items = Enumerable.Range(0, shop.UIItem.transform.childCount).Select(i => shop.UIItem.transform.GetChild(i).GetComponent<ItemLabel>()).ToArray();
			Assert.Equal(count - 1, items.Length);
			ItemLabel got = Assert.Single(items, i => i.Have);
			Assert.Equal("950", mgm.GoldText.text);
			shop.IT.OnTriggerStay(got.GetComponent<BoxCollider>());
			Assert.Equal("Item " + got.Item + "(Clone)", shop.IT.Item.GetChild(0).name);
			shop.IT.OnRhsClicked();
			Assert.Equal(map % 15 + 1, shop.IT.Type);
			Assert.StartsWith(shop.IT.Type + ".", shop.IT.UL.text);
			Assert.Equal("X500", Build<SkinAddCoinNeed>().UL.text);
		}

		// A slot is refused on short gold ("needcoin") and once all 15 slots are bought ("skinmax").
		[Fact]
		public void SlotPurchaseRefusedOnShortGoldAndFullSlots()
		{
			Lobby(499);
			CharacterManager.CM.doAddMaxSlot();
			Assert.True(Harness.RunUntil(() => Alert(vm.Info) == Lang("needcoin")));
			Clear(vm.Info);
			mgm.addGold(400000 - 499);
			for (int i = 0; i < 14; i++)
			{
				CharacterManager.CM.doAddMaxSlot();
			}
			Assert.True(Harness.RunUntil(() => Alert(vm.Info) == Lang("skinmax")));
		}

		// A slot bought: the server takes its price, and the shop shows the new slot and the next price at once.
		[Fact]
		public void SlotPurchaseShowsTheNewSlotAndPriceAndTakesTheGold()
		{
			Lobby(600);
			CharacterManager shop = OpenShop();
			shop.doAddMaxSlot();
			Assert.True(Harness.RunUntil(() => shop.SlotButtonGoldText.text == "1000"));
			Assert.Equal("3 / 3", shop.CharSkinNumLabel.text);
			Assert.Equal("100", mgm.GoldText.text);
		}

		// GiftUI as its prefab holds it: the OK stamp (GiftOK fades it out) hidden until a gift is given.
		GiftUI OpenGift()
		{
			GiftUI prefab = Prefab<GiftUI>("UI/GiftUI");
			var ok = prefab.exchangeOK.gameObject.AddComponent<GiftOK>();
			ok.OK = prefab.exchangeOK;
			Wire(ok);
			prefab.exchangeOK.gameObject.SetActive(false);
			vm.UM.onGiftExchangeOpen();
			return UIMgr.singleton.FindView<GiftUI>("ExChangeGift");
		}

		// Job 9: a gift code goes through the war-zone tunnel; its gold is added and the OK stamp shows, then fades.
		[Fact]
		public void GiftCodeGivesItsGold()
		{
			Lobby();
			GiftUI gift = OpenGift();
			gift.input.text = "WELCOME";
			gift.SendGiftCode();
			Assert.True(Harness.RunUntil(() => mgm.GoldText.text == "500"));
			Assert.True(gift.exchangeOK.gameObject.activeSelf);
			Assert.True(Harness.RunUntil(() => !gift.exchangeOK));
		}

		// An empty code is refused at once; a code already used gives nothing (the next code's gold comes alone).
		[Fact]
		public void GiftCodeEmptyOrUsed()
		{
			LogIn("Tommy", "--gift.MORE", "100");
			EnterLobby();
			GiftUI gift = OpenGift();
			gift.SendGiftCode();
			Assert.Equal("兑换码不能为空", gift.Res.text);
			foreach (string code in new[] { "WELCOME", "WELCOME", "MORE" })
			{
				gift.input.text = code;
				gift.SendGiftCode();
			}
			Assert.True(Harness.RunUntil(() => mgm.getGold() == 600));
			EngineLoop.Run(30);
			Assert.Equal(600, mgm.getGold());
		}

		// Job 10: share to chat with the player's share url, a title from ClientString 144-149 and text 150; no
		// WeChat here, so WechatShow leaves its panel off.
		[Fact]
		public void ShareSendsTheUrlAndTexts()
		{
			Lobby();
			vm.UM.onShareOpen();
			UIMgr.singleton.FindView<ShareUI>("Share").ShareToChat();
			Assert.True(Logged("http://localhost/hide-and-seek/share"));
			Assert.True(Logged(ClientString.singleton.GetClientString(150)));
			Assert.Contains(Enumerable.Range(144, 6), id => Logged(ClientString.singleton.GetClientString(id)));
			var show = Build<WechatShow>();
			show.shareUI.SetActive(false);
			EngineLoop.Frame();
			Assert.False(show.shareUI.activeSelf);
		}

		// Job 11: a community link opens its page through the platform SDK.
		[Fact]
		public void CommunityLinkOpensThePage()
		{
			LogIn();
			Build<CommunityUI>().OnClickNews();
			Assert.True(Logged("Application.OpenURL http://u.360.cn/dmm2017/list/1-2"));
		}

		// Job 12: choosing the login platform starts it (Table/platform rows 3 and 1).
		[Fact]
		public void LoginPlatformChoiceStartsThatPlatform()
		{
			LogIn();
			SelectSdk select = Build<SelectSdk>();
			select.SelectWeixin();
			Assert.Equal(3, PlatformMgr.singleton.curSDK.platform.id);
			Assert.True(select.weChatLoginFaile.activeSelf && GameMain.singleton.canConnectLogin);
			// A phone's row (plat_type 1) starts the WeChat SDK.
			TableMgr.singleton.platform[3].plat_type = 1;
			select.SelectWeixin();
			Assert.IsType<PlatWeChatAndroid>(PlatformMgr.singleton.curSDK);
			select.SelectWelnodor();
			Assert.Equal(1, PlatformMgr.singleton.curSDK.platform.id);
			Assert.False(select.weChatLoginFaile.activeSelf);
		}

		// Job 13: the channel button waits out UIAnimationMask's 10 s cooldown; a server choice is stored and the game
		// logs in again.
		[Fact]
		public void ChannelCooldownAndServerChoice()
		{
			Lobby();
			vm.UM.BWait();
			vm.UM.ChannelOpen();
			Assert.False(vm.UM.Channel.activeSelf);
			EngineLoop.Run(310);
			vm.UM.ChannelOpen();
			Assert.True(vm.UM.Channel.activeSelf);
			var select = Build<lanbevio.ServerSelect>();
			select.Server = 2;
			select.SS();
			Assert.Null(GameMain.singleton);
			Assert.True(Harness.RunUntil(InMain));
			Assert.Equal(2, PlayerPrefs.GetInt("ServerSelect"));
		}

		// Job 14: the panels open and close, the room list shows while pressed, help opens at its first page, and the
		// first play shows the guide once before "Main" loads.
		[Fact]
		public void PanelsOpenAndClose()
		{
			Lobby();
			UIManager um = vm.UM;
			um.OptionOpen();
			Assert.True(um.Option.activeSelf);
			um.OptionClose();
			Assert.False(um.Option.activeSelf);
			um.pressEvent.SendMessage("OnPress", false);
			Assert.False(um.List.activeSelf || um.List2.activeSelf);
			um.pressEvent.SendMessage("OnPress", true);
			Assert.True(um.List.activeSelf && um.List2.activeSelf);
			um.NickChangeOpen();
			Assert.True(um.NickOperationUI.activeSelf && um.NickOperationUI.GetComponent<NickLoad>().ColorChangeOk.activeSelf);
			um.NickChangeUIOpen();
			Assert.True(um.NickChangeUI.activeSelf && !um.NickOperationUI.activeSelf);
			Assert.True(um.NickChangeUIText.GetComponent<UIInput>().isSelected);
			um.NickChangeUIClose();
			um.ShopUIOpen();
			Assert.True(um.ShopUI.activeSelf);
			um.ShopUIClose();
			Assert.False(um.NickChangeUI.activeSelf || um.ShopUI.activeSelf);
			vm.inMenu();
			Assert.True(vm.Menu.activeSelf && !vm.Login.activeSelf);
			vm.inLogin();
			Assert.True(vm.Login.activeSelf);
			vm.onHelpViewClose();
			mgm.HelpViewCloseButton.SetActive(false);
			vm.onHelpViewOpen();
			Assert.True(vm.GuidePanelCanvas.activeSelf && mgm.HelpViewCloseButton.activeSelf);
			Assert.True(mgm.HelpViewScroll.Pages[0].activeSelf && !mgm.HelpViewScroll.Pages[1].activeSelf);
			vm.onHelpViewClose();
			Assert.False(vm.GuidePanelCanvas.activeSelf);
			mgm.inGame();
			Assert.True(vm.GuidePanelCanvas.activeSelf && vm.IngnoreEventPanel.activeSelf);
			mgm.inGame();
			Assert.True(Harness.RunUntil(InMain));
		}

		// Job 15: the message box (Table/zh_ch/Msgbox), the small widgets (the grey-outs and click sound run; the stand-in
		// draws nothing), the notifications hook and, as the match scene holds them, the secret toggle and the name label.
		[Fact]
		public void MessageBoxAndWidgets()
		{
			LogIn();
			Prefab<MessageBox>("UI/MessageBox");
			MessageBox box = MessageBox.Create(2, null, null, null, null);
			bool ok = false;
			box.onOk += () => ok = true;
			Assert.Equal("nickname already exists", ((Text)typeof(MessageBox).GetField("mMsg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)).text);
			box.OnOKClick();
			Assert.True(ok && UIMgr.singleton.Find("MessageBox") == null);

			var trans = new GameObject("TransDynamic");
			trans.SetActive(false);
			for (int i = 0; i < 3; i++) Child(trans.transform, "c" + i);
			trans.AddComponent<lanbevio.TransDynamic>();
			trans.SetActive(true);
			Assert.Single(Enumerable.Range(0, 3), i => trans.transform.GetChild(i).gameObject.activeSelf);
			Multifalse single = Build<Multifalse>();
			lanbevio.Tween tween = Build<lanbevio.Tween>();
			Build<NotifiSDKBehaviour>();
			var grey = Build<UIButton>();
			grey.isEnabled = false;
			grey.gameObject.AddComponent<UITexture>();
			grey.gameObject.AddComponent<lanbevio.DisableImage>();
			var click = Build<Button>();
			click.gameObject.AddComponent<Image>();
			click.gameObject.AddComponent<Game.UI.DisableImage>();
			click.gameObject.AddComponent<UIAudio>();
			click.interactable = false;
			click.onClick.Invoke();
			EngineLoop.Frame();
			Assert.False(single.GetComponent<UILabel>().multiLine);
			Assert.NotEqual(Quaternion.identity, tween.transform.rotation);
			EngineLoop.ApplicationPause(true);
			Assert.True(Logged("NotifiSDKBehaviour Awake clear") && Logged("start NotifiSDKInfo"));

			lanbevio.GameManager gm = MatchGameManager();
			gm.NickName = "Tommy";
			Assert.Equal("Tommy", Build<UINickOperator>().MainPlayerNameLabel.text);
			Secret secret = Build<Secret>();
			secret.t.SetActive(false);
			secret.OnChange(false);
			secret.OnChange(true);
			Assert.True(gm.Secret && secret.t.activeSelf);
			Build<Navigator>().NavigateTo(1);
			EngineLoop.Frame();
			Assert.Equal("MainUI", SceneManager.GetActiveScene().name);
		}
	}
}
