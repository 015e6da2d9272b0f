/*
 * Builds the team roster text each time the object is enabled: a heading with the localized team
 * name and member count, then one line per player, first for the seeker group and then for the
 * hider group, each group only when it has children. When neither GameStart nor GameReady is set,
 * the object deactivates itself instead.
 */
using UnityEngine;
using System.Linq;
using System.Text;
using System.Globalization;
namespace lanbevio{
public class UI_List : MonoBehaviour {

    void OnEnable()
    {

        StringBuilder Ss = new System.Text.StringBuilder();
        if (GameManager.GM.GameStart != null || GameManager.GM.GameReady != null)
        {

            if (GameManager.GM.Seeker.childCount > 0)
            {
                Ss.Append("[FFA7A7]-");
                Ss.Append(Game.Singleton<LangManager>.singleton.getLang("taggerteam"));
                Ss.Append("-");
                Ss.Append("(");
                Ss.Append(GameManager.GM.Seeker.childCount);
                Ss.Append(")");
                Ss.Append("[FFFFFF]");
                Ss.Append("\n");

                for (int i = 0; i < GameManager.GM.Seeker.childCount; i++)
                {
                    Player_Controller pc = GameManager.GM.Seeker.GetChild(i).GetComponent<Player_Controller>();
                    int size = pc.pv.instantiationData.Length;
                    // Seven or more instantiation entries mean index 6 holds a colour string
                    // r:g:b, which must have three parts. The invariant culture makes a dot
                    // decimal parse in any locale; 1:0:0 becomes the tag [FF0000].
                    if (size >= 7)
                    {


                        string[] cc = ((string)pc.pv.instantiationData[6]).Split(new[] { ':' });
                        Ss.Append("[");
                        Ss.Append(ColorUtility.ToHtmlStringRGB(new Color(float.Parse(cc[0], CultureInfo.InvariantCulture), float.Parse(cc[1], CultureInfo.InvariantCulture), float.Parse(cc[2], CultureInfo.InvariantCulture))));
                        Ss.Append("]");

                        
                    }
                    else if (pc.pv.isMine && !pc.AI)
                    {
                        Ss.Append("[B7F0B1]");
                    }
                    else Ss.Append("[FFFFFF]");

                    Ss.Append(pc.PlayerName);
                    if (pc.AI) Ss.Append(" (AI)");
                    Ss.Append("\n");

                }
                // Two blank lines separate the seeker block from the hider block.
                Ss.Append("\n");
                Ss.Append("\n");

            }
            // Same layout as the seeker block, with a blue heading and no trailing blank lines.
            if (GameManager.GM.Hider.childCount > 0)
            {
                Ss.Append("[B2CCFF]-");
                Ss.Append(Game.Singleton<LangManager>.singleton.getLang("hideteam"));
                Ss.Append("-");
                Ss.Append("(");
                Ss.Append(GameManager.GM.Hider.childCount);
                Ss.Append(")");
                Ss.Append("[FFFFFF]");
                Ss.Append("\n");

                for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
                {
                    Player_Controller pc = GameManager.GM.Hider.GetChild(i).GetComponent<Player_Controller>();
                    int size = pc.pv.instantiationData.Length;
                    if (size >= 7)
                    {


                        string[] cc = ((string)pc.pv.instantiationData[6]).Split(new[] { ':' });
                        Ss.Append("[");
                        Ss.Append(ColorUtility.ToHtmlStringRGB(new Color(float.Parse(cc[0], CultureInfo.InvariantCulture), float.Parse(cc[1], CultureInfo.InvariantCulture), float.Parse(cc[2], CultureInfo.InvariantCulture))));
                        Ss.Append("]");

                    }
                    else if (pc.pv.isMine && !pc.AI)
                    {
                        Ss.Append("[B7F0B1]");
                    }
                    else Ss.Append("[FFFFFF]");
                    Ss.Append(pc.PlayerName);
                    if (pc.AI) Ss.Append(" (AI)");
                    Ss.Append("\n");
                }

            }


            // The label text is replaced rather than appended to, so each re-enable shows a fresh
            // roster.
            GetComponent<UILabel>().text = Ss.ToString();
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
}
