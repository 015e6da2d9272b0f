using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in, the singletons and Photon are process-wide, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	static class Harness
	{
		/// <summary>
		/// A fresh engine, no singletons and an empty data folder (PlayerPrefs, logs, PersonalData).
		/// </summary>
		public static void NewWorld()
		{
			if (GameMain.singleton != null)
			{
				GameMain.singleton.Clear();
			}
			PhotonNetwork.Disconnect();
			EngineLoop.Reset();
			EngineLoop.SceneBuilder = null;
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		}

		/// <summary>
		/// Runs frames, in about real time, until the condition holds; false when it never did.
		/// </summary>
		public static bool RunUntil(Func<bool> done, double seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.Now > end)
				{
					return false;
				}
				EngineLoop.Frame();
				Thread.Sleep(5);
			}
			return true;
		}
	}

	/// <summary>
	/// The server stand-in (stubs/Server) as its own process on free loopback ports; the client's
	/// config in the test output is pointed at its login port.
	/// </summary>
	sealed class ServerProcess : IDisposable
	{
		readonly Process process;
		public int loginPort, gamePort;

		public ServerProcess(params string[] args)
		{
			var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
			info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Server.dll"));
			foreach (string a in new[] { "--login-port", "0", "--game-port", "0" })
				info.ArgumentList.Add(a);
			foreach (string a in args)
				info.ArgumentList.Add(a);
			process = Process.Start(info);
			while (loginPort == 0 || gamePort == 0)
			{
				string line = process.StandardOutput.ReadLine();
				if (line == null)
					throw new InvalidOperationException("the server stand-in did not start");
				if (line.StartsWith("login-port="))
					loginPort = int.Parse(line.Substring(11));
				if (line.StartsWith("game-port="))
					gamePort = int.Parse(line.Substring(10));
			}
			process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
			string config = Path.Combine(AppContext.BaseDirectory, "Resources", "Config.json");
			File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config),
				@"http://127\.0\.0\.1:\d+/", "http://127.0.0.1:" + loginPort + "/"));
		}

		public void Dispose()
		{
			process.Kill();
			process.Dispose();
		}
	}
}
