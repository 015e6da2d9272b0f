/*
 * On each enable, hides every child and then shows one chosen at random; the object needs at least
 * one child.
 */
using UnityEngine;

public class TransDynamic : MonoBehaviour {

    private void OnEnable()
    {
        for (int i = 0;i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
            
        }
        transform.GetChild(Random.Range(0, transform.childCount)).gameObject.SetActive(true);
    }

}
