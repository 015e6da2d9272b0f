/*
 * Drives the game's start end to end against a local server process. It covers guest login through
 * GameMain, creating or rejecting a name, reuse of a stored account, the personal data file,
 * version checks, and remote calls that survive a dropped connection. Program.BuildLogo builds the
 * Logo scene and returns the NickButton, whose gameObject turns active when a name is needed.
 * Tests poll with Harness.RunUntil until the expected state shows up. Each using block disposes
 * its ServerProcess, so every test gets its own server, except ContractArgumentSurvivesTheWire,
 * which only round-trips one call through WireCodec.
 */
using System;
using System.Collections.Generic;
using Game.Data;
using Game.NetObject;
using Game.Platform;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	// The start: GameMain's guest login over the login service, the game-server connection and
	// Player, with the server stand-in on loopback.
	public class LoginTests
	{
		// A guest who creates the name and is logged in (Player.Me).
		static void LogIn(string name)
		{
			// Waits for the name prompt, submits the name, then waits for Player.Me. The caller
			// must already have a server running.
			NickButton nick = Program.BuildLogo();
			Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
			nick.OnClicked(name);
			Assert.True(Harness.RunUntil(() => Player.Me != null));
		}

		[Fact]
		public void NewGuestCreatesANameAndLogsIn()
		{
			Harness.NewWorld();
			// An SDK account may hold '+', '&' or '#'.
			PlayerPrefs.SetString("account", "guest+1#a&b");
			using (new ServerProcess())
			{
				NickButton nick = Program.BuildLogo();
				bool main = false;
				// The handler is attached before the click so the load of Main cannot be missed.
				SceneManager.sceneLoaded += (s, m) => main |= s.name == "Main";
				Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
				nick.OnClicked("Tommy");
				Assert.True(Harness.RunUntil(() => main));
				Assert.Equal("Tommy", Player.Me.baseInfo.name);
			}
		}

		[Fact]
		public void KnownAccountLogsStraightIn()
		{
			Harness.NewWorld();
			using (new ServerProcess())
			{
				LogIn("Tommy");
				// The game started again on the same device: same data folder, same "account".
				string data = Application.persistentDataPath;
				// persistentDataPath is saved before NewWorld and restored after it, so the second
				// start reads the files the first login wrote.
				Harness.NewWorld();
				Application.persistentDataPath = data;
				NickButton nick = Program.BuildLogo();
				bool main = false, asked = false;
				SceneManager.sceneLoaded += (s, m) => main |= s.name == "Main";
				// asked latches true if the prompt ever shows. The wait ends on the prompt or on
				// Main, and asked must stay false, which proves the stored account skipped the
				// name step.
				Assert.True(Harness.RunUntil(() => (asked |= nick.gameObject.activeSelf) || main));
				Assert.False(asked);
				Assert.Equal("Tommy", Player.Me.baseInfo.name);
			}
		}

		[Fact]
		public void TakenNameAlertsNickexistThenAnotherLogsIn()
		{
			Harness.NewWorld();
			using (new ServerProcess())
			{
				LogIn("Tommy");
				// This restart does not restore the data folder, so the game asks for a name
				// again, and "Tommy" already belongs to the first account on the same server.
				Harness.NewWorld();
				NickButton nick = Program.BuildLogo();
				Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
				nick.OnClicked("Tommy");
				UILabel alert = GameMain.singleton.Alert.GetComponent<UILabel>();
				// The alert shows the English text and no player is created. A second, free name
				// then logs in from the same prompt.
				Assert.True(Harness.RunUntil(() => alert.text == "nickname already exists"));
				Assert.Null(Player.Me);
				nick.OnClicked("Tommy2");
				Assert.True(Harness.RunUntil(() => Player.Me != null));
				Assert.Equal("Tommy2", Player.Me.baseInfo.name);
			}
		}

		[Fact]
		public void FirstStartWritesThePersonalFile()
		{
			Harness.NewWorld();
			var errors = new List<string>();
			// Only Error-level messages are collected. One starting with "write LoadPersonalFile"
			// would mean the personal file could not be written.
			Application.logMessageReceivedThreaded += (c, s, t) => { if (t == LogType.Error) errors.Add(c); };
			Program.BuildLogo();
			Assert.True(System.IO.File.Exists(Application.persistentDataPath + "/PersonalData.txt"));
			Assert.DoesNotContain(errors, e => e.StartsWith("write LoadPersonalFile"));
		}

		[Fact]
		public void AnotherStoredMajorVersionStartsTheGameAgain()
		{
			Harness.NewWorld();
			var errors = new List<string>();
			Application.logMessageReceivedThreaded += (c, s, t) => { if (t == LogType.Exception) errors.Add(c); };
			string file = Application.persistentDataPath + "/PersonalData.txt";
			System.IO.Directory.CreateDirectory(Application.persistentDataPath);
			// A stored BigVersionName of 0 differs from the running major version, which makes the
			// game start again. SceneBuilder rebuilds Logo each time that scene loads. The wait
			// ends once a new GameMain exists with an SDK selected.
			System.IO.File.WriteAllText(file, "<PersonalInfo><BigVersionName>0</BigVersionName></PersonalInfo>");
			EngineLoop.SceneBuilder = name => { if (name == "Logo") Program.BuildLogo(); };
			Program.BuildLogo();
			GameMain first = GameMain.singleton;
			Assert.True(Harness.RunUntil(() => GameMain.singleton != null && GameMain.singleton != first && PlatformMgr.singleton.curSDK != null));
			// After the restart the file records major version 1, and no exception was logged
			// along the way.
			Assert.Contains("<BigVersionName>1</BigVersionName>", System.IO.File.ReadAllText(file));
			Assert.Empty(errors);
		}

		[Fact]
		public void OldExeVersionShowsTheUpdateBoxThenQuits()
		{
			Harness.NewWorld();
			// The server is started with an exe version of 9.0.0, so this client counts as old.
			// The update box must appear, and its button must hide the box and set
			// EngineLoop.Quitting.
			using (new ServerProcess("--exe-version", "9.0.0"))
			{
				Program.BuildLogo();
				GameObject box = GameMain.singleton.MsgBox;
				Assert.True(Harness.RunUntil(() => box.activeSelf));
				GameMain.singleton.onDownClick();
				Assert.False(box.activeSelf);
				Assert.True(EngineLoop.Quitting);
			}
		}

		// The rules under the jobs: results, reconnecting, the wire.

		[Fact]
		public void ResultReachesItsOnResultAlsoAfterAReconnect()
		{
			Harness.NewWorld();
			using (new ServerProcess())
			{
				LogIn("Tommy");
				object result = null;
				// SendR returns a handle whose OnResult receives the server's answer. UseSkin with
				// 1 answers 1.
				Player.Me.SendR("UseSkin", 1).OnResult += r => result = r;
				Assert.True(Harness.RunUntil(() => result != null));
				Assert.Equal(1, result);
				// Sent while the connection is down: it reconnects, and ReLogin sends the call again.
				ClientNetMgr.singleton.Close();
				result = null;
				Player.Me.SendR("UseSkin", 5).OnResult += r => result = r;
				Assert.True(Harness.RunUntil(() => result != null));
				// The call made while disconnected is sent again after reconnecting, and its
				// answer of 0 still reaches the handler attached before the drop.
				Assert.Equal(0, result);
			}
		}

		[Fact]
		public void NoReconnectWhenTheIntervalIsZero()
		{
			Harness.NewWorld();
			using (new ServerProcess())
			{
				LogIn("Tommy");
				// An interval of 0 turns reconnecting off. Within the shorter wait given to
				// RunUntil, no answer arrives and the connection stays down.
				ClientNetMgr.singleton.SetReConnectInterval(0);
				ClientNetMgr.singleton.Close();
				bool answered = false;
				Player.Me.SendR("UseSkin", 0).OnResult += r => answered = true;
				Assert.False(Harness.RunUntil(() => answered || ClientNetMgr.singleton.IsConnected, 3));
			}
		}

		[Fact]
		public void ContractArgumentSurvivesTheWire()
		{
			var types = new RemotingTypeCatchMgr();
			// Registering the contract assembly lets Decode resolve PlayerAsyncData and its nested
			// types. A Guid, an int and a dictionary of int lists must all come back equal.
			types.RegAssembly(typeof(IPlayer).Assembly);
			var data = new PlayerAsyncData
			{
				baseInfo = new PlayerInfo { name = "ann", guid = Guid.NewGuid(), gold = 700 },
				items = new Dictionary<int, List<int>> { { 2, new List<int> { 4, 9 } } },
			};
			var call = new MessageCall { kind = WireCodec.Call, iface = typeof(IClientNetObject).FullName, method = "Login", args = new object[] { data } };
			MessageCall back = WireCodec.Decode(WireCodec.Encode(call), types);
			Assert.Equal("Login", back.method);
			var got = Assert.IsType<PlayerAsyncData>(back.args[0]);
			Assert.Equal(data.baseInfo.guid, got.baseInfo.guid);
			Assert.Equal(700, got.baseInfo.gold);
			Assert.Equal(new[] { 4, 9 }, got.items[2]);
		}
	}
}
