using UnityEngine;

namespace lanbevio
{
	public class PressEvent : MonoBehaviour {
		void OnPress(bool isPress)
		{
			// The event is null until a listener subscribes, so check first.
			if (onPress != null) onPress(isPress);
		}
		
		public event System.Action<bool> onPress;
		
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}
	}
}
