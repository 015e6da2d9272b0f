/*
 * Validates and submits nicknames. OnClicked sends CreatePlayer through ClientNetMgr, and
 * ClientNetMgr.CreatePlayerResult reports length or duplicate errors. OnChanged needs 300 gold and
 * sends ChangePlayerName, whose answer arrives at Player.PlayerNameChange. The Add coroutine
 * checks and registers a name with a web form, then stores it in EncryptPrefs. CreateCommand ends
 * as soon as the change flag is cleared, and resets both flags when it ends.
 */
using UnityEngine;
using System.Collections;

using System;
using AvoEx;
using Game.Commands;
using Game.Period;
using lanbevio;


public class NickButton : MonoBehaviour {

    public GameObject Nick;
    
	private string pendingNick;
    /// <summary>
    /// click blocks OnClicked while true; change marks that a paid rename is in progress. OnChanged
    /// sets both, and dis or CreateCommand.OnEnd clear them.
    /// </summary>
    private bool click;
    private bool change;
    private Game.UI.LoadHandel loadHand;
    private CreateCommand command;


    /// <summary>
    /// The checks run in order: "ab" fails on length ("nick3"), " abc" on the leading space
    /// ("nickn"), and "a[b" on the bracket ("nickx"). " a" reports length first, and "abc" is sent.
    /// </summary>
    public void OnClicked(string nick)
    {
        if (!click)
        {
            // Removes only the running platform's Environment.NewLine sequence; other line-break
            // characters stay and count toward the length.
            nick = nick.Replace(System.Environment.NewLine, string.Empty);
            if (nick.Length <= 2)
            {
                Game.GameMain.singleton.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nick3"), 2f);
            }
            else if (nick.StartsWith(" "))
            {
                Game.GameMain.singleton.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nickn"), 2f);

            }
            else if (nick.Contains("["))
            {
                Game.GameMain.singleton.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nickx"), 2f);

            }
            else
            {

                pendingNick = nick;
                Debug.Log("devtest --->onCliecked CreatePlayer");
                Game.ClientNetMgr.singleton.Send("CreatePlayer", nick);
                click = false;
            }
        }
    }
	
	public void OnChanged(string nick){
        // Checks gold before validating, so a short name with too little gold reports "needcoin".
        // Player.Me must not be null.
        if (Game.Player.Me.baseInfo.gold >= 300)
        {
            nick = nick.Replace(System.Environment.NewLine, string.Empty);
            if (nick.Length <= 2)
            {
                lanbevio.ViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nick3"), 2f);
            }
            else if (nick.StartsWith(" "))
            {
                lanbevio.ViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nickn"), 2f);

            }
            else if (nick.Contains("["))
            {
                lanbevio.ViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nickx"), 2f);

            }
            else
            {

                pendingNick = nick;
                change = true;
                // Hides the panel right after sending; the result is shown later by
                // Player.PlayerNameChange.
                Game.Player.Me.SendR("ChangePlayerName", pendingNick);              
                Nick.SetActive(false);
                click = true;
            }
            
        }
        else
        {
            lanbevio.ViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("needcoin"), 3f);
        }
        
	}

    /// <summary>
    /// Closes the panel and lets OnClicked run again.
    /// </summary>
    public void dis()
    {
        click = false;
        Nick.SetActive(false);
    }

	/// <summary>
	/// Posts type=check with the pending name. A response of exactly "exist" after trimming shows
	/// the duplicate alert. Otherwise the name is saved to EncryptPrefs, set on GameManager and the
	/// menu is shown; before that, a non-error response also posts type=add. A rename (change true)
	/// costs 300 gold in both saving paths.
	/// </summary>
	IEnumerator Add()
    {
        string url = "http://hide.example/hide.php";

        WWWForm sendForm = new WWWForm();
        sendForm.AddField("type", "check");
        sendForm.AddField("name", pendingNick);

        WWW www1 = new WWW(url, sendForm);
        yield return www1;

        if (!www1.isDone)
        {
            yield return null;
        }

        if (www1.error != null)
        {
            if (change)
            {
                GameManager.GM.addGold(-300);
            }
            ViewManager.VM.Alert.addText(pendingNick + Game.Singleton<LangManager>.singleton.getLang("nickcreate"), 3f );
            EncryptPrefs.SetString("Nick", pendingNick);
            EncryptPrefs.Save();
            ViewManager.VM.inMenu();
            GameManager.GM.NickName = pendingNick;
            Nick.SetActive(false);
            click = false;
        }
        else if (www1.text.Trim().ToString().Equals("exist"))
        {
            ViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("nickexist"), 3f);
            click = false;
        }
        else
        {
            if (change)
            {
                GameManager.GM.addGold(-300);
            }
            WWWForm sendForm2 = new WWWForm();
            sendForm2.AddField("type", "add");
            sendForm2.AddField("name", pendingNick);
            WWW www2 = new WWW(url, sendForm2);
            yield return www2;
            www2.Dispose();
            ViewManager.VM.Alert.addText(pendingNick + Game.Singleton<LangManager>.singleton.getLang("nickcreate"), 3f);
            EncryptPrefs.SetString("Nick", pendingNick);
            EncryptPrefs.Save();
            ViewManager.VM.inMenu();
            GameManager.GM.NickName = pendingNick;
            Nick.SetActive(false);
        }
       
		// Runs after every branch, so the loading view is hidden whatever the response.
		ViewManager.VM.Loading.SetActive(false);
        www1.Dispose();
	}

    public class CreateCommand : BaseCommand
    {
        NickButton owner;
        /// <summary>
        /// The timeout comes from the table value client_max_connec_timeout. Creating the command
        /// shows the loading view.
        /// </summary>
        public CreateCommand(NickButton button)
            : base(Game.Singleton<Game.TableBaseMgr>.singleton.values.client_max_connec_timeout)
        {
            owner = button;
            ViewManager.VM.Loading.SetActive(true);
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Finishes on the first update in which the owner's change flag is false.
        /// </summary>
        protected override void OnUpdate(Game.FrameTimer ft)
        {
            base.OnUpdate(ft);
            if (!owner.change)
            {
                ToFinish();
                ViewManager.VM.Loading.SetActive(false);
                return;
            }

        }

        /// <summary>
        /// Hides the loading view and clears both of the owner's flags, so the buttons work again.
        /// </summary>
        protected override void OnEnd()
        {
            base.OnEnd();
            ViewManager.VM.Loading.SetActive(false);
            if (owner != null)
            {
                owner.change = false;
                owner.click = false;
            }
        }
    }
}
