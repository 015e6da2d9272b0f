/*
 * Toggles a chat panel and its button together on each click, swapping the UITexture to match the
 * new state.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChatClose : MonoBehaviour
{
    public GameObject Chat;
    public GameObject ChatButton;
    public Texture UT1;
    public Texture UT2;
    public UITexture UT;

    public void OnClicked()
    {
        // Only Chat's state picks the branch, so ChatButton follows it, and UT2 marks closed while
        // UT1 marks open.
        if( Chat.GetActive())
        {
            Chat.SetActive(false);
            ChatButton.SetActive(false);
            UT.mainTexture = UT2;
        }
        else
        {
            Chat.SetActive(true);
            ChatButton.SetActive(true);
            UT.mainTexture = UT1;
        }
    }
}
