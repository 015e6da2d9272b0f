using UnityEngine;

public class SoundOpen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Starts the slider at the global listener volume, the same value setSoundVolume writes.
        GetComponent<UISlider>().value = AudioListener.volume;

    }
	
}
