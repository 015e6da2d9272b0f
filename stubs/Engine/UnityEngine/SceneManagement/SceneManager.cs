// Stand-in for Unity's SceneManager (plain: a load destroys the roots not kept by DontDestroyOnLoad; the host's
// EngineLoop.SceneBuilder creates the new scene's objects, as scenes are engine assets).
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public class SceneManager
	{
		static Scene s_Active;
		static string s_Pending;
		static AsyncOperation s_PendingOp;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return s_Active; }

		// As in Unity the load happens at the next frame (EngineLoop.Frame starts with it).
		public static void LoadScene(string sceneName)
		{
			s_Pending = sceneName;
			s_PendingOp = null;
		}

		public static void LoadScene(int sceneBuildIndex) { LoadScene(EngineLoop.SceneNames[sceneBuildIndex]); }

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			LoadScene(sceneName);
			s_PendingOp = new AsyncOperation();
			return s_PendingOp;
		}

		internal static void LoadPending()
		{
			while (s_Pending != null)
			{
				string name = s_Pending;
				AsyncOperation op = s_PendingOp;
				s_Pending = null;
				s_PendingOp = null;
				foreach (GameObject go in EngineLoop.Objects)
					if (go.m_InScene && go.transform.m_Parent == null && !go.m_KeepOnLoad) EngineLoop.DestroyNow(go);
				s_Active = new Scene { name = name, buildIndex = Array.IndexOf(EngineLoop.SceneNames, name) };
				if (EngineLoop.SceneBuilder != null)
				{
					try { EngineLoop.SceneBuilder(name); }
					catch (Exception e) { Debug.LogException(e); }
				}
				if (op != null) op.isDone = true;
				if (sceneLoaded != null) sceneLoaded(s_Active, LoadSceneMode.Single);
			}
		}

		internal static void ResetState()
		{
			s_Active = new Scene { name = EngineLoop.SceneNames[0], buildIndex = 0 };
			s_Pending = null;
			s_PendingOp = null;
			sceneLoaded = null;
		}

		static SceneManager() { ResetState(); }
	}
}
