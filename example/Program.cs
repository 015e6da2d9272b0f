// The start. It plays Unity's part and no more: it creates the objects of the first scene ("Logo")
// that the login path finds or is wired to, runs frames through the engine stand-in's loop, and
// hands the nicknames from the command line to NickButton.OnClicked when the nickname dialog shows,
// the next one each time an alert answers the last (a name that is taken, say).
// It stops once the "Main" scene has loaded and prints the player's name, gold and level.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static int Main(string[] args)
	{
		NickButton nickButton = null;
		bool mainLoaded = false;
		EngineLoop.SceneBuilder = name => { if (name == "Logo") nickButton = BuildLogo(); };
		SceneManager.sceneLoaded += (scene, mode) => mainLoaded |= scene.name == "Main";
		nickButton = BuildLogo();

		DateTime end = DateTime.Now.AddSeconds(60);
		int next = 0;
		bool waiting = false;
		float alpha = 0f;
		while (!mainLoaded && !EngineLoop.Quitting && DateTime.Now < end)
		{
			EngineLoop.Frame();
			Thread.Sleep(10);
			UILabel alert = Game.GameMain.singleton != null ? Game.GameMain.singleton.Alert.GetComponent<UILabel>() : null;
			if (alert != null && alert.alpha > 0f && alpha <= 0f)
			{
				Console.WriteLine(alert.text);
				waiting = false;
			}
			alpha = alert != null ? alert.alpha : 0f;
			if (nickButton != null && nickButton.gameObject.activeSelf && !waiting)
			{
				if (next == args.Length)
				{
					Console.WriteLine("The server asks for a nickname: start again with one, e.g. dotnet run --project example -- Tommy");
					return 2;
				}
				waiting = true;
				nickButton.OnClicked(args[next++]);
			}
		}
		if (!mainLoaded || Game.Player.Me == null)
		{
			Console.WriteLine("Not logged in.");
			return 1;
		}
		Game.Data.PlayerInfo info = Game.Player.Me.baseInfo;
		Console.WriteLine("Logged in as {0}: gold {1}, level {2}", info.name, info.gold, info.level);
		Application.Quit();
		return 0;
	}

	// The "Logo" scene: GameMain with the dialog, alert and update box it is wired to, and Logo
	// with its UITexture.
	public static NickButton BuildLogo()
	{
		var main = new GameObject("GameMain");
		main.SetActive(false);
		var gameMain = main.AddComponent<Game.GameMain>();
		main.AddComponent<Game.Platform.SDKCallBack>();
		main.AddComponent<AudioSource>();

		gameMain.Nicksetting = new GameObject("Nicksetting");
		gameMain.Nicksetting.SetActive(false);
		var nickButton = gameMain.Nicksetting.AddComponent<NickButton>();
		nickButton.Nick = gameMain.Nicksetting;
		var alert = new GameObject("Alert");
		alert.AddComponent<UILabel>();
		gameMain.Alert = alert.AddComponent<UI_AlertText>();
		gameMain.MsgBox = new GameObject("MsgBox");
		gameMain.MsgBox.SetActive(false);
		main.SetActive(true);

		var logo = new GameObject("Logo");
		logo.AddComponent<UITexture>();
		logo.AddComponent<Logo>();
		return nickButton;
	}
}
