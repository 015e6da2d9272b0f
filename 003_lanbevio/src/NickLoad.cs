/*
 * Shows GameManager's nickname in this label, tinted with a colour stored in EncryptPrefs under
 * "r", "g" and "b", which default to white. getColor spends 50 gold on a random new colour, saves
 * it and plays the particle effect.
 */
using UnityEngine;
using lanbevio;
using AvoEx;

public class NickLoad : MonoBehaviour {

    //local Variable

    UILabel UL;
    UIButton UB;
	public ParticleSystem PS;

	/// <summary>
	/// Does nothing while GameManager.GM is null. Start calls it again after 1 s, so a manager that
	/// appears after enable is still shown.
	/// </summary>
	void OnEnable()
    {
        if (GameManager.GM != null)
        {
            if(UL == null)UL = GetComponent<UILabel>();
            if(UB == null)UB = GetComponent<UIButton>();
            UL.text = GameManager.GM.NickName;
			setColor();
        }
        
		
    }
	
	void updateName()
    {
        if (GameManager.GM != null)
        {
            if(UL == null)UL = GetComponent<UILabel>();
            if(UB == null)UB = GetComponent<UIButton>();
            UL.text = GameManager.GM.NickName;
			setColor();
        }
	}
	
    void Start()
    {
        Invoke("OnEnable",1f);
    }
    
    void setColor()
    {
        if (UL == null) UL = GetComponent<UILabel>();
        if (UB == null) UB = GetComponent<UIButton>();
		Color color = new Color(
			EncryptPrefs.GetFloat("r", 1f),
			EncryptPrefs.GetFloat("g", 1f),
			EncryptPrefs.GetFloat("b", 1f));
		UB.defaultColor = color;
		UL.color = color;
    }
    
    public void getColor()
    {

        // With 50 gold or more, the three channels are each drawn in 0 to 1 and saved before
        // setColor reads them back; with less, an info message is shown.
        if (GameManager.GM.getGold() >= 50)
        {
            GameManager.GM.addGold(-50);
			
            EncryptPrefs.SetFloat("r", Random.Range(0.0f, 1.0f));
			EncryptPrefs.SetFloat("g", Random.Range(0.0f, 1.0f));
			EncryptPrefs.SetFloat("b", Random.Range(0.0f, 1.0f));
            EncryptPrefs.Save();
			// Stopping first makes Play restart the effect from the beginning even if it is still
			// running.
			if (PS.isPlaying)
			{
				PS.Stop();
			}
			PS.Play();
            setColor();
        }
        else
        {
            ViewManager.VM.Info.addText(Game.Singleton<LangManager>.singleton.getLang("needcoin"), 3f);
        }
    }


}
