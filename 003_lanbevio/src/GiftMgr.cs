using UnityEngine;
using Game.UI;

public class GiftMgr : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Opens the gift code view through UIMgr by its name, ExChangeGift.
    /// </summary>
    public void Show()
    {
        UIMgr.singleton.Open("ExChangeGift");
    }
}
