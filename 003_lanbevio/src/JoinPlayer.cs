/*
 * A networked per-player object that announces a join, spawns or respawns the local player's
 * avatar with a team setup, and carries chat and hint RPCs between clients. Start reads the
 * nickname and level from the instantiation data and sends the join message once. Play and
 * PlayChangeItem choose a spawn position and skin id, then hand off to PlayerSetting, which
 * replaces any existing avatar, configures camera and team, and sets Gamein. The chat and info
 * RPCs filter what they show by the receiving client's GameManager.GM.Team.
 */
using System;
using System.Globalization;
using AvoEx;
using Game;
using UnityEngine;
using lanbevio;

public class JoinPlayer : MonoBehaviour
{
    public PhotonView pv;

    public string Nick;

    public string Level = " ";

    /// <summary>
    /// Item skin index carried between respawns; PlayerSetting receives it as 1000 plus this value.
    /// </summary>
    private int lastItem = 1;

    private void Awake()
    {
        Debug.Log("jointest ------");
    }

    private void Start()
    {
        // Reparents under the shared player list on every client, not only the owner.
        transform.parent = GameManager.GM.playerList;
        Nick = (string)pv.instantiationData[0];
        // Level is optional: with only a nickname in the data it keeps its default single space;
        // with 7 in slot 1 it becomes " (Lv.7)".
        if (pv.instantiationData.Length > 1)
        {
            Level = " (Lv." + (int)pv.instantiationData[1] + ")";
        }

        // The joinalret flag on GameManager lets the join chat message go out once, from the first
        // owned JoinPlayer to start.
        if (pv.isMine && !GameManager.GM.joinalret)
        {
            GameManager.GM.joinalret = true;
            pv.RPC("ChatJoin", PhotonTargets.All, Nick);
        }
    }

