/*
 * Shows queued messages one at a time on an NGUI label. Each entry fades in, then either holds at
 * full opacity and fades out over its final second, or, if it is fade-in-only, passes straight to
 * the next entry. The add methods push onto a shared queue and restart a single coroutine that
 * steps once per fixed update. Its phase lives in the alertstart and holding fields, so a restart
 * carries on from where the previous run left off.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class UI_AlertText : MonoBehaviour
{
    public bool AlretSound;
    public bool InfoSound;
    float alerttime = 2f;
    UILabel UL;
    bool alertstart;
    bool fadeInOnly;
    bool holding;


    /// <summary>
    /// Each entry is object[] { text, seconds as float, fade-in-only flag }, and AlertThread
    /// unboxes the fields in that order.
    /// </summary>
    ArrayList queue = new ArrayList();
    float boost = 1f;
    bool running;
	void Awake()
	{
        Debug.Log("devtest UI_AlertText");
	}

	void Start()
    {
        UL = GetComponent<UILabel>();
        UL.text = " ";
    }
    /// <summary>
    /// Queues text shown for about the given seconds, fading in first and fading out over its last
    /// second.
    /// </summary>
    public void addText(string text, float seconds)
    {
        queue.Add(new object[] { text, seconds, false });
        running = true;
        StopCoroutine("AlertThread");
        StartCoroutine("AlertThread");
    }
    /// <summary>
    /// Queues the text only while at most one entry is waiting; otherwise the text is dropped.
    /// </summary>
    public void addTextDonstart(string text, float seconds)
    {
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
            if (!alertstart)
            {
                if (queue.Count > 0)
                {

                    // The count is taken before the entry is removed, so three pending entries
                    // give a boost of 1.3, and ten or more reach the cap of 2.
                    boost = 1 + queue.Count * 0.1f; if (boost > 2) boost = 2;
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
            else if (!holding)
            {
                // At boost 1 with a fixedDeltaTime of 0.02, this adds 0.04 per step, so the label
                // reaches full opacity in about half a second.
                UL.alpha += Time.fixedDeltaTime * 2 * boost;
                if (UL.alpha >= 1 && !fadeInOnly)
                {
                    holding = true;
                }
                else if (UL.alpha >= 1 && fadeInOnly)
                {
                    // If this was the last entry, the label stays at full opacity; otherwise the
                    // next entry resets it to 0.
                    alertstart = false;
                    if (queue.Count <= 0)
                    {
                        running = false;
                    }
                }
            }
            else
            {
                // With seconds=3 and boost 1.5, the label holds for about 1.3s, then its alpha
                // follows alerttime from 1 down to 0.
                alerttime -= Time.fixedDeltaTime * boost;
                if (alerttime >= 1)
                {
                    UL.alpha = 1;
                }
                else
                {
                    UL.alpha = alerttime;
                }
                if (UL.alpha <= 0)
                {
                    alertstart = false;
                    if (queue.Count <= 0)
                    {
                        running = false;
                    }
                }
            }
            yield return new WaitForFixedUpdate();
        }
    }
}
