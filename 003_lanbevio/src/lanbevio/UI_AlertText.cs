/*
 * Shows queued messages one at a time on a UILabel, fading each in and then out. Each add method
 * appends an entry to the queue and restarts the AlertThread coroutine, which steps once per
 * physics update through three states held in alertstart and holding: take the next entry, fade
 * in, then hold and fade out. A longer queue speeds up both fades, and DisAlret clears the queue
 * and hides the label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace lanbevio{
public class UI_AlertText : MonoBehaviour {
    private UILabel UL;
    private bool alertstart = false;
    private bool fadeInOnly = false;
    private bool holding = false;
    public bool AlretSound = false;
    public bool InfoSound = false;

    private bool running = false;
    private System.Collections.ArrayList queue = new System.Collections.ArrayList();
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




    public void addText(string text, float seconds)
    {
        // Entries are object[]{text, seconds, fade-in only}. AlertThread casts in order: seconds
        // must stay a float.
        queue.Add(new object[] { text, seconds, false });
        
            // The thread exits once the queue drains, so it is restarted here; alertstart and
            // holding persist, so a message already showing resumes where it was.
            running = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        
    }

    public void addTextDonstart(string text, float seconds)
    {
        // The entry is dropped when two or more messages are already waiting.
        if (queue.Count <= 1)
        {
            queue.Add(new object[] { text, seconds, false });
            running = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        }
    }


    public void addDontVisibleText(string text, float seconds)
    {
        // The true flag ends the entry once it has faded in, skipping the hold, so the text stays
        // at full alpha until the next entry resets it.
        queue.Add(new object[] { text, seconds, true });
        
            running = true;
            StopCoroutine("AlertThread");
            StartCoroutine("AlertThread");
        
    }
    public void DisAlret()
    {
        queue.Clear();
        alertstart = false;
        UL.alpha = 0;
        running = false;
        StopCoroutine("AlertThread");
    }
    IEnumerator AlertThread()
    {
        
        while (running)
        {
            if (!alertstart) {
                
                if (queue.Count > 0)
                {
                    // Boost grows by 0.1 per queued entry, counted before removal, and is capped
                    // at 2: three entries give 1.3, ten or more give 2.
                    boost = 1 + (queue.Count*0.1f);
                    if (boost > 2) boost = 2;
                    object[] entry = (object[])queue[0];
                    alerttime = (float)entry[1];
                    UL.text = (string)entry[0];
                    fadeInOnly = (bool)entry[2];
                    queue.RemoveAt(0);
                    alertstart = true;
                    holding = false;
                    UL.alpha = 0;
                }
            }
            else if (!holding) {
                // With a 0.02 s fixed step and boost 1, alpha rises by 0.04 per step, so a fade-in
                // takes 25 steps.
                UL.alpha += Time.fixedDeltaTime * 2 * boost;
                if (UL.alpha >= 1 && !fadeInOnly) {
                    holding = true;
                } else if (UL.alpha >= 1 && fadeInOnly) {
                    alertstart = false;
                    if(queue.Count <= 0) running = false;
                }
            }
            else
            {
                alerttime -= Time.fixedDeltaTime * boost;
                // Alpha stays at 1 while alerttime is above 1 and then follows it, so the last
                // second is the fade-out: a 2 s message holds about 1 s and fades for 1.
                if (alerttime >= 1) { UL.alpha = 1; }
                else UL.alpha = alerttime;
                if (UL.alpha <= 0) {
                    alertstart = false;
                    if (queue.Count <= 0) running = false;
                }
            }
            yield return new WaitForFixedUpdate();
        }
    }
}
}
