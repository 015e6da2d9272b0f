using System;
using UnityEngine;

namespace lanbevio
{
	/// <summary>
	/// Press listener added to a UI object by code. The event system calls OnPointerDown, which
	/// passes the pressed object to onPress.
	/// </summary>
	public class EventTriggerListener : MonoBehaviour
	{
		public Action<GameObject> onPress;

		public static EventTriggerListener Get(GameObject go)
		{
			EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
			if (listener == null)
			{
				listener = go.AddComponent<EventTriggerListener>();
			}
			return listener;
		}

		public void OnPointerDown()
		{
			if (onPress != null)
			{
				onPress(gameObject);
			}
		}
	}
}
