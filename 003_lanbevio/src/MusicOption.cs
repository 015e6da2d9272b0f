using UnityEngine;
using AvoEx;

public class MusicOption : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Slider starts at the saved "Music" value, or at 0.5 (mid-range) when none is stored.
        GetComponent<UISlider>().value = EncryptPrefs.GetFloat("Music",0.5f);
	}
}
