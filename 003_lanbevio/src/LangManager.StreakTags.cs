/*
 * Returns the localized text for a count, built as the key "t" plus the count, read in the
 * player's saved language.
 */
using UnityEngine;

public partial class LangManager : Game.Singleton<LangManager> {

    public string getTag(int count)
    {
        // Counts above 10 share one key: 25 becomes 11, giving "t11".
        if (count > 10) {
            count = 11;
        }
        System.Text.StringBuilder key = new System.Text.StringBuilder();
        key.Append("t");
        key.Append(count);
        int langType = PlayerPrefs.GetInt("LangType", 4);

        return Game.TableMgr.singleton._LangData_Table.getLang(key.ToString(), langType);
    }
}
