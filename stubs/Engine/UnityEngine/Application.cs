// Stand-in for Unity's Application (plain: a desktop player; the data folder is settable for tests).
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, LinuxPlayer, IPhonePlayer }

	public enum SystemLanguage { Chinese, English, Indonesian, Japanese, Korean, Thai }

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceivedThreaded;

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			LogCallback h = logMessageReceivedThreaded;
			if (h != null) h(condition, stackTrace, type);
		}

		static string s_PersistentDataPath;

		// Default: a folder under the user's temp folder; tests set their own.
		public static string persistentDataPath
		{
			get
			{
				if (s_PersistentDataPath == null) s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "lanbevio-game");
				Directory.CreateDirectory(s_PersistentDataPath);
				return s_PersistentDataPath;
			}
			// This property is settable here, whereas Unity's persistentDataPath is read-only and
			// not under the temp folder.
			set { s_PersistentDataPath = value; }
		}

		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

		public static RuntimePlatform platform
		{
			// This only ever returns WindowsPlayer or LinuxPlayer, never an editor or iPhone
			// value, unlike Unity, which reports where it actually runs.
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer; }
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "zh": return SystemLanguage.Chinese;
					case "id": return SystemLanguage.Indonesian;
					case "ja": return SystemLanguage.Japanese;
					case "ko": return SystemLanguage.Korean;
					case "th": return SystemLanguage.Thai;
					default: return SystemLanguage.English;
				}
			}
		}

		/// <summary>
		/// This only logs the URL, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

		// OnApplicationQuit to every behaviour; EngineLoop.Quitting tells the host to stop.
		internal static void ResetState()
		{
			logMessageReceivedThreaded = null;
			EngineLoop.Quitting = false;
		}

		public static void Quit()
		{
			if (EngineLoop.Quitting) return;
			EngineLoop.Quitting = true;
			EngineLoop.Broadcast("OnApplicationQuit", null);
			PlayerPrefs.Save();
		}
	}
}
