using UnityEngine;

public class UI_Level : MonoBehaviour
{
    public UISlider US;
    public UILabel UL;
    /// <summary>
    /// s feeds the NGUI slider, whose value ranges from 0 to 1. l is shown as given.
    /// </summary>
    public void Setting(float s, string l)
    {
        US.value = s;
        UL.text = l;
    }
}
