/*
 * On each enable, randomly hides or shows the first child.
 */
using UnityEngine;

 namespace lanbevio{
public class TransDynamicDelete : MonoBehaviour {
void OnEnable () {
		// Range(0,3) returns 0, 1 or 2, so the child is hidden one time in three.
		if(UnityEngine.Random.Range(0,3)==1)
		transform.GetChild (0).gameObject.SetActive (false);
		else transform.GetChild (0).gameObject.SetActive (true);
	}
}
}
