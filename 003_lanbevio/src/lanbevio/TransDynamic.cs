/*
 * Shows exactly one randomly chosen child each time this object is enabled.
 */
using UnityEngine;

 namespace lanbevio{
 public class TransDynamic : MonoBehaviour {

       void OnEnable () {
		for(int i=0;i<transform.childCount;i++){
			transform.GetChild (i).gameObject.SetActive (false);
		}
		// Integer Range excludes childCount, so with 4 children it picks index 0 to 3 evenly.
		transform.GetChild (Random.Range(0,transform.childCount)).gameObject.SetActive (true);
	}
}
}
