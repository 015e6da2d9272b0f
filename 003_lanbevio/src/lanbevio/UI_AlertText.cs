using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace lanbevio{
/// <summary>
/// Shows queued messages one at a time on a UILabel: fade in, hold, then fade out.
/// </summary>
public class UI_AlertText : MonoBehaviour {
    private UILabel UL;
    private bool alertstart = false;
    private bool dont = false;
    private bool view = false;
    public bool AlretSound = false;
    public bool InfoSound = false;

    private bool ss = false;
    private System.Collections.ArrayList Q = new System.Collections.ArrayList();
    private float alerttime = 2;
    private float boost = 1;
    void OnEnable()
    {
        
    }
    void OnDisable()
    {
        
    }
	// Use this for initialization
	void Start () {
        UL = GetComponent<UILabel>();
        UL.text = " ";
	}




    public void addText(string s, float t)
    {
        // Entries are object[]{text, seconds, fade-in only}. AlertThread casts by this order, so t
        // must stay a float.
        Q.Add(new object[] { s, t, false });
        
            ss = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        
    }

    public void addTextDonstart(string s, float t)
    {
        // Enqueues only while at most one message is waiting; otherwise the message is dropped.
        if (Q.Count <= 1)
        {
            Q.Add(new object[] { s, t, false });
            ss = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        }
    }


    public void addDontVisibleText(string s, float t)
    {
        Q.Add(new object[] { s, t, true });
        
            ss = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        
    }
    public void DisAlret()
    {
        Q.Clear();
        alertstart = false;
        UL.alpha = 0;
        ss = false;
        StopCoroutine("AlertThread");
    }
    IEnumerator AlertThread()
    {
        
        while (ss)
        {
            if (!alertstart) {
                
                if (Q.Count > 0)
                {
                    // Speeds up when messages pile up. With 5 queued the boost is 1.5, and with 10
                    // or more it is capped at 2.
                    boost = 1 + (Q.Count*0.1f);
                    if (boost > 2) boost = 2;
                    object[] o = (object[])Q[0];
                    alerttime = (float)o[1];
                    UL.text = (string)o[0];
                    dont = (bool)o[2];
                    Q.RemoveAt(0);
                    alertstart = true;
                    view = false;
                    UL.alpha = 0;
                }
            }
            else if (!view) {
                UL.alpha += Time.fixedDeltaTime * 2 * boost;
                if (UL.alpha >= 1 && !dont) {
                    view = true;
                } else if (UL.alpha >= 1 && dont) {
                    alertstart = false;
                    if(Q.Count <= 0) ss = false;
                }
            }
            else
            {
                alerttime -= Time.fixedDeltaTime * boost;
                // The label stays solid while alerttime is at least 1, and then alpha follows
                // alerttime down. For example, t=3 at boost 1 gives 2 s solid and 1 s fade.
                if (alerttime >= 1) { UL.alpha = 1; }
                else UL.alpha = alerttime;
                if (UL.alpha <= 0) {
                    alertstart = false;
                    if (Q.Count <= 0) ss = false;
                }
            }
            yield return new WaitForFixedUpdate();
        }
    }
}
}
