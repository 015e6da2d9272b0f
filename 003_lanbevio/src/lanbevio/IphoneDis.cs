/*
 * Deactivates its game object at start when running on iOS.
 */
using UnityEngine;

namespace lanbevio
{
	public class IphoneDis : MonoBehaviour {

		// Use this for initialization
		void Start () {
	        if(Application.platform == RuntimePlatform.IPhonePlayer)
	        {
	            gameObject.SetActive(false);
	        }

	    }
		
	}
}
