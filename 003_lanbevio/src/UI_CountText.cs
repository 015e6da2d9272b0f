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
    public void setCount(int seconds)
    {

        if (count <= 0)
        {
            StopCoroutine("CountThread");
            count = seconds;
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
    /// endTime is a PhotonNetwork.time in seconds. For example, now + 10.6 gives a count of
    /// 10. Only counts from 2 to 99 start the loop; any other leaves the count as it is.
    /// </summary>
    public void setCountTimestamp(int endTime)
    {
        int secondsLeft = (int)(endTime - PhotonNetwork.time);
        if (secondsLeft < 100 && secondsLeft>1)
        {
            StopCoroutine("CountThread");
            count = secondsLeft;
            countstart = true;
            StartCoroutine("CountThread");
        }
        
    }
}
