/*
 * Ticks each second, showing 9 down to 0 on a label, then at 0 activates the web view object and
 * cancels the repeat.
 */
using UnityEngine;
using UnityEngine.UI;
public class TopSceneManager : MonoBehaviour {
    public GameObject webview;
    public Text countDownText;


    private int countDown = 10;

    public void Start()
    {
        InvokeRepeating("Show", 1, 1);
    }

    private void Show()
    {
        countDown--;

        countDownText.text = "Show web view in " + countDown + "s";

        if (countDown == 0)
        {
            webview.SetActive(true);
            CancelInvoke();
        }
    }
}
