using UnityEngine;

public class UI_Level : MonoBehaviour
{
    public UISlider US;
    public UILabel UL;
    /// <summary>
    /// fill feeds the NGUI slider, whose value ranges from 0 to 1. text is shown as given.
    /// </summary>
    public void Setting(float fill, string text)
    {
        US.value = fill;
        UL.text = text;
    }
}
