// Stand-in for Unity's Component, Behaviour and MonoBehaviour (plain: messages, Invoke and coroutines run from EngineLoop).
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public Component() { m_GameObject = EngineLoop.s_Constructing; }

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }
		public string tag { get { return m_GameObject.tag; } }
		public bool CompareTag(string tag) { return m_GameObject.tag == tag; }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }

		/// <summary>
		/// A method name that no behaviour has is silently skipped here. Unity's SendMessage logs
		/// an error by default when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value) { EngineLoop.Send(m_GameObject, methodName, value); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null) EngineLoop.UpdateState(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken, m_Started, m_IsEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			System.Reflection.MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, 0);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.m_MethodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.m_Routine == routine); }
		public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }

		public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineLoop.CancelInvoke(this); }
	}
}
