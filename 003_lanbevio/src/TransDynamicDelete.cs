/*
 * On each enable, hides the first child with a one-in-three chance, since Random.Range yields 0, 1
 * or 2, and shows it otherwise.
 */
using UnityEngine;

public class TransDynamicDelete : MonoBehaviour {

	void OnEnable () {
        if (Random.Range(0, 3) == 1)
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
	
}
