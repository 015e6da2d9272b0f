/*
 * Makes this object face the main camera, re-aimed every 0.2 seconds from 0.2 seconds after Start.
 */
using UnityEngine;

public class NameViewCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
        InvokeRepeating("ViewCameraInvoke", 0.2f, 0.2f);
	}
	
	
	void ViewCameraInvoke()
    {
        transform.LookAt(Camera.main.transform.position);
    }
}
