/*
 * Each time it is enabled, fills its NGUI label with a color-tagged roster of the players under
 * GameManager's Seeker and Hider transforms. Each team gets a localized header with its count,
 * followed by one name per line. If neither GameStart nor GameReady is set, it deactivates itself
 * instead.
 */
using UnityEngine;
using lanbevio;

using UnityEngine.UI;
using System.Linq;
using System.Globalization;


public class UI_List : MonoBehaviour
{

    void OnEnable()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        if (GameManager.GM.GameStart != null || GameManager.GM.GameReady != null)
        {

            // A team with no children gets no header, so with both teams empty the label is set to
            // an empty string.
            if (GameManager.GM.Seeker.childCount > 0)
            {
                sb.Append("[FFA7A7]-");
                sb.Append(Game.Singleton<LangManager>.singleton.getLang("taggerteam"));
                sb.Append("-");
                sb.Append("(");
                sb.Append(GameManager.GM.Seeker.childCount);
                sb.Append(")");
                sb.Append("[FFFFFF]");
                sb.Append("\n");
                for (int i = 0; i < GameManager.GM.Seeker.childCount; i++)
                {
                    Player_Controller PC = GameManager.GM.Seeker.GetChild(i).GetComponent<Player_Controller>();
                    // When present, element 6 of the instantiation data is an "r:g:b" string of
                    // floats parsed with the invariant culture, so "1:0:0" becomes the tag
                    // [FF0000]. A part that is not a number, or fewer than three parts, makes this
                    // throw.
                    if (PC.pv.instantiationData.Length >= 7)
                    {
                        string[] rgb = ((string)PC.pv.instantiationData[6]).Split(':');
                        sb.Append("[");
                        sb.Append(ColorUtility.ToHtmlStringRGB(new Color(float.Parse(rgb[0], CultureInfo.InvariantCulture), float.Parse(rgb[1], CultureInfo.InvariantCulture), float.Parse(rgb[2], CultureInfo.InvariantCulture))));
                        sb.Append("]");
                    }
                    else if (PC.pv.isMine && !PC.AI)
                    {
                        sb.Append("[B7F0B1]");
                    }
                    else
                    {
                        sb.Append("[FFFFFF]");
                    }
                    sb.Append(PC.PlayerName);
                    sb.Append("\n");
                }
                // Two blank lines separate the tagger block from the hider block.
                sb.Append("\n");
                sb.Append("\n");
            }
            if (GameManager.GM.Hider.childCount > 0)
            {
                sb.Append("[B2CCFF]-");
                sb.Append(Game.Singleton<LangManager>.singleton.getLang("hideteam"));
                sb.Append("-");
                sb.Append("(");
                sb.Append(GameManager.GM.Hider.childCount);
                sb.Append(")");
                sb.Append("[FFFFFF]");
                sb.Append("\n");
                for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
                {
                    // Uses the same per-player coloring as the tagger loop.
                    Player_Controller PC = GameManager.GM.Hider.GetChild(i).GetComponent<Player_Controller>();
                    if (PC.pv.instantiationData.Length >= 7)
                    {
                        string[] rgb = ((string)PC.pv.instantiationData[6]).Split(':');
                        sb.Append("[");
                        sb.Append(ColorUtility.ToHtmlStringRGB(new Color(float.Parse(rgb[0], CultureInfo.InvariantCulture), float.Parse(rgb[1], CultureInfo.InvariantCulture), float.Parse(rgb[2], CultureInfo.InvariantCulture))));
                        sb.Append("]");
                    }
                    else if (PC.pv.isMine && !PC.AI)
                    {
                        sb.Append("[B7F0B1]");
                    }
                    else
                    {
                        sb.Append("[FFFFFF]");
                    }
                    sb.Append(PC.PlayerName);
                    sb.Append("\n");
                }
            }

            // The text replaces the label's content wholesale and is rebuilt only on enable, not
            // while the roster is shown.
            GetComponent<UILabel>().text = sb.ToString();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
