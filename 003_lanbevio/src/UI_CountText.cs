using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_CountText : MonoBehaviour
{
    UILabel UL;

    int count = 0;
    bool countstart;

    void Start()
    {
        UL = GetComponent<UILabel>();
        UL.text = " ";
    }
    /// <summary>
    /// Ignored while a countdown is still running (count above 0).
    /// </summary>
    public void setCount(int t)
    {

        if (count <= 0)
        {
            StopCoroutine("CountThread");
            count = t;
            countstart = true;
            StartCoroutine("CountThread");
        }
    }

    /// <summary>
    /// The running loop's next tick drops count below 0, ends the loop and blanks the label.
    /// </summary>
    public void dontCount()
    {

        count = 0;
    }
    private void pcount()
    {
        // Decrements before showing, so setCount(5) shows 4, 3, 2, 1 and then blanks at 0.
        count--;
        lanbevio.SoundManager.SM.CountSoundSound();
        UL.text = "" + count;
        if (count <= 0)
        {

            countstart = false;
            UL.text = " ";
        }
    }

    IEnumerator CountThread()
    {
        while (countstart)
        {
            pcount();
            // Realtime wait, so ticks stay one second apart even if the time scale changes.
            yield return new WaitForSecondsRealtime(1);
        }
    }

    /// <summary>
    /// t is a target PhotonNetwork.time in seconds. For example, t = now + 10.6 gives a count of
    /// 10. Only counts from 2 to 99 start the loop; any other leaves the count as it is.
    /// </summary>
    public void setCountTimestamp(int t)
    {
        int c = (int)(t - PhotonNetwork.time);
        if (c < 100 && c>1)
        {
            StopCoroutine("CountThread");
            count = c;
            countstart = true;
            StartCoroutine("CountThread");
        }
        
    }
}
