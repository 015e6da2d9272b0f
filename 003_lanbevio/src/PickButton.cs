/*
 * A click darkens the texture and disables the collider for 0.5 s, so repeat clicks are ignored
 * until Active restores both.
 */
using UnityEngine;

public class PickButton : MonoBehaviour {

    UITexture UT;
    BoxCollider BC;

    public void OnClicked()
    {
        if (UT == null) UT = GetComponent<UITexture>();
        if (BC == null) BC = GetComponent<BoxCollider>();
        UT.color = Color.black;
        BC.enabled = false;
        Invoke("Active", 0.5f);
    }

    void Active()
    {
        UT.color = Color.white;
        BC.enabled = true;
    }
}
