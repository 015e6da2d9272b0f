using UnityEngine;
using lanbevio;
using System.Collections;

/// <summary>
/// Gold reward popup. After 0.5 s it adds the whole amount at once, then counts the label down by
/// one per physics step.
/// </summary>
public class Object_UIGold : MonoBehaviour {

    public UILabel UL;
    private int gold;
    private bool gets;
    private bool goldgo;
    public AudioSource AS;
    private float time = 0.5f;

    IEnumerator Startthread()
    {
        while (gets)
        {
            if (time > 0)
            {
                time -= Time.fixedDeltaTime;
            }
            else
            {
                if (!goldgo)
                {
                    transform.localPosition = new Vector3(0, 0, 0);
                    // The full amount is added once. The countdown that follows only changes the
                    // display.
                    GameManager.GM.addGold(gold);
                    goldgo = true;
                }
                gold--;
                UL.text = gold+"";
            }
   
            if (gold <= 0)
            {
                AS.Stop();
                gets = false;

            }
            yield return new WaitForFixedUpdate();
        }
    }

    void des()
    {
        UL.text = GameManager.GM.getGold()+"";
        Destroy(gameObject);
    }

    public void Setting(int g)
    {
        gold = g;
        UL.text = gold + "";
        Invoke("StartGOLD", 0.5f);
    }
    void StartGOLD()
    {
        gets = true;
        // The popup lives gold/20 + 1 seconds, at most 6. For example, 40 gold gives 3 s and 200
        // gold gives 6 s. des() then shows the real total.
        float ff = gold / 20f + 1;
        if (ff > 6)
        {
            ff = 6;
        }
        Invoke("des", ff);
        AS.loop = true;
        AS.Play();
        StartCoroutine("Startthread");
    }
    
}
