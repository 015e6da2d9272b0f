using UnityEngine;

public class ShareMgr : MonoBehaviour {

       public void Show()
	{

			// Opens the "Share" view by name through UIMgr with no arguments.
			Game.Singleton<Game.UI.UIMgr>.singleton.Open("Share",null);

	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
