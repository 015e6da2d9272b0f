/*
 * Counting gold pickup label. Setting shows the amount, and 0.5 s later StartGOLD starts a looping
 * sound, the count-down coroutine and a timed destroy. After another 0.5 s the label moves to its
 * local origin and the whole amount is added to GameManager once. The shown number then drops by
 * one each fixed step until it reaches 0.
 */
using UnityEngine;
using lanbevio;
using System.Collections;

public class Object_UIGold : MonoBehaviour {

    public UILabel UL;
    private int gold;
    private bool counting;
    private bool moved;
    public AudioSource AS;
    private float time = 0.5f;

    IEnumerator Startthread()
    {
        while (counting)
        {
            if (time > 0)
            {
                // Counts down by fixedDeltaTime each fixed step, so the 0.5 s delay follows
                // physics steps.
                time -= Time.fixedDeltaTime;
            }
            else
            {
                if (!moved)
                {
                    transform.localPosition = new Vector3(0, 0, 0);
                    GameManager.GM.addGold(gold);
                    moved = true;
                }
                gold--;
                UL.text = gold+"";
            }
   
            if (gold <= 0)
            {
                AS.Stop();
                counting = false;

            }
            yield return new WaitForFixedUpdate();
        }
    }

    void des()
    {
        UL.text = GameManager.GM.getGold()+"";
        Destroy(gameObject);
    }

    public void Setting(int amount)
    {
        gold = amount;
        UL.text = gold + "";
        Invoke("StartGOLD", 0.5f);
    }
    void StartGOLD()
    {
        counting = true;
        // Lifetime is gold/20 + 1 seconds, capped at 6: 40 gold lasts 3 s, and 200 gold gives 11,
        // capped to 6. When des runs, the label shows the current total gold before destruction.
        float lifetime = gold / 20f + 1;
        if (lifetime > 6)
        {
            lifetime = 6;
        }
        Invoke("des", lifetime);
        AS.loop = true;
        AS.Play();
        StartCoroutine("Startthread");
    }
    
}
