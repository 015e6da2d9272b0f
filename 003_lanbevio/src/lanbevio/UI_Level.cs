using UnityEngine;
namespace lanbevio{
public class UI_Level : MonoBehaviour {
    public UISlider US;
    public UILabel UL;
	
    /// <summary>
    /// s is the slider fill, from 0 to 1.
    /// </summary>
    public void Setting(float s,string l)
    {
        US.value = s;
        UL.text = l;
    }
}
}
