/*
 * Shows and cycles the joystick layout choice stored under the "Joy" preference, which defaults to
 * 2. Start displays the texture and label for the saved value, and JoyStick advances it to the
 * next of four values, saves it, updates the display and, when JC is set, calls JC.setController.
 */
using Game;
using UnityEngine;
using lanbevio;

public class Joyset : MonoBehaviour
{
    public UITexture UT;

    public UILabel UL;

    public Texture j1;
    public Texture j2;
    public Texture j3;
    public Texture j4;

    public JoystickConnecter JC;

    private void Start()
    {
        // Values 0, 1 and 2 show j1 to j3 with labels joy1 to joy3; 3 and any other stored value
        // show j4 and joy4.
        if (PlayerPrefs.GetInt("Joy", 2) == 0)
        {
            UT.mainTexture = j1;
            UL.text = Singleton<LangManager>.singleton.getLang("joy1");
        }
        else if (PlayerPrefs.GetInt("Joy", 2) == 1)
        {
            UT.mainTexture = j2;
            UL.text = Singleton<LangManager>.singleton.getLang("joy2");
        }
        else if (PlayerPrefs.GetInt("Joy", 2) == 2)
        {
            UT.mainTexture = j3;
            UL.text = Singleton<LangManager>.singleton.getLang("joy3");
        }
        else
        {
            UT.mainTexture = j4;
            UL.text = Singleton<LangManager>.singleton.getLang("joy4");
        }
    }

    public void JoyStick()
    {
        // Cycle order is 0 to 1 to 2 to 3 and back to 0; 3 or any out-of-range value resets to 0.
        if (PlayerPrefs.GetInt("Joy", 2) == 0)
        {
            PlayerPrefs.SetInt("Joy", 1);
            // Saved at once, so the next Start shows the same choice.
            PlayerPrefs.Save();
            UT.mainTexture = j2;
            UL.text = Singleton<LangManager>.singleton.getLang("joy2");
            // JC is optional; without it only the stored value and the display change.
            if (JC != null)
            {
                JC.setController(JC.JoyMode);
            }
        }
        else if (PlayerPrefs.GetInt("Joy", 2) == 1)
        {
            PlayerPrefs.SetInt("Joy", 2);
            PlayerPrefs.Save();
            UT.mainTexture = j3;
            UL.text = Singleton<LangManager>.singleton.getLang("joy3");
            if (JC != null)
            {
                JC.setController(JC.JoyMode);
            }
        }
        else if (PlayerPrefs.GetInt("Joy", 2) == 2)
        {
            PlayerPrefs.SetInt("Joy", 3);
            PlayerPrefs.Save();
            UT.mainTexture = j4;
            UL.text = Singleton<LangManager>.singleton.getLang("joy4");
            if (JC != null)
            {
                JC.setController(JC.JoyMode);
            }
        }
        else
        {
            PlayerPrefs.SetInt("Joy", 0);
            PlayerPrefs.Save();
            UT.mainTexture = j1;
            UL.text = Singleton<LangManager>.singleton.getLang("joy1");
            if (JC != null)
            {
                JC.setController(JC.JoyMode);
            }
        }
    }
}
