/*
 * On start, sets this slider to the stored "Music" value, or to 0.5 when none is saved.
 */
using UnityEngine;
using AvoEx;

namespace lanbevio
{
    public class MusicOption : MonoBehaviour 
    {
        void Start()
        {
            GetComponent<UISlider>().value = EncryptPrefs.GetFloat("Music", 0.5f);
        }
    }
}