    private void PlayerSetting(string name, int type, int skin, Vector3 pos)
    {
        // Nothing happens until GameManager.GM.GameTimes exceeds 144, so calls before that neither
        // spawn an avatar nor set Gamein.
        if (GameManager.GM.GameTimes > 144f)
        {
            // Instantiation data order: name, skin id, a false flag, Secret, level, whether type
            // is 4, and the saved r:g:b colour formatted with the invariant culture so decimals
            // always use a dot, e.g. "1:0.5:1".
            object[] data =
            {
                name,
                skin,
                false,
                GameManager.GM.Secret,
                GameManager.GM.getLevel(),
                type == 4,
                EncryptPrefs.GetFloat("r", 1f).ToString(CultureInfo.InvariantCulture) + ":" +
                EncryptPrefs.GetFloat("g", 1f).ToString(CultureInfo.InvariantCulture) + ":" +
                EncryptPrefs.GetFloat("b", 1f).ToString(CultureInfo.InvariantCulture)
            };
            // The old avatar is destroyed over the network first, so a respawn replaces the avatar
            // held in MyPlayer rather than adding another.
            if (GameManager.GM.MyPlayer != null)
            {
                PhotonNetwork.Destroy(GameManager.GM.MyPlayer);
            }

            GameObject myPlayer = PhotonNetwork.Instantiate("Player/Player", pos, Quaternion.identity, 0, data);
            GameManager.GM.MyPlayer = myPlayer;
            Player_Controller pcs = myPlayer.GetComponent<Player_Controller>();
            // Type 1 sets the red team with a close view point; every other type sets blue with a
            // raised view point tilted down 45 degrees, disables the animator and points fcamera
            // at it.
            if (type == 1)
            {
                pcs.ViewPoint.localPosition = new Vector3(0f, 2.5f, 0.4f);
                pcs.ViewPoint.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
                GameManager.GM.Team = PunTeams.Team.red;
                GameManager.GM.LastTeam = PunTeams.Team.red;
                ViewManager.VM.Info2.addDontVisibleText(Singleton<LangManager>.singleton.getLang("punch"), 5f);
                ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("taggerinfo"), 20f);
                ViewManager.VM.Alert.addText("[FFA7A7]" + Singleton<LangManager>.singleton.getLang("taggerteam"),
                    5f);
            }
            else if (type == 2)
            {
                pcs.ViewPoint.localPosition = new Vector3(0f, 10f, -5f);
                pcs.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
                pcs.ani.enabled = false;
                GameManager.GM.Team = PunTeams.Team.blue;
                GameManager.GM.LastTeam = PunTeams.Team.blue;
                ViewManager.VM.Info2.addText(Singleton<LangManager>.singleton.getLang("hideinfo"), 20f);

                // The skin label key combines item index and map type: skin 1005 on MM.Type 2
                // gives 5 + 200, key "205".
                ViewManager.VM.Info.addText(
                    Singleton<LangManager>.singleton.getLang((skin - 1000 + GameManager.GM.MM.Type * 100).ToString()),
                    6f);

                ViewManager.VM.Alert.addText("[B2CCFF]" + Singleton<LangManager>.singleton.getLang("hideteam"),
                    5f);
                GameManager.GM.fcamera.Target = pcs.ViewPoint;
                GameManager.GM.JC._PlayerController = pcs;
            }
            else if (type == 3)
            {
                pcs.ViewPoint.localPosition = new Vector3(0f, 10f, -5f);
                pcs.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
                pcs.ani.enabled = false;
                GameManager.GM.Team = PunTeams.Team.blue;
                GameManager.GM.LastTeam = PunTeams.Team.blue;
                ViewManager.VM.Info.addText(
                    Singleton<LangManager>.singleton.getLang((skin - 1000 + GameManager.GM.MM.Type * 100).ToString()),
                    6f);

                GameManager.GM.fcamera.Target = pcs.ViewPoint;
                GameManager.GM.JC._PlayerController = pcs;
            }
            else
            {
                // Any type other than 1 to 3 lands here; PlayChangeItem passes 4.
                ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("rev"), 5f);
                pcs.ViewPoint.localPosition = new Vector3(0f, 10f, -5f);
                pcs.ViewPoint.localRotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
                pcs.ani.enabled = false;
                GameManager.GM.Team = PunTeams.Team.blue;
                GameManager.GM.LastTeam = PunTeams.Team.blue;
                ViewManager.VM.Info.addText(
                    Singleton<LangManager>.singleton.getLang((skin - 1000 + GameManager.GM.MM.Type * 100).ToString()),
                    6f);

                GameManager.GM.fcamera.Target = pcs.ViewPoint;
                GameManager.GM.JC._PlayerController = pcs;
            }

