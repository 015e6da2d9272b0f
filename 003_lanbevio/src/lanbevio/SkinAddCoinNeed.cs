/*
 * Shows the coin cost of the next skin, read from the encrypted "Soundsk" count.
 */
using UnityEngine;
using AvoEx;

 namespace lanbevio{
public class SkinAddCoinNeed : MonoBehaviour {
	public UILabel UL;
	void OnEnable(){
		Refresh();
	}
	public void Refresh(){
		int count = EncryptPrefs.GetInt("Soundsk",0);
		// Cost is count²×500+500: count 0 shows "X500", count 2 gives 4×500+500 = "X2500".
		UL.text="X"+(count*count*500+500);
	}
}
}
