/*
 * A pickup that removes itself after 25 seconds or, sooner, when the locally owned red-team player
 * touches it, after applying one of five effects chosen by Item. Start schedules the timed
 * removal, OnTriggerEnter filters by tag, and Exe checks ownership and team before running the
 * effect.
 */
using System;
using UnityEngine;
using lanbevio;

public class Item_Seeker : MonoBehaviour
{
    public int Item;

    private void Start()
    {
        // Invoke finds the method by its string name, so renaming time15 without changing this
        // string silently stops the 25-second removal.
        Invoke("time15", 25f);
    }

    private void time15()
    {
        Destroy(gameObject);
    }

    public void OnTriggerEnter(Collider coll)
    {
        if (coll.CompareTag("Player"))
        {
            Exe(coll.transform);
        }
    }

    private void Exe(Transform target)
    {
        Player_Controller player = target.GetComponent<Player_Controller>();
        // Each client runs this check, so the effect applies only on the client that owns the
        // touching player, and only for the red team; otherwise the pickup stays.
        if (player != null && player.pv.isMine && player.PCTeam == PunTeams.Team.red)
        {
            try
            {
                if (Item == 0)
                {
                    GameManager.GM.HM.healHP(1);
                    ViewManager.VM.Info.addText(Game.Singleton<LangManager>.singleton.getLang("heal"), 2f);
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Heal);
                }
                else if (Item == 1)
                {
                    player.addSpeed = 7f;
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Speed);
                }
                else if (Item == 2)
                {
                    GameObject arrowObj = Instantiate(Resources.Load("Object/Arrow"), player.transform.forward,
                        Quaternion.identity) as GameObject;
                    arrowObj.transform.parent = player.transform;
                    arrowObj.transform.localPosition = new Vector3(0f, 1f, 3.5f);
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Get);
                }
                else if (Item == 3)
                {
                    player.boom = true;
                    GameManager.GM.JC.jBoomb(true);
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Get);
                }
                else if (Item == 4)
                {
                    // Int Random.Range excludes the upper bound, so with 4 hider children the
                    // index is 0 to 3; with no children GetChild throws and the catch ends this
                    // branch.
                    int itemLangId = GameManager.GM.Hider.GetChild(UnityEngine.Random.Range(0,
                        GameManager.GM.Hider.childCount)).GetComponent<Player_Controller>().SkinItemLang;

                    string msg = $"{Game.Singleton<LangManager>.singleton.getLang("hint")}" +
                                 $"{Game.Singleton<LangManager>.singleton.getLang(itemLangId.ToString())}]";

                    ViewManager.VM.Info.addText(msg, 3.5f);

                    // The order, nickname then language id, is what JoinPlayer.Infohint reads as
                    // data[0] and data[1].
                    object[] param =
                    {
                        GameManager.GM.NickName,
                        itemLangId
                    };
                    GameManager.GM.MyPlayerFlag.GetPhotonView().RPC("Infohint", PhotonTargets.Others, param);
                    lanbevio.SoundManager.SM.PlayAudio(lanbevio.SoundManager.SM.Get);
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
            }

            // Runs after the catch, so the pickup is destroyed even if an effect threw; Item
            // values outside 0 to 4 give no effect but still consume it.
            Destroy(gameObject);
        }
    }
}
