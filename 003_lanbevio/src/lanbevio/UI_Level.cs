using UnityEngine;
namespace lanbevio{
public class UI_Level : MonoBehaviour {
    public UISlider US;
    public UILabel UL;
	
    /// <summary>
    /// fill is the slider value, from 0 to 1.
    /// </summary>
    public void Setting(float fill,string text)
    {
        US.value = fill;
        UL.text = text;
    }
}
}
