using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class GiftUI : View
    {
        public InputField input;
        public Text Res;
        public Image exchangeOK;
        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// Empty input shows a "code cannot be empty" message and sends nothing. Whitespace-only
        /// input is still sent, because IsNullOrEmpty does not catch it. The code goes out with the
        /// player's guid.
        /// </summary>
        public void SendGiftCode()
        {
            if (string.IsNullOrEmpty(input.text))
            {
                Res.text = "兑换码不能为空";
                return;
            }
            else
            {
                // The answer is the gift's gold (0 refused): the client adds it to the gold it
                // keeps and shows the OK stamp.
                Player.Me.SendToWarZone("ConversionGift", Player.Me.guid, input.text).OnResult += gold =>
                {
                    if ((int)gold > 0)
                    {
                        MainUIGameManager.MGM.setGold(MainUIGameManager.MGM.getGold() + (int)gold);
                        exchangeOK.gameObject.SetActive(true);
                    }
                };
            }
            
        }
        // Update is called once per frame
        void Update()
        {

        }
        public void zaldelorClose()
        {
            
        }
    }

}
