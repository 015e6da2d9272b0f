/*
 * Switches the lobby's UI panels on and off. Most Open methods deactivate the sibling panels they
 * conflict with, activate their own, and close the gift-exchange and share views held by the
 * global UI manager. Awake caches colliders and textures from the channel and option buttons and
 * wires a press event that shows the room lists on press and hides them on release. Leaving a room
 * shows a confirmation box only while a local player exists; otherwise the game manager's inMenu
 * runs at once.
 */
using UnityEngine;

using System.Collections.Generic;


namespace lanbevio{
public class UIManager:MonoBehaviour
{
    public UnityEngine.GameObject Option;
    public UnityEngine.GameObject Server;
    public UnityEngine.GameObject List;
    public UnityEngine.GameObject List2;
    public UnityEngine.GameObject Channel;
    public UnityEngine.GameObject ChannelB;
    public UnityEngine.GameObject ServerB;
    public UnityEngine.GameObject OptionB;
    public UnityEngine.GameObject NickOperationUI;
    public UnityEngine.GameObject NickChangeUI;
    public UnityEngine.GameObject ShopUI;
    public UILabel NickChangeUIText;
    public UnityEngine.GameObject LeftRoomMsgBox;
    public UnityEngine.GameObject TaggerPanel; //술래 팀
		[HideInInspector]
    public UnityEngine.GameObject ObjectPanel; //스킨 팀
        [HideInInspector]
    public UnityEngine.GameObject ShopPanel;
	
#region JoinPanel

    [HideInInspector]
    public UnityEngine.GameObject JoinPanel;
    public UIAnimationMask JoinChannelUIAnimationMask;
    private UITexture ST;
    private UITexture CT;
    private UITexture OT;
    private BoxCollider SB;
    private BoxCollider CB;
    private BoxCollider OB;

   public PressEvent pressEvent;

#region 초기 세팅 함수 
    void Awake()
	{
		// Only references that are still unset are filled, and each button object supplies both
		// its collider and its texture.
		if(CB==null)CB=ChannelB.GetComponent<BoxCollider>();
		if(OB==null)OB=OptionB.GetComponent<BoxCollider>();
		if(CT==null)CT=ChannelB.GetComponent<UITexture>();
		if(OT==null)OT=OptionB.GetComponent<UITexture>();
		
        // The subscription is made only when pressEvent is assigned; the lists then follow the
        // press state, true showing both and false hiding both.
        if(pressEvent)
            pressEvent.onPress += isPress =>
            {
                if(isPress)
                    ListOpen();
                else
                    ListClose();
            } ;
    }
#endregion
    public void BWait()
    {
        
	JoinChannelUIAnimationMask.Onclick();
	}
	private void BB()
	{
    }
#endregion
#region 창 조작 함수 
    /// <summary>
    /// Hides the option, server, nickname-operation, channel and shop panels; NickChangeUI, both
    /// lists and LeftRoomMsgBox keep their current state.
    /// </summary>
    public void allClose()
    {
        Option.SetActive(false);
        Server.SetActive(false);
        NickOperationUI.SetActive(false);
        Channel.SetActive(false);
        NickOperationUI.SetActive(false);
        ShopUI.SetActive(false);
        Channel.SetActive(false);
    }
    public void ChannelOpen()
    {
        // Returns without changes when the mask is unassigned or the shared static
        // UIAnimationMask.state flag is true, so the channel panel cannot open during that state.
        if (JoinChannelUIAnimationMask == null || UIAnimationMask.state) return;

            Option.SetActive(false);
            Server.SetActive(false);
            NickOperationUI.SetActive(false);
            ShopUI.SetActive(false);

			Channel.SetActive(true);
			// Each view lookup is tested before Close, so a view that is not found is skipped.
			Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
			if (gui)
			{
				gui.Close();
			}
			Game.UI.ShareUI shareui = Game.UI.UIMgr.singleton.FindView<Game.UI.ShareUI>("Share");
			if(shareui)
			{
				shareui.Close();
			}
    }
	