            GameManager.GM.Gamein = true;
        }
    }

    [PunRPC]
    public void Play(int i)
    {
        // Other clients ignore the call and only the owner of this view spawns; i values other
        // than 1 and 2 do nothing.
        if (pv.isMine)
        {
            if (i == 1)
            {
                // i = 1 spawns a red-team player at a random point with x between -30 and -23 and
                // z between -14 and -6, using the selected character as skin.
                PlayerSetting(GameManager.GM.NickName, 1, CharacterManager.CM.SelectChar,
                    new Vector3(UnityEngine.Random.Range(-23f, -30f), 1f, UnityEngine.Random.Range(-6f, -14f)));
            }
            else if (i == 2)
            {
                GameManager.GM.HiderChangerButton.SetActive(true);
                lastItem = CharacterManager.CM.getItemSkin();
                Vector3 pos;
                // Int Random.Range(0, 3) returns 0, 1 or 2, picking one of three hider spawn
                // arrays indexed by map type, then offsetting up to 2 units on x and z.
                int spawnSet = UnityEngine.Random.Range(0, 3);
                if (spawnSet == 0)
                {
                    pos = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3(
                        UnityEngine.Random.Range(-2f, 2f), 0f, UnityEngine.Random.Range(-2f, 2f));
                }
                else if (spawnSet == 1)
                {
                    pos = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3(
                        UnityEngine.Random.Range(-2f, 2f), 0f, UnityEngine.Random.Range(-2f, 2f));
                }
                else
                {
                    pos = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3(
                        UnityEngine.Random.Range(-2f, 2f), 0f, UnityEngine.Random.Range(-2f, 2f));
                }

                PlayerSetting(GameManager.GM.NickName, 2, 1000 + lastItem, pos);
            }
        }
    }

    public void PlayChangeItem(int i)
    {
        if (i == 2)
        {
            lastItem = CharacterManager.CM.getItemSkin(lastItem);
            Vector3 pos;
            int spawnSet = UnityEngine.Random.Range(0, 3);
            if (spawnSet == 0)
            {
                pos = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0f,
                    UnityEngine.Random.Range(-2f, 2f));
            }
            else if (spawnSet == 1)
            {
                pos = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0f,
                    UnityEngine.Random.Range(-2f, 2f));
            }
            else
            {
                pos = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3(UnityEngine.Random.Range(-2f, 2f), 0f,
                    UnityEngine.Random.Range(-2f, 2f));
            }

            PlayerSetting(GameManager.GM.NickName, 2, 1000 + lastItem, pos);
        }
        else
        {
            var itemPoints = GameManager.GM.MM.ItemPostion[GameManager.GM.MM.Type];
            lastItem = CharacterManager.CM.getItemSkin(lastItem);
            // Int Random.Range excludes the upper bound, so any index from 0 to Length - 1 of the
            // current map's item positions can be chosen.
            PlayerSetting(GameManager.GM.NickName, 4, 1000 + lastItem,
                itemPoints[UnityEngine.Random.Range(0, itemPoints.Length)]);
        }
    }

    [PunRPC]
    public void ChatAll(string message)
    {
        GameManager.GM.UTL.Add(message);
        // The message is always stored; the sound plays only when the chat list object is active.
        if (GameManager.GM.UTL.gameObject.GetActive())
        {
            lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Chat);
        }
    }

    [PunRPC]
    public void ChatJoin(string nick)
    {
        GameManager.GM.UTL.Add("[FAED7D]" + nick +
                               Singleton<LangManager>.singleton.getLang("joingame"));
        if (GameManager.GM.UTL.gameObject.GetActive())
        {
            lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Chat);
        }
    }

    [PunRPC]
    public void Chat(object[] data)
    {
        // data[1] carries the team as a byte: red messages reach only red players, and all others
        // reach only non-red players.
        PunTeams.Team team = (PunTeams.Team)(byte)data[1];
        if (team == PunTeams.Team.red)
        {
            if (GameManager.GM.Team == PunTeams.Team.red)
            {
                GameManager.GM.UTL.Add((string)data[0]);
                if (GameManager.GM.UTL.gameObject.GetActive())
                {
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Chat);
                }
            }
        }
        else if (GameManager.GM.Team != PunTeams.Team.red)
        {
            GameManager.GM.UTL.Add((string)data[0]);
            if (GameManager.GM.UTL.gameObject.GetActive())
            {
                lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Chat);
            }
        }
    }

    [PunRPC]
    public void InfoBlue(string message)
    {
        if (GameManager.GM.Team == PunTeams.Team.blue)
        {
            ViewManager.VM.Info.addText(message, 3.5f);
        }
    }

    [PunRPC]
    public void Infohint(object[] data)
    {
        // Only blue-team clients see the hint; data matches Item_Seeker's param, with [0] the
        // nickname and [1] the language id turned into a key.
        if (GameManager.GM.Team == PunTeams.Team.blue)
        {
            ViewManager.VM.Info.addText((string)data[0] + Singleton<LangManager>.singleton.getLang("found") +
                                        Singleton<LangManager>.singleton.getLang("hint") +
                                        Singleton<LangManager>.singleton.getLang(((int)data[1]).ToString()) +
                                        Singleton<LangManager>.singleton.getLang("hintget"), 3.5f);
        }
    }

    public void ChatSend(string s)
    {
        // Empty input sends nothing; PhotonTargets.All includes the sender, so its own message
        // comes back through Chat.
        if (s.Length > 0)
        {
            object[] param =
            {
                s,
                GameManager.GM.Team
            };
            pv.RPC("Chat", PhotonTargets.All, param);
        }
    }

    public void OnDisable()
    {
        Debug.Log("jointest OnDisable");
    }
}
