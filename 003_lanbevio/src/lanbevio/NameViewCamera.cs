/*
 * Starting 0.2 seconds after Start and every 0.2 seconds after that, turns this object to face the
 * main camera.
 */
using UnityEngine;

namespace lanbevio
{
    public class NameViewCamera : MonoBehaviour 
    {
        void Start()
        {
            InvokeRepeating("ViewCameraInvoke", 0.2f, 0.2f);
        }

        void ViewCameraInvoke()
        {
            transform.LookAt(Camera.main.transform.position);
        }
    }
}
