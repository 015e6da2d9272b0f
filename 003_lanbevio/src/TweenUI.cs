using UnityEngine;
public class TweenUI : MonoBehaviour {

    [SerializeField]
    private Vector3 rotateVec = default(Vector3);
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Rotates by a fixed amount each frame, so speed depends on frame rate: (0,0,1) at 60 fps
        // turns 60 degrees a second.
        transform.Rotate(rotateVec);
	}
}
