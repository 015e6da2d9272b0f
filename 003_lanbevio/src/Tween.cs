/*
 * Spins the object 2 degrees about its local Y axis every fixed update.
 */
using UnityEngine;

public class Tween : MonoBehaviour {
    Vector3 step = new Vector3(0, 2, 0);

    void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        transform.Rotate(step);
    }
}