    public void ChannelClose()
    {
        Channel.SetActive(false);
    }
    public void OptionOpen()
    {
        // Unlike ChannelOpen, this opens without checking the animation mask or its state.
        Option.SetActive(true);
        Server.SetActive(false);
       Channel.SetActive(false);
        NickOperationUI.SetActive(false);
        ShopUI.SetActive(false);
        Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
        if (gui)
        {
            gui.Close();
        }
        Game.UI.ShareUI shareui = Game.UI.UIMgr.singleton.FindView<Game.UI.ShareUI>("Share");
        if(shareui)
        {
            shareui.Close();
        }
    }
    public void OptionClose()
    {
        Option.SetActive(false);
    }
#endregion
	
#region 방정보 함수 
    public void ListOpen()
    {
        List.SetActive(true);
        List2.SetActive(true);
    }
    public void ListClose()
    {
        List.SetActive(false);
        List2.SetActive(false);
    }

#region 닉네임 
    /// <summary>
    /// 원형 닉네임 창 
    /// </summary>
    public void NickChangeOpen()
    {
        // Shows the nickname operation panel with NickChangeUI hidden, then calls OpenColorChange,
        // which needs a NickLoad component on NickOperationUI.
        Option.SetActive(false);
        Server.SetActive(false);
        Channel.SetActive(false);
        NickChangeUI.SetActive(false);
        NickOperationUI.SetActive(true);
	    NickOperationUI.GetComponent<NickLoad>().OpenColorChange();
	    Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
        if (gui)
        {
            gui.Close();
        }
        Game.UI.ShareUI shareui = Game.UI.UIMgr.singleton.FindView<Game.UI.ShareUI>("Share");
        if(shareui)
        {
            shareui.Close();
        }
    }
    /// <summary>
    /// 원형 닉네임 창 
    /// </summary>
    public void NickChannelOpen()
    {
        // The reverse of NickChangeOpen: NickChangeUI is shown and the operation panel hidden,
        // with no NickLoad call.
        Option.SetActive(false);
        Server.SetActive(false);
        Channel.SetActive(false);
        NickOperationUI.SetActive(false);
        NickChangeUI.SetActive(true);
        Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
        if (gui)
        {
            gui.Close();
        }
        Game.UI.ShareUI shareui = Game.UI.UIMgr.singleton.FindView<Game.UI.ShareUI>("Share");
        if(shareui)
        {
            shareui.Close();
        }
    }
    public void NickChangeClose()
    {
        NickOperationUI.SetActive(false);
    }

    public void NickChangeUIOpen()
    {
        NickOperationUI.SetActive(false);
        NickChangeUI.SetActive(true);
        // Marks the name field's UIInput as selected; NickChangeUIText must carry a UIInput
        // component.
        NickChangeUIText.GetComponent<UIInput>().isSelected = true;
        Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
        if (gui)
        {
            gui.Close();
        }
        Game.UI.ShareUI shareui = Game.UI.UIMgr.singleton.FindView<Game.UI.ShareUI>("Share");
        if(shareui)
        {
            shareui.Close();
        }
    }
    public void NickChangeUIClose()
    {
        NickChangeUI.SetActive(false);
    } 
#endregion

#endregion
	
#region 상점
    public void ShopUIOpen()
    {
        Channel.SetActive(false);
        ShopUI.SetActive(true);
        Option.SetActive(false);
        Game.UI.GiftUI gui = Game.UI.UIMgr.singleton.FindView<Game.UI.GiftUI>("ExChangeGift");
        if (gui)
        {
            gui.Close();
        }
        // The share view is closed by name through UIMgr rather than found first; Server and
        // NickOperationUI are left as they are.
        Game.UI.UIMgr.singleton.Close("Share");
    }
    public void ShopUIClose()
    {
        ShopUI.SetActive(false);
    }
#endregion 

#region 방 나가기 
    public void LeftRoomMsgBoxOpen()
    {
        // With a local player, the other panels are hidden and the confirmation box shown; without
        // one, inMenu is called directly and the box is skipped.
        if (GameManager.GM.MyPlayer != null)
        {
            Option.SetActive(false);
            Server.SetActive(false);
            Channel.SetActive(false);
            NickOperationUI.SetActive(false);
            NickChangeUI.SetActive(false);
            LeftRoomMsgBox.SetActive(true);
        }
        else
        {
            GameManager.GM.inMenu();
        }
    }
    public void LeftRoomMsgBoxClose()
    {
        LeftRoomMsgBox.SetActive(false);
    }
    public void LeftRoomMsgBoxSure()
    {
        // The box itself is not hidden here; the move to the menu follows at once.
        GameManager.GM.inMenu();
    }
    #endregion

    //*************************공유창 ************************** //
    public void onShareOpen()
    {
        // allClose runs first so no lobby panel stays open under the share view.
        allClose();
        Game.UI.UIMgr.singleton.Open("Share", null);
    }

    public void onGiftExchangeOpen()
    {
        allClose();
        Game.UI.UIMgr.singleton.Open("ExChangeGift", null);
    }

    public void onJoySetOpen()
    {
        // Unlike the share and gift views, this opens over whatever panels are showing.
        Game.UI.UIMgr.singleton.Open("joysetUI", null);
    }
}
}
