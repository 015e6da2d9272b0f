/*
 * A pickup that lasts 25 seconds and applies its effect when the local red-team player touches it.
 * Item 0 heals one point, 1 sets a speed boost of 7, 2 attaches an arrow in front of the player, 3
 * arms a bomb and its button, and 4 shows a random hider's skin hint locally and sends it to the
 * others by RPC. The pickup is destroyed after collection, including when the effect throws or
 * Item matches none of these.
 */
using UnityEngine;
using Game;

namespace lanbevio
{
    // 道具類型
    // 0: 血量
    // 1: 加速
    // 2: 生物彈
    // 3: 炸彈
    // 4: 提示藏身者的特徵
    public class Item_Seeker : MonoBehaviour
    {
    	public int Item;
    	void Start ()
    	{
    		// Removes the pickup after 25 seconds if no one collects it.
    		Invoke ("time15", 25);
    	}

    	void time15 ()
    	{
    		Destroy (gameObject);
    	}


    	public void OnTriggerEnter (Collider coll)
    	{
            if (coll.CompareTag("Player"))
            {
                Exe(coll.transform);
            }
    	}

    	void Exe (Transform target)
    	{
            
            Player_Controller player = target.GetComponent<Player_Controller>();
            if (player != null)
            {
                // Only the client that owns this red player collects the pickup; the destroy below
                // is local to that client.
                if (player.pv.isMine && player.PCTeam == PunTeams.Team.red)
                {

                    try {
                        if (Item == 0)//血量
                        {
                            GameManager.GM.HM.healHP(1);
                            GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("heal"), 2f);
                            SoundManager.SM.PlayAudio(SoundManager.SM.Heal);
                        }
                        else if (Item == 1)//速度
                        {
                            player.addSpeed = 7f;
                            SoundManager.SM.PlayAudio(SoundManager.SM.Speed);
                        }
                        else if (Item == 2)//生物彈
                        {

                            // The arrow is parented to the player and placed 1 unit up and 3.5
                            // units forward in local space.
                            GameObject arrow = Instantiate(Resources.Load("Object/Arrow"), player.transform.forward, Quaternion.identity) as GameObject;
                            arrow.transform.parent = player.transform;
                            arrow.transform.localPosition = new Vector3(0f, 1f, 3.5f);
                            SoundManager.SM.PlayAudio(SoundManager.SM.Get);
                        }
                        else if (Item == 3)//炸彈
                        {
                            player.boom = true;
                            GameManager.GM.JC.jBoomb(true);
                            SoundManager.SM.PlayAudio(SoundManager.SM.Get);
                        }else if(Item == 4)//提示
                        {
                            // Reads SkinItemLang of a random hider as a language key; with no
                            // hiders, GetChild throws, the catch below absorbs it and the pickup
                            // is still removed.
                            int index = GameManager.GM.Hider.GetChild(Random.Range(0, GameManager.GM.Hider.childCount)).GetComponent<Player_Controller>().SkinItemLang;
                            GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("hint")+Singleton<LangManager>.singleton.getLang(index+"")+"]", 3.5f);
                            GameManager.GM.MyPlayerFlag.GetPhotonView().RPC("Infohint", PhotonTargets.Others, GameManager.GM.NickName, index);
                            SoundManager.SM.PlayAudio(SoundManager.SM.Get);
                        }

                    }
                    catch (System.Exception ex)
                    {
                        ex.GetBaseException();
                    }
                    Destroy(gameObject);
                }
            }
        }
    }
}
