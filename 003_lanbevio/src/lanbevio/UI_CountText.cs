using UnityEngine;
using System.Collections;

using lanbevio;
namespace lanbevio{

public class UI_CountText : MonoBehaviour {
    private UILabel UL;
    private int count = 0;

    private bool countstart = false;
    // Use this for initialization
    void Start()
    {
        UL = GetComponent<UILabel>();
        UL.text = " ";
    }


    public void setCount(int seconds)
    {
        // A new count is ignored while one is above zero. dontCount resets it to zero so the next
        // call is accepted.
        if (count <= 0)
        {
            StopCoroutine("CountThread");
            count = seconds;
            countstart = true;
            StartCoroutine("CountThread");
        }
    }
    public void dontCount()
    {
        count = 0;
    }


    void pcount()
    {
        // The first tick runs at once. For example, setCount(3) shows 2, then 1, then blank.
        count--;
        SoundManager.SM.CountSoundSound();
        UL.text = count.ToString();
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
            // Realtime waits keep counting even when Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(1);
        }
    }

    //서버 시간 기준으로 하기!
    public void setCountTimestamp(int endTime)
    {
        // endTime is a server time in seconds. For example, 10.7 s remaining truncates to 10. Only
        // results from 2 to 99 start a count; any other leaves the count as it is.
        int secondsLeft = (int)(endTime-PhotonNetwork.time);
        if (secondsLeft < 100 && secondsLeft > 1)
        {
            StopCoroutine("CountThread");
            count = secondsLeft;
            countstart = true;
            StartCoroutine("CountThread");
        }
    }
	
}
}
