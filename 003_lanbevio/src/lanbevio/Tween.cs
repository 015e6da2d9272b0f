using UnityEngine;

namespace lanbevio {
/// <summary>
/// Spins this object steadily around its local Y axis.
/// </summary>
public class Tween : MonoBehaviour {

	Vector3 step=new Vector3(0,2,0);
	void Start () {
	
	}
	
	/// <summary>
	/// Rotates 2 degrees per physics step, about 100 degrees per second at Unity's default 0.02 s
	/// fixed step.
	/// </summary>
	void FixedUpdate () {
        transform.Rotate(step);
	}
	
}
}
