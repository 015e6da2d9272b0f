/*
 * Drives the main menu screen and keeps the local player's gold, level, experience and skins in
 * step with the UI. Start registers this instance in the static MGM, fills the level bar and the
 * name and gold labels from Player.Me.baseInfo, and restarts the menu music. Most getters read
 * Player.Me and return a fixed default when no player exists, while setters write baseInfo
 * directly. Gold changes made through addGold go to the server first: a GoldSetter keeps the
 * target total, and its result callback stores it and refreshes the label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game;
using Game.Messages;
using lanbevio;
using Game.Platform;
using Game.UI;
using System;
using AvoEx;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

namespace Game
{
    using ViewManager = lanbevio.ViewManager;
    using SoundManager = lanbevio.SoundManager;
    using StaticManager = lanbevio.StaticManager;
    using UI_Level = lanbevio.UI_Level;

    public class MainUIGameManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Start and cleared in OnDestroy, so it is null before this component starts and
        /// after the scene unloads; callers such as NickLoad check it before use.
        /// </summary>
        public static MainUIGameManager MGM;

        public UI_Level UILevel;

        public string NickName = "Gamer";

        public UIMainPlayerName UIPlayerName;

        public bool Gamein = false;

        public Avatar avatar;
        public Avatar avatar2;
        public Avatar avatar3;

        private int aExp = 0;
        /// <summary>
        /// Counter consumed by LoadGoldView, which moves one unit per fixed step from here onto the
        /// displayed gold.
        /// </summary>
        private int aGold = 0;
        private bool end = false;

        public int c = 4;
        private float mt;

        public bool rev;

        public int Analytics;

        public bool timechk;
        public int warning = 0;

        public bool min2;
        public bool min1;

        public bool secretroom;
        public ScrollPage HelpViewScroll;

        public GameObject HelpViewCloseButton;

        public UILabel GoldText;
        public AudioSource AS;

        void Start()
        {
            // Opens the CrossScene UI before the player info is drawn.
            Singleton<UIMgr>.singleton.Open("CrossScene");
            Input.multiTouchEnabled = true;

            MGM = this;

            initPlayerInfoUI();

            // Stopping before Play makes the clip restart from its beginning even if the source
            // was already playing.
            AS.clip = SoundManager.SM.getMainUIBGM();
            if (AS.isPlaying)
            {
                AS.Stop();
            }
            AS.Play();
        }

        void OnDestroy()
        {
            MGM = null;
        }

        public void SpeedHack()
        {
            GameManager.GM.UTL.Add( "[D1B2FF]-Hack Detected!-" );
            PhotonNetwork.Disconnect();
            Application.Quit();
        }
        
        /// <summary>
        /// Writes gold locally only, with no server request, unlike addGold.
        /// </summary>
        public void setGold(int gold)
        {
            Player.Me.baseInfo.gold = gold;

            if (GoldText)
            {
                GoldText.text = gold.ToString( );
            }
        }

        /// <summary>
        /// Only positive amounts are doubled under boost: with 100 gold and boost on, add 15
        /// becomes 30 and 130 is requested. A loss is not doubled and the total is clamped at 0, so
        /// 10 gold with add -25 requests 0. A zero amount returns without a request, and local gold
        /// stays unchanged until the server result reaches OnGoldSet.
        /// </summary>
        public void addGold(int add)
        {
            if (add > 0)
            {
                if (getBoost())
                {
                    add = add * 2;
                }
            }
            
            if (add == 0)
            {
                return;
            }

            GoldSetter setter = new GoldSetter( );
            setter.manager = this;
            setter.gold = getGold() + add;

            if (setter.gold < 0)
            {
                setter.gold = 0;
            }

            // The request carries the absolute new total, not the delta, and the setter keeps that
            // same value for its callback.
            IAsyncCall call = Player.Me.SendR("SetGold", setter.gold);
            call.OnResult += setter.OnGoldSet;
        }

        public bool getBoost()
        {
            return Player.Me.baseInfo.boost;
        }

        public int getGold()
        {
            if (Player.Me != null)
            {
                return Player.Me.baseInfo.gold;
            }
            return 0;
        }

        public void LoadLevelExp()
        {
            if (UILevel)
            {
                // The bar fill is exp divided by the exp needed for the current level; the float
                // cast avoids integer division. For level 3 with 55 exp, 55 / 110 gives 0.5.
                UILevel.Setting( ((float)getExp() / nextExp( getLevel() )), (""+getLevel()) );
            }
        }

        public void MainPlayerNameShow()
        {
            UIPlayerName.SetName(getNick());

            // The gold label is refreshed only when baseInfo and the label both exist.
            if ( Player.Me.baseInfo != null && GoldText )
            {
                GoldText.text = Player.Me.baseInfo.gold.ToString();
            }
        }

        public void PlayerNameUIClose()
        {
            ViewManager.VM.UM.NickChangeClose();
        }

        /// <summary>
        /// Counts the shown value up from the current gold while aGold is positive, updating the
        /// label once per fixed update.
        /// </summary>
        IEnumerator LoadGoldView()
        {
            int cGold = getGold();
            while (aGold > 0)
            {
                aGold -= 1;
                cGold += 1;

                if (GoldText)
                {
                    GoldText.text = cGold.ToString();
                }

                yield return new WaitForFixedUpdate();
            }
        }

        /// <summary>
        /// 设置等级
        /// </summary>
        /// <param name="nlevel"></param>
        public void setLevel(int nlevel)
        {
           

            // The level is stored only when a player exists, but the bar is always redrawn.
            if (Player.Me != null)
            {
                Player.Me.baseInfo.level = nlevel;
            }

            LoadLevelExp();
        }

        

        public int getLevel()
        {
            if (Player.Me != null)
            {
                return Player.Me.baseInfo.level;
            }
            // Default level 1 keeps nextExp at a positive divisor for LoadLevelExp.
            return 1;
        }

        public string getNick()
        {
            if (Player.Me != null)
            {
                return Player.Me.baseInfo.name;
            }
            return string.Empty;
        }

        public void setExp(int e)
        {
            if (Player.Me != null)
            {
                Player.Me.baseInfo.exp = e;
            }
        }

        public void setSkin(int n)
        {
            if (Player.Me != null)
            {
                Player.Me.baseInfo.skin = n;
            }
        }

        public int getSkin()
        {
            if (Player.Me != null)
            {
                return Player.Me.baseInfo.skin;
            }
            return 0;
        }

        public int getExp()
        {
            if (Player.Me != null)
            {
                return Player.Me.baseInfo.exp;
            }
            return 0;
        }

        /// <summary>
        /// Exp needed is 20 per level plus 50, so level 1 needs 70 and level 5 needs 150; it is
        /// never below 50 for non-negative levels.
        /// </summary>
        private int nextExp(int lv)
        {
            return lv * 20 + 50;
        }


        public void setSkins(List<int> skins)
        {
            if ( Player.Me != null )
            {
                // Replaces the stored skin list with the caller's list, then has CharacterManager
                // refresh from it.
                Player.Me.data.fairskins = skins;
                CharacterManager.CM.UpdateSkin();
            }
        }

        
        public List<int> getSkins()
        {
            if (Player.Me != null && Player.Me.baseInfo != null )
            {
                return Player.Me.data.fairskins;
            }

            // Returns null when no player or baseInfo exists, so callers must handle a null list.
            return null;
        }

        public void setMaxSlot(int nMaxSlot)
        {
            if (Player.Me != null)
            {
                Player.Me.baseInfo.maxslot = nMaxSlot;
                CharacterManager.CM.UpdateMaxSlot();
            }
        }

        public int getMaxSlot()
        {
            if (Player.Me != null && Player.Me.baseInfo != null && Player.Me.baseInfo.maxslot > 0 )
            {
                return Player.Me.baseInfo.maxslot;
            }

            // Falls back to 2 slots when there is no player or the stored value is zero or
            // negative.
            return 2;
        }

        public void inExit()
        {
            // On iPhone the options panel is only closed and the app keeps running.
            if ( Application.platform == RuntimePlatform.IPhonePlayer )
            {
                ViewManager.VM.UM.OptionClose();
                return;
            }

            if ( ClientNetMgr.singleton != null )
            {
                // The connection is closed and the reconnect interval set to 0 before quitting.
                ClientNetMgr.singleton.Close();
                ClientNetMgr.singleton.SetReConnectInterval(0);
            }

            Application.Quit();
        }

        private bool exit = false;
        void exitex()
        {
            exit = false;
        }
        
        private bool exitn = false;
        private float tt;

        void exitnn()
        {
            exitn = false;
        }
        
        public void inGame()
        {
            // On first run the preference is missing and reads as "none", so the call marks the
            // guide as seen and shows the guide panel and the input-blocking panel instead of
            // loading. Later calls hide both panels and load the Main scene asynchronously.
            if ( PlayerPrefs.GetString(StaticManager.MainNewGuide, "none").Equals( "none" ) )
            {
                PlayerPrefs.SetString(StaticManager.MainNewGuide, "true");
                PlayerPrefs.Save();
                ViewManager.VM.GuidePanelCanvas.SetActive(true);
                ViewManager.VM.IngnoreEventPanel.SetActive( true );
            }
            else
            {
                ViewManager.VM.GuidePanelCanvas.SetActive(false);
                ViewManager.VM.IngnoreEventPanel.SetActive(false);
                SceneManager.LoadSceneAsync("Main");
            }


        }

        void initPlayerInfoUI()
        {
            LoadLevelExp();
            MainPlayerNameShow();
        }

        public void OpUIMainPlayerNameClicked()
        {
            MyLog.Log("OpNameBtnTextureClicked");
        }

        public void OnChangeAccountClick()
        {
            // Clears the SDK's fast login and disconnects from Photon before ReLogin starts a
            // fresh login.
            Singleton<PlatformMgr>.singleton.curSDK.ClearFastLogin();
            PhotonNetwork.Disconnect();
            GameMain.singleton.ReLogin();
        }

        public void RefreshMoneyState(int nMoneyNum)
        {
            // Same local-only update as setGold.
            Player.Me.baseInfo.gold = nMoneyNum;
            if (GoldText)
            {
                GoldText.text = nMoneyNum.ToString();
            }
        }

        public void ChangePlayerName(string nick)
        {
            // The request has no result handler, so the local name is not changed here.
            Player.Me.SendR("ChangePlayerName", nick );
        }

        public int getCurSkin()
        {
            // baseInfo.skin is an index into fairskins, and the stored entry plus one is returned.
            // With fairskins [0, 3] and skin 1 the result is 4; an out-of-range index returns 1.
            if ( Player.Me != null && Player.Me.baseInfo != null && Player.Me.baseInfo.skin >= 0 && Player.Me.baseInfo.skin < Player.Me.data.fairskins.Count )
            {
                return Player.Me.data.fairskins[ Player.Me.baseInfo.skin ] + 1;
            }

            return 1;
        }

        sealed class GoldSetter  // 设置显示获得的金钱
        {
            internal int gold;
            internal MainUIGameManager manager;

            /// <summary>
            /// Runs when the server answers SetGold. It ignores ret_v and applies the total
            /// computed in addGold. The string form of StopCoroutine only stops a coroutine started
            /// by name, so stopping and starting by name keeps a single LoadGoldView running.
            /// </summary>
            internal void OnGoldSet(object ret_v)
            {
                Player.Me.baseInfo.gold = gold;
                manager.StopCoroutine("LoadGoldView");
                manager.StartCoroutine("LoadGoldView");
                
                if (manager.GoldText)
                {
                    manager.GoldText.text = Player.Me.baseInfo.gold.ToString();
                }
            }
        }
    }
}
