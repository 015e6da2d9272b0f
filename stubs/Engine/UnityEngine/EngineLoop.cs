// Stand-in for Unity's player loop (plain: the host calls Frame; it delivers the messages in Unity's order).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineLoop
	{
		// Build order of the scenes, for LoadScene(int).
		public static string[] SceneNames = { "Logo", "MainUI", "Main" };

		/// <summary>Set by the host: builds a scene's objects, called with its name after the old roots are gone, before sceneLoaded.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>Set by Application.Quit: the host stops running frames.</summary>
		public static bool Quitting { get; internal set; }

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Object> s_ToDestroy = new List<Object>();
		static readonly List<Invocation> s_Invokes = new List<Invocation>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		[ThreadStatic] internal static GameObject s_Constructing;

		class Invocation
		{
			public MonoBehaviour target;
			public MethodInfo method;
			public float time, repeat;
		}

		/// <summary>Every live GameObject (scene objects and loaded assets), in creation order.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get
			{
				foreach (GameObject go in s_Objects.ToArray())
					if (!go.m_Destroyed) yield return go;
			}
		}

		public static void Run(int frames, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < frames; i++) Frame(deltaTime);
		}

		/// <summary>
		/// Unlike Unity's loop, a frame here sends no physics, OnGUI or rendering messages.
		/// </summary>
		public static void Frame(float deltaTime = 1f / 30f)
		{
			Time.Advance(deltaTime);
			SceneManager.LoadPending();

			MonoBehaviour[] all = s_Behaviours.ToArray();
			foreach (MonoBehaviour mb in all)
				if (!mb.m_Started && mb.m_IsEnabled && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					Call(mb, "Start");
				}
			// FixedUpdate runs exactly once in any frame with a positive delta. It is not on
			// Unity's fixed timestep, which can run it zero or several times per frame.
			if (Time.deltaTime > 0f)
			{
				Message(all, "FixedUpdate");
				RunCoroutines(true);
			}
			Message(all, "Update");
			RunInvokes();
			RunCoroutines(false);
			Message(all, "LateUpdate");

			while (s_ToDestroy.Count > 0)
			{
				Object o = s_ToDestroy[0];
				s_ToDestroy.RemoveAt(0);
				DestroyNow(o);
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_Objects.RemoveAll(g => g.m_Destroyed);
		}

		/// <summary>For tests: destroys every object and forgets the scene, invokes, coroutines, clocks and the log and
		/// sceneLoaded handlers. SceneBuilder, SceneNames and Application.persistentDataPath stay.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects)
				if (go.transform.m_Parent == null) DestroyNow(go);
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_ToDestroy.Clear();
			s_Invokes.Clear();
			s_Coroutines.Clear();
			Resources.Clear();
			SceneManager.ResetState();
			Time.ResetState();
			Application.ResetState();
		}

		static void Message(MonoBehaviour[] all, string name)
		{
			foreach (MonoBehaviour mb in all)
				if (mb.m_Started && mb.m_IsEnabled && !mb.m_Destroyed) Call(mb, name);
		}

		// ---- objects ----

		internal static void Register(GameObject go) { s_Objects.Add(go); }

		internal static Component Create(Type type, GameObject go)
		{
			GameObject saved = s_Constructing;
			s_Constructing = go;
			try
			{
				Component c = (Component)Activator.CreateInstance(type, true);
				c.m_GameObject = go;
				return c;
			}
			finally { s_Constructing = saved; }
		}

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			s_Behaviours.Add(mb);
			UpdateState(mb);
		}

		// Awake once the object is active; OnEnable/OnDisable as "enabled and active" changes.
		internal static void UpdateState(MonoBehaviour mb)
		{
			if (mb.m_Destroyed) return;
			GameObject go = mb.m_GameObject;
			if (!mb.m_Awoken && go.activeInHierarchy)
			{
				mb.m_Awoken = true;
				Call(mb, "Awake");
			}
			bool active = go.activeInHierarchy;
			bool want = mb.m_Awoken && mb.m_Enabled && active && !mb.m_Destroyed;
			if (want && !mb.m_IsEnabled)
			{
				mb.m_IsEnabled = true;
				Call(mb, "OnEnable");
			}
			else if (!want && mb.m_IsEnabled)
			{
				mb.m_IsEnabled = false;
				if (!active) StopCoroutines(mb, c => true);
				Call(mb, "OnDisable");
			}
		}

		internal static void Refresh(GameObject go)
		{
			if (go == null) return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour) UpdateState((MonoBehaviour)c);
			foreach (Transform t in go.transform.m_Children.ToArray())
				Refresh(t.m_GameObject);
		}

		internal static void MarkDestroy(Object obj)
		{
			if (obj && !s_ToDestroy.Contains(obj)) s_ToDestroy.Add(obj);
		}

		static void Collect(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform t in go.transform.m_Children) Collect(t.m_GameObject, list);
		}

		// OnDisable then OnDestroy, children too, then the objects read as null.
		internal static void DestroyNow(Object obj)
		{
			// Destroying a Transform is silently ignored here, whereas Unity logs an error.
			if (!obj || obj is Transform) return;
			GameObject go = obj as GameObject;
			List<Component> comps = new List<Component>();
			List<GameObject> gos = new List<GameObject>();
			if (go != null)
			{
				Collect(go, gos);
				foreach (GameObject g in gos) comps.AddRange(g.m_Components);
			}
			else comps.Add(obj as Component);
			foreach (Component c in comps)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.m_IsEnabled)
				{
					mb.m_IsEnabled = false;
					Call(mb, "OnDisable");
				}
			}
			foreach (Component c in comps)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.m_Awoken) Call(mb, "OnDestroy");
			}
			foreach (Component c in comps)
				if (c != null) c.m_Destroyed = true;
			foreach (GameObject g in gos) g.m_Destroyed = true;
			// Marked destroyed now, so they read as null: compared as references.
			if ((object)go != null)
			{
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
			}
			else if ((object)comps[0] != null) comps[0].m_GameObject.m_Components.Remove(comps[0]);
			else obj.m_Destroyed = true;
		}

		// Deep copy of a GameObject tree (or of the tree holding a component); references into the source tree point into the copy.
		internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).m_GameObject : null);
			if (src == null)
			{
				Object copy = original.CloneShallow();
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree(src, map);
			root.m_Name = src.m_Name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component && !(o is Transform)) Remap(o, map);
			if (parent != null) root.transform.SetParent(parent, false);
			if (setPose)
			{
				root.transform.position = position;
				root.transform.rotation = rotation;
			}
			Refresh(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.m_Name);
			go.m_ActiveSelf = src.m_ActiveSelf;
			go.layer = src.layer;
			go.tag = src.tag;
			Transform st = src.transform, t = go.transform;
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			map[src] = go;
			map[st] = t;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				Component n = (Component)c.CloneShallow();
				n.m_GameObject = go;
				MonoBehaviour mb = n as MonoBehaviour;
				if (mb != null)
				{
					mb.m_Awoken = mb.m_Started = mb.m_IsEnabled = false;
					s_Behaviours.Add(mb);
				}
				go.m_Components.Add(n);
				map[c] = n;
			}
			foreach (Transform ct in st.m_Children)
			{
				GameObject child = CloneTree(ct.m_GameObject, map);
				child.transform.m_Parent = t;
				t.m_Children.Add(child.transform);
			}
			return go;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			for (Type type = o.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped)) f.SetValue(o, mapped);
					else if (v is Object[])
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) is Object && map.TryGetValue((Object)a.GetValue(i), out mapped)) a.SetValue(mapped, i);
						f.SetValue(o, a);
					}
				}
		}

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name, int paramCount)
		{
			string key = type.FullName + ":" + name + ":" + paramCount;
			MethodInfo found;
			lock (s_Methods)
				if (s_Methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == paramCount && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
			lock (s_Methods) s_Methods[key] = found;
			return found;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m != null) Invoke(m, mb, null);
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}

		// To every behaviour of the object: the method taking the value, or else the one taking nothing.
		internal static void Send(GameObject go, string name, object value)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour) Send1((MonoBehaviour)c, name, value);
		}

		/// <summary>OnApplicationPause(bool) to every behaviour; the host calls it when the program is paused or resumed.</summary>
		public static void ApplicationPause(bool pause) { Broadcast("OnApplicationPause", pause); }

		internal static void Broadcast(string name, object value)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (mb.m_IsEnabled && !mb.m_Destroyed) Send1(mb, name, value);
		}

		static void Send1(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 1);
			if (m != null) Invoke(m, mb, new[] { value });
			else if ((m = FindMethod(mb.GetType(), name, 0)) != null) Invoke(m, mb, null);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float repeat)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			s_Invokes.Add(new Invocation { target = mb, method = m, time = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour mb)
		{
			s_Invokes.RemoveAll(i => i.target == (object)mb);
		}

		static void RunInvokes()
		{
			foreach (Invocation i in s_Invokes.ToArray())
			{
				while (s_Invokes.Contains(i) && i.time <= Time.time)
				{
					if (!i.target)
					{
						s_Invokes.Remove(i);
						break;
					}
					if (i.repeat > 0f) i.time += i.repeat;
					else s_Invokes.Remove(i);
					Invoke(i.method, i.target, null);
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (!mb.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = mb, m_Routine = routine, m_MethodName = methodName };
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines)
				if (c.m_Owner == (object)mb && match(c)) c.m_Done = true;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.m_Routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more || c.m_Done)
			{
				c.m_Done = true;
				return;
			}
			object wait = c.m_Routine.Current;
			IEnumerator nested = wait as IEnumerator;
			if (nested != null) wait = StartCoroutine(c.m_Owner, nested, null);
			c.m_Wait = wait;
			c.m_YieldFrame = Time.frameCount;
		}

		static bool Ready(Coroutine c, bool fixedPhase)
		{
			object w = c.m_Wait;
			if (Time.frameCount <= c.m_YieldFrame) return false;
			if (w is WaitForFixedUpdate) return fixedPhase;
			if (fixedPhase) return false;
			if (w is CustomYieldInstruction) return !((CustomYieldInstruction)w).keepWaiting;
			if (w is Coroutine) return ((Coroutine)w).m_Done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return true;
		}

		static void RunCoroutines(bool fixedPhase)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done) continue;
				if (!c.m_Owner || !c.m_Owner.m_GameObject.activeInHierarchy) c.m_Done = true;
				else if (Ready(c, fixedPhase)) Step(c);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}
	}
}
