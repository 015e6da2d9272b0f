// Stand-in for Unity's UnityEngine.Object (plain: a managed object whose destroyed state reads as null).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		internal string m_Name;

		public string name
		{
			get { Component c = this as Component; return c != null && c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
			set { Component c = this as Component; if (c != null && c.m_GameObject != null) c.m_GameObject.m_Name = value; else m_Name = value; }
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, null)) return IsNull(b);
			if (ReferenceEquals(b, null)) return a.m_Destroyed;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && m_Destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal Object CloneShallow() { return (Object)MemberwiseClone(); }

		// Marked now, gone at the end of the frame.
		public static void Destroy(Object obj) { EngineLoop.MarkDestroy(obj); }
		public static void DestroyObject(Object obj) { EngineLoop.MarkDestroy(obj); }
		public static void DestroyImmediate(Object obj) { EngineLoop.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).m_GameObject : null);
			// Unity keeps only a root GameObject, or the one a component is on, and for a child it
			// logs a warning and keeps nothing; this stub instead keeps the whole hierarchy under
			// the child's root.
			if (go != null) go.transform.root.gameObject.m_KeepOnLoad = true;
		}

		public static Object Instantiate(Object original, Transform parent) { return EngineLoop.Clone(original, parent, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return EngineLoop.Clone(original, null, true, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)EngineLoop.Clone(original, null, true, position, rotation); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Object o in Find(typeof(T))) return (T)o;
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in Find(typeof(T))) list.Add((T)o);
			return list.ToArray();
		}

		// Objects of the type on active GameObjects of the scene.
		static IEnumerable<Object> Find(Type type)
		{
			foreach (GameObject go in EngineLoop.Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.m_Components.ToArray())
					if (type.IsInstanceOfType(c)) yield return c;
			}
		}
	}
}
