/*
 * Chooses the game's display language, saves it in PlayerPrefs as an integer index under
 * "LangType", and looks up localized strings by key. On first run, Awake maps the device's system
 * language to an index. Each switch method overwrites the saved index, clears the main game state
 * and reloads the "Logo" scene so the game rebuilds in the new language. getLang reads the saved
 * index on every call, not the static field.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public partial class LangManager : Game.Singleton<LangManager>
{
	public Dictionary<string,string>[] Lang;
	private ArrayList[] AIName;
    private int nMaxLanguage = 0;
    /// <summary>
    /// Starts at 5 and changes only in Awake on first run or in a switch method, so after a restart
    /// with a saved choice it can differ from the saved value.
    /// </summary>
    static public int LangType = 5;

    void Awake()
    {
        
        // -1 means nothing is saved yet, so a stored choice always wins; for example, a first run
        // on a Korean device stores 1.
        if (PlayerPrefs.GetInt("LangType",-1) == -1)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese)
                LangType = 5;
            else if (Application.systemLanguage == SystemLanguage.Korean)
                LangType = 1;
            else if (Application.systemLanguage == SystemLanguage.Japanese)
                LangType = 2;
            else if (Application.systemLanguage == SystemLanguage.Thai)
                LangType = 3;
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
                LangType = 4;
            else
                LangType = 5;

            Game.MyLog.Log("samtest LangManager langType is {0} ",LangType);
            PlayerPrefs.SetInt("LangType",LangType);
        }
    }

    /// <summary>
    /// Saving before Clear and LoadScene means the new index is on disk before the scene reload
    /// reads it.
    /// </summary>
    public void LangChangeUS()
    {
        LangType = 0;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");        
    }

    public void LangChangeKR()
    {
        LangType = 1;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");
    }

    public void LangChangeJP()
    {
        LangType = 2;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");
    }

    public void LangChangeTH()
    {
        LangType = 3;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");
    }

    public void LangChangeID()
    {
        LangType = 4;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");
    }

    public void LangChangeCN()
    {
        LangType = 5;
        PlayerPrefs.SetInt("LangType", LangType);
        PlayerPrefs.Save();
        Game.GameMain.singleton.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Logo");
    }




	public string getLang(string key)
	{
        // Falls back to index 0 when no value is stored.
        int langType = PlayerPrefs.GetInt("LangType", 0);

        string strReturn = "";

        try
        {

            strReturn = Game.TableMgr.singleton._LangData_Table.getLang(key, langType);
            
            // An empty string from the main table means the key is missing there, so the item
            // table is tried next.
            if (strReturn.Length <= 0)
            {
                strReturn = Game.TableMgr.singleton._LangItemData_Table.getLang(key, langType);
            }
        }
        catch (Exception ex)
        {
            // Any exception triggers a retry of both tables with index 0; an exception during that
            // retry reaches the caller.
            Game.MyLog.LogError("getLang  error:{0},key={1},type={2}", ex.Message, key, langType);
            langType = 0;
            strReturn = Game.TableMgr.singleton._LangData_Table.getLang(key, langType);
            if (strReturn.Length <= 0)
            {
                strReturn = Game.TableMgr.singleton._LangItemData_Table.getLang(key, langType);
            }
        }

        return strReturn;
	}
}
