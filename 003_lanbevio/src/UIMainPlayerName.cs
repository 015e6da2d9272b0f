/*
 * Shows the player name tinted with r, g and b read from encrypted prefs, each defaulting to 1,
 * which is white.
 */
using UnityEngine;
using AvoEx;

public class UIMainPlayerName : MonoBehaviour {
	public UILabel PlayerName;
	// Use this for initialization
	void Start () {
		
	}
	public void SetName( string name )
	{
		Game.MyLog.Log ("SetName {0} ", name);

		PlayerName.text = name;
		
		Color col=new Color ( EncryptPrefs.GetFloat("r",1),  EncryptPrefs.GetFloat("g",1) , EncryptPrefs.GetFloat("b",1)  );
		
		PlayerName.color =  col ;
		
		
	}
}
