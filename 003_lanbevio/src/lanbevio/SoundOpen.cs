/*
 * Initialises the sibling UISlider from AudioListener.volume when the scene starts.
 */
using UnityEngine;
 namespace lanbevio{
public class SoundOpen : MonoBehaviour {
void Start () {
		GetComponent<UISlider> ().value = AudioListener.volume;
	}
}
}
