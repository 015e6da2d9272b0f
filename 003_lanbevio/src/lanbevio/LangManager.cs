/*
 * Picks and stores the game's language index and supplies text for it. Awake maps the device
 * language to an index only when no "LangType" preference exists yet. Each LangChange method sets
 * the static LangType and the preference, saves, calls GameMain.singleton.Clear and reloads the
 * "Logo" scene. getLang and getTag read text from TableMgr tables using the stored preference,
 * while getAINAME passes the static LangType. The private builders fill in-memory tables instead:
 * LangCreate allocates the five-slot Lang array and fills one slot with UI strings, LangItemCreate
 * adds numbered object names to a slot that must already exist, and AINameCreate rebuilds AIName
 * with one list of bot names. Indexes 0 to 4 have branches, and a type without a branch falls back
 * to the English data at index 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using Game;

namespace lanbevio {
    /// <summary>
    /// Two places hold the language index: the static LangType and the "LangType" preference. Only
    /// Awake's first-run branch and the LangChange methods write both together. On a launch where
    /// the preference already exists, Awake skips its branch, so LangType keeps its initializer 5
    /// while the preference keeps whatever was saved. getLang and getTag read the preference and
    /// getAINAME reads LangType, so after a restart they can be handed different indexes. Code that
    /// needs the current language has to pick one of these two sources deliberately.
    /// </summary>
    public class LangManager : Singleton<LangManager>{
        
        /// <summary>
        /// Per-language string dictionaries, indexed by language type. LangCreate replaces this
        /// whole array with five new empty slots on every call, so anything built earlier is
        /// dropped, and then allocates just one slot. UI keys from LangCreate and the numeric
        /// object keys from LangItemCreate end up in the same dictionary for that language. No UI
        /// key is all digits, so the two key sets never collide. Index 5, the value LangType starts
        /// with, lies outside this array's 0 to 4 range.
        /// </summary>
        public Dictionary<string, string>[] Lang;
        /// <summary>
        /// Bot name lists indexed like Lang. Only the slot for the type passed to AINameCreate is
        /// allocated; the other slots stay null.
        /// </summary>
        ArrayList[] AIName;
        int nMaxLanguage;
        
        /// <summary>
        /// Static, so one value is shared by every LangManager instance and outlives scene loads
        /// such as the "Logo" reload the LangChange methods start. It holds 5 at every launch until
        /// Awake's first-run branch or a LangChange method assigns it. Awake never copies a stored
        /// preference back into it.
        /// </summary>
        public static int LangType = 5;
        /// <summary>
        /// Runs when Unity loads the component. The mapping below happens only when the preference
        /// is missing, normally on the first launch. After that, any stored choice is left
        /// untouched, including 0, which only LangChangeUS writes. Because the static LangType is
        /// assigned only inside the branch, a later launch leaves it at 5.
        /// </summary>
        void Awake () {
            // -1 works as the "not stored" marker because every value this class writes is between
            // 0 and 5, so a real stored choice can never read back as -1.
            if(PlayerPrefs.GetInt("LangType", -1) == -1)
            {
                // Mapping example: a device reporting SystemLanguage.Korean gets 1, Japanese 2,
                // Thai 3, Indonesian 4. English and every language not listed, for example
                // SystemLanguage.French, end at 5. So this English test gives the same result as
                // the final else.
                if (Application.systemLanguage == SystemLanguage.English) // english
                {
                    LangType = 5;
                }
                else if (Application.systemLanguage == SystemLanguage.Korean) // korean
                {
                    LangType = 1;
                }
                else if (Application.systemLanguage == SystemLanguage.Japanese) // japan
                {
                    LangType = 2;
                }
                else if (Application.systemLanguage == SystemLanguage.Thai) // thai
                {
                    LangType = 3;
                }
                else if (Application.systemLanguage == SystemLanguage.Indonesian) // id
                {
                    LangType = 4;   
                }
                else
                {
                    // Catch-all for every system language without its own branch. It gives the
                    // same 5 as English, so those devices start on the same index as English ones.
                    LangType = 5;
                }
                // Records the chosen index in the game's log before it is written to the
                // preference, so the first-run choice can be checked in logs.
                MyLog.Log("devtest LangManager langType is {0} ", new object[]{LangType});
                // Written without PlayerPrefs.Save, unlike the LangChange methods. The value is
                // readable through PlayerPrefs.GetInt at once, and Unity also writes preferences
                // to storage on a normal application quit.
                PlayerPrefs.SetInt("LangType", LangType);
            }
        }
        
        /// <summary>
        /// Switches to index 0 and restarts from the Logo scene. All six LangChange methods use the
        /// same order: assign LangType, write the preference, Save, call GameMain.singleton.Clear,
        /// then load "Logo". Writing and saving before the scene load means anything in the
        /// reloaded scene that reads the preference or LangType already sees the new index.
        /// </summary>
        public void LangChangeUS()
        {
            // 0 is the one index no system language maps to in Awake, so only this method produces
            // it. The private builders treat 0 as their English branch.
            LangType = 0;
            PlayerPrefs.SetInt("LangType", 0);
            // Flushes the preference to storage now instead of waiting for quit, so the choice
            // survives if the process is killed during or after the reload.
            PlayerPrefs.Save();
            // Runs while the current scene is still loaded, before LoadScene replaces it.
            GameMain.singleton.Clear();
            // Loading by name needs a scene called "Logo" in the build settings. LoadScene without
            // a mode argument uses single mode, which unloads the scenes currently open.
            SceneManager.LoadScene("Logo");
        }

        /// <summary>
        /// Same sequence as LangChangeUS with index 1, the value Awake picks for
        /// SystemLanguage.Korean and the index of the Korean branches in LangCreate, LangItemCreate
        /// and AINameCreate.
        /// </summary>
        public void LangChangeKR()
        {
            LangType = 1;
            PlayerPrefs.SetInt("LangType", 1);
            PlayerPrefs.Save();
            GameMain.singleton.Clear();
            SceneManager.LoadScene("Logo");
        }

        /// <summary>
        /// Same sequence with index 2, the value Awake picks for SystemLanguage.Japanese.
        /// LangCreate has a Japanese branch for 2, but LangItemCreate and AINameCreate have none
        /// and send 2 to their index-0 English branch.
        /// </summary>
        public void LangChangeJP()
        {
            LangType = 2;
            PlayerPrefs.SetInt("LangType", 2);
            PlayerPrefs.Save();
            GameMain.singleton.Clear();
            SceneManager.LoadScene("Logo"); 
        }
        /// <summary>
        /// Same sequence with index 3, matching SystemLanguage.Thai in Awake. As with 2, LangCreate
        /// has a Thai branch, while LangItemCreate and AINameCreate fall back to their index-0
        /// branch for 3.
        /// </summary>
        public void LangChangeTH()
        {
            LangType = 3;
            PlayerPrefs.SetInt("LangType", 3);
            PlayerPrefs.Save();
            GameMain.singleton.Clear();
            SceneManager.LoadScene("Logo"); 
        }

        /// <summary>
        /// Same sequence with index 4, the value Awake picks for SystemLanguage.Indonesian and the
        /// Indonesian branch of LangCreate.
        /// </summary>
        public void LangChangeID()
        {
            LangType = 4;
            PlayerPrefs.SetInt("LangType", 4);
            PlayerPrefs.Save();
            GameMain.singleton.Clear();
            SceneManager.LoadScene("Logo");
        }
        /// <summary>
        /// Stores 5, the same value as LangType's initializer and as Awake's English and fallback
        /// result. LangCreate, LangItemCreate and AINameCreate have no branch for 5 and recurse
        /// with 0.
        /// </summary>
        public void LangChangeCN()
        {
            LangType = 5;
            // Passes LangType instead of a literal; it was set to 5 on the line above, so the
            // stored value is 5, like the literal in the sibling methods.
            PlayerPrefs.SetInt("LangType", LangType);
            PlayerPrefs.Save();
            GameMain.singleton.Clear();
            SceneManager.LoadScene("Logo");
        }
        
        /// <summary>
        /// Looks up key in TableMgr's language table and, on a miss, in the item language table.
        /// The language index comes from the stored preference, not from the static LangType, so it
        /// follows the last saved choice even on a launch where LangType still holds 5.
        /// </summary>
        public string getLang(string key)
        {
           // Defaults to 0 when no preference exists. Example: after LangChangeKR the preference
           // is 1, so both lookups below receive 1.
           int langtype = PlayerPrefs.GetInt("LangType", 0);
           string data = TableMgr.singleton._LangData_Table.getLang(key, langtype);
           // Only null or "" triggers the second lookup. Any other result, including a single
           // space, is returned from the first table without consulting the item table.
           if(string.IsNullOrEmpty(data))
           {
               // The second table's result is returned as is, with no further check, so a miss in
               // both tables passes on whatever this call returns.
               data = TableMgr.singleton._LangItemData_Table.getLang(key, langtype);
           }
           return data;
        }
        
        /// <summary>
        /// Builds the in-memory UI string dictionary for one language type. It always allocates a
        /// fresh five-slot array first, discarding every slot built before, then fills only
        /// Lang[type] for types 0 to 4. Any other type recurses once with 0. Every entry goes in
        /// through Dictionary.Add, which throws ArgumentException on a repeated key, so each branch
        /// has to list each key once. Calling LangCreate again for the same type is fine, because
        /// the slot is new each time.
        /// </summary>
        private void LangCreate(int type)
        {    
            // Exactly five slots, indexes 0 to 4. Writing Lang[5] would throw
            // IndexOutOfRangeException, which is why every type without a branch is sent to the
            // else branch and rebuilt as 0.
            Lang = new Dictionary<string,string>[5];
            if(type == 0) // english
            {
                 #region Lang
                // English set, index 0. Key sets are written per branch and are not identical.
                // This branch is the only one that adds "beach", and the only one without
                // "campobject", which the other four branches add. A key needed in every language
                // has to be added to each branch separately.
                Lang[0] = new Dictionary<string, string>();
                // Keys are matched by Dictionary's default comparer, which is ordinal and
                // case-sensitive. So "Server" and "server" would be different keys, and keys such
                // as "opserve" and "opserver" are two separate entries with different text.
                Lang[0].Add("needcoin", "Insufficient coins!");
                // A \n inside these literals is a real line break in the stored value, so
                // "opserve", "timeout" style messages and others come back as two-line text.
                Lang[0].Add("opserve", "Game has already started\nJoin the next game");
                Lang[0].Add("start", "Game Start");
                Lang[0].Add("hidewin", "Hide Team Win");
                Lang[0].Add("seekwin", "Tagger Team Win");
                Lang[0].Add("timeover", "TimeOver\nHide Team Win");
                Lang[0].Add("gamewait", "Waiting for game to start");
                Lang[0].Add("taggerinfo", "Remember the space while others hide and find the hiders");
                Lang[0].Add("punch", "When you find the hidden object, touch it to punch");
                Lang[0].Add("hideinfo", "Hide to avoid the it");
                Lang[0].Add("taggerteam", "Tagger Team");
                Lang[0].Add("hideteam", "Hide Team");
                Lang[0].Add("opserver", "Spectating");
                // Leading and trailing spaces are part of the stored value and come back
                // unchanged. " found you" starts with a space, and "found" ends with one, so text
                // joined before or after them needs no extra separator.
                Lang[0].Add("findyou", " found you");
                // "found" and "found2" each hold one {0} composite format item. For example,
                // string.Format("{0} found ", "A") gives "A found ". Every branch keeps exactly
                // one {0} in both keys, so the same argument count works for all languages.
                Lang[0].Add("found", "{0} found ");
                Lang[0].Add("found2", "{0}");
                Lang[0].Add("hasfound", "has found");
                Lang[0].Add("dead", "All health have been consumed");
                // Place-name entries: "house" through "school", plus "village", "dungeon" and, in
                // this branch only, "beach". The keys are short codes such as "demol" and "cons",
                // so lookups must use these exact codes.
                Lang[0].Add("house", "House");
                Lang[0].Add("office", "Office");
                Lang[0].Add("camp", "Camp");
                Lang[0].Add("demol", "Demolition");
                Lang[0].Add("cons", "Construction Site");
                Lang[0].Add("street", "Street");
                Lang[0].Add("castle", "Castle");
                Lang[0].Add("sewer", "Sewer");
                Lang[0].Add("school", "School");
                Lang[0].Add("object", "object");
                Lang[0].Add("join", "Join Game");
                Lang[0].Add("seekskin", "TaggerSkin Pick");
                Lang[0].Add("officeobject", "Office Object");
                Lang[0].Add("officeobject2", "1.Office Object");
                Lang[0].Add("houseobject", "House Object");
                Lang[0].Add("objectpick", "Object Pick");
                Lang[0].Add("objectchange", "Object switch");
                // Ends in a colon and a space, so text appended directly after it appears
                // separated from the label.
                Lang[0].Add("limitobject", "Remnant : ");
                Lang[0].Add("adview", "Watch advertisement\nearn coins");
                Lang[0].Add("2min", "2 minutes left");
                Lang[0].Add("1min", "45 seconds left");
                Lang[0].Add("1mininfo", "From now on, tagger's health does not get consumed");
                Lang[0].Add("nickname", "Nickname");
                Lang[0].Add("ok", "Ok");
                // The key is spelled "cancle" in every branch; a lookup for any other spelling is
                // a different key.
                Lang[0].Add("cancle", "Cancle");
                Lang[0].Add("nickcreate", " Welcome!");
                Lang[0].Add("nickexist", "nickname already exists");
                Lang[0].Add("serverconnect", "Server Connecting");
                Lang[0].Add("serverconnectx", "lost connection with the server");
                // "Server" plus "Server0" to "Server10" give eleven numbered labels. A key built
                // as "Server" + index exists for indexes 0 to 10 in all five branches, and index
                // 11 or higher has no entry.
                Lang[0].Add("Server", "Server");
                Lang[0].Add("Server0", "Best");
                Lang[0].Add("Server1", "East United States");
                Lang[0].Add("Server2", "Europe");
                Lang[0].Add("Server3", "Japan");
                Lang[0].Add("Server4", "South Asia");
                Lang[0].Add("Server5", "Pirate Server");
                Lang[0].Add("Server6", "Canada");
                Lang[0].Add("Server7", "South America");
                Lang[0].Add("Server8", "West United States");
                Lang[0].Add("Server9", "Korea");
                Lang[0].Add("Server10", "India");
                Lang[0].Add("restart", "Game Restart");
                Lang[0].Add("joingame", " joined the game");
                // The three "ui_" keys are separate from similarly worded keys such as "Server",
                // so "ui_server" and "Server" each need their own entry in every language.
                Lang[0].Add("ui_secret", "SecretMode");
                Lang[0].Add("ui_option", "Option");
                Lang[0].Add("ui_server", "Server");
                Lang[0].Add("ui_secretinfo", "If you check it, you do not show your nickname and team mark to your team when in the hiding team\nbut you do not see your entire team's mark (abusing, friend play prevention)");
                Lang[0].Add("heal", "Health has been recovered");
                Lang[0].Add("nick3", "Make the nickname at least 3 letters");
                Lang[0].Add("room3", "Please Enter Channel Name!");
                Lang[0].Add("nickn", "Spaces cannot be used");
                Lang[0].Add("nickx", "Characters which are not allowed are included");
                // "hint" and "hintget" form a pair around a value. Joined as "hint" + value +
                // "hintget", this gives "Hint : [value] ". In other branches "hintget" also
                // carries words after the closing bracket, so the pair must be used together.
                Lang[0].Add("hint", "Hint : [");
                Lang[0].Add("hintget", "] ");
                Lang[0].Add("userlist", "User List");
                Lang[0].Add("gamelist", "Game Player");
                // A bracketed six-digit hex prefix such as "[FF3636]" is stored as part of the
                // value and comes back from a lookup unchanged. "exit", "mexit" and "mexitn" all
                // start with the same prefix in every branch.
                Lang[0].Add("exit", "[FF3636]Game Exit?");
                Lang[0].Add("mexit", "[FF3636]Due to exiting while in game -50 gold!");
                Lang[0].Add("mexitn", "[FF3636]If you exit while in game -50 gold\nDo you want to exit to the menu?");
                Lang[0].Add("shop", "Shop");
                Lang[0].Add("nickchange", "Name Change");
                // Four joystick labels, "joy1" to "joy4", present in every branch. A key built as
                // "joy" + n works for n from 1 to 4.
                Lang[0].Add("joymode", "Joystick Mode");
                Lang[0].Add("joy1", "Single Joystick");
                Lang[0].Add("joy2", "Dual Joystick");
                Lang[0].Add("joy3", "DualTouch Joystick");
                Lang[0].Add("joy4", "ButtonTouch Joystick");
                Lang[0].Add("revive", "Object revival");
                Lang[0].Add("reconnect", "Reconnect");
                Lang[0].Add("rev", "You have revived");
                // "t2" to "t11" are the same key shapes getTag builds, although getTag reads them
                // from a TableMgr table rather than from this dictionary. No branch adds "t0" or
                // "t1". The bracketed hex prefixes are identical in all five branches; only the
                // word after them changes.
                Lang[0].Add("t2", "[B2EBF4]Double");
                Lang[0].Add("t3", "[6799FF]Triple");
                Lang[0].Add("t4", "[86E57F]Quadra");
                Lang[0].Add("t5", "[F29661]Penta");
                Lang[0].Add("t6", "[FFA7A7]Hexa");
                Lang[0].Add("t7", "[CC3D3D]Hepta");
                Lang[0].Add("t8", "[993800]Octa");
                Lang[0].Add("t9", "[FFB2D9]Nona");
                Lang[0].Add("t10", "[D1B2FF]Deca");
                Lang[0].Add("t11", "[8041D9]Crazy");
                // "tag" begins with a space, so it can be appended directly to another value.
                Lang[0].Add("tag", " Tag");
                Lang[0].Add("room", "Channel");
                Lang[0].Add("public", "Public Random");
                Lang[0].Add("roomin", "Join");
                // This entry begins with the "[b]" prefix in every branch; like the hex prefixes,
                // it is stored text returned verbatim.
                Lang[0].Add("roominfo", "[b]Connecting to channel with the entered name\nIf there are no relevant channels\na channel with the entered name will be created");
                Lang[0].Add("roomsec", "Secret Channel");
                Lang[0].Add("roomvis", "If checked, random access is not possible");
                Lang[0].Add("connecting", "Connecting");
                Lang[0].Add("notroomjoin", "Channel is full!\nConnect to public random room");
                Lang[0].Add("chatenter", "Enter Chat");
                Lang[0].Add("channelinput", "Enter channel number");
                Lang[0].Add("outmap", "Out of map");
                Lang[0].Add("farrange", "Distance is far");
                Lang[0].Add("village", "Village");
                Lang[0].Add("serverfull", "The server is full. Connect in single mode\nPlease reconnect after a while");
                Lang[0].Add("single", "Single Mode");
                // "rank1" and "rank2" form a pair. Here the words sit in "rank1" ("[86E57F]Tagged
                // ") and "rank2" is " !". In the other four branches "rank1" holds only the hex
                // prefix and the words are in "rank2", so both keys must always be used together.
                Lang[0].Add("rank1", "[86E57F]Tagged ");
                Lang[0].Add("rank2", " !");
                Lang[0].Add("dungeon", "Dungeon");
                // Contains a \n line break, so this value comes back as two lines.
                Lang[0].Add("unlock", "Unlock\nAll Object");
                Lang[0].Add("unlock2", "[D1B2FF]All Object are unlocked");
                Lang[0].Add("slot15", "[D1B2FF]Skin slots have been expanded to 15");
                Lang[0].Add("slot", "Expanded to 15 skin slots");
                Lang[0].Add("charsel", "Tagger skins are required to enter the game");
                Lang[0].Add("boost", "[D1B2FF]Coin 2x acquisition activated");
                Lang[0].Add("lasttag", "[D1B2FF]Last Tag!");
                Lang[0].Add("secview", "Object found was canceled in Secretmode");
                Lang[0].Add("nonrev", "If it is less than 2 minutes, it will not be resurrected");
                Lang[0].Add("nickcolor", "Change name color");
                Lang[0].Add("sjoin", "Channel Change");
                Lang[0].Add("rooting", "Rooted devices connect to pirate servers. To connect to a normal server, turn off the routing and connect");

                // Writes through type rather than a literal 0. Inside this branch type is 0, so
                // the key lands in Lang[0] with the others. It is the only "beach" entry in
                // LangCreate.
                Lang[type].Add("beach", "Beach");

                #endregion
            }
            else if(type == 1) // korean
            {
                #region Lang
                // Korean set, index 1. It adds "campobject", which the English set lacks, and has
                // no "beach". Values follow the same key list as English, but spacing differs:
                // "nickcreate" here has no leading space, so code joining it to a name gets
                // whatever spacing this value carries.
                Lang[1] = new Dictionary<string, string>();
                Lang[1].Add("needcoin", "코인이 부족합니다");
                Lang[1].Add("opserve", "게임이 진행중입니다\n다음게임부터 참여합니다");
                Lang[1].Add("start", "숨바꼭질 시작");
                Lang[1].Add("hidewin", "숨는 팀 승리!");
                Lang[1].Add("seekwin", "술래 팀 승리!");
                Lang[1].Add("timeover", "TimeOver\n숨는 팀 승리!");
                Lang[1].Add("gamewait", "게임시작 대기중입니다");
                Lang[1].Add("taggerinfo", "다른사람이 숨는 동안 맵을 기억하고 숨은 사람을 찾으세요!");
                Lang[1].Add("punch", "숨어있는 사물을 찾으면\n터치로 펀치를 날려주세요!");
                Lang[1].Add("hideinfo", "술래들을 피해 숨으세요!");
                Lang[1].Add("taggerteam", "술래 팀");
                Lang[1].Add("hideteam", "숨는 팀");
                Lang[1].Add("opserver", "관전중입니다");
                Lang[1].Add("findyou", " 님께서 당신을 찾았습니다");
                // The two-part message is split differently from English: "found" and "found2"
                // each still hold one {0}, but the Korean wording is spread across both values.
                // Filling one name into each keeps the full sentence in either language.
                Lang[1].Add("found", "{0} 님께서 ");
                Lang[1].Add("found2", "{0} 님을 찾았습니다");
                Lang[1].Add("hasfound", "님을 찾았습니다");
                Lang[1].Add("dead", "체력이 모두 소모되었습니다");
                Lang[1].Add("house", "집");
                Lang[1].Add("office", "사무실");
                Lang[1].Add("camp", "캠프");
                Lang[1].Add("demol", "폐허");
                Lang[1].Add("cons", "공사장");
                Lang[1].Add("street", "번화가");
                Lang[1].Add("castle", "성");
                Lang[1].Add("sewer", "지하");
                Lang[1].Add("school", "학교");
                Lang[1].Add("object", "사물");
                Lang[1].Add("join", "게임참가");
                Lang[1].Add("seekskin", "술래스킨 뽑기");
                Lang[1].Add("officeobject", "사무실 사물");
                Lang[1].Add("officeobject2", "1.사무실 사물");
                Lang[1].Add("houseobject", "집 사물");
                Lang[1].Add("campobject", "캠프 사물");
                Lang[1].Add("objectpick", "사물뽑기");
                Lang[1].Add("objectchange", "사물바꾸기");
                Lang[1].Add("limitobject", "남은 사물 : ");
                Lang[1].Add("adview", "광고보고\n코인획득");
                Lang[1].Add("2min", "2분 남았습니다");
                Lang[1].Add("1min", "45초 남았습니다");
                Lang[1].Add("1mininfo", "지금부터 술래는 체력이 소모되지 않습니다");
                Lang[1].Add("nickname", "닉네임 설정");
                Lang[1].Add("ok", "확인");
                Lang[1].Add("cancle", "취소");
                Lang[1].Add("nickcreate", "님 환영합니다");
                Lang[1].Add("nickexist", "이미 존재하는 닉네임입니다");
                Lang[1].Add("serverconnect", "서버와 접속중입니다");
                Lang[1].Add("serverconnectx", "서버와 연결이 끊어졌습니다");
                Lang[1].Add("Server", "서버");
                Lang[1].Add("Server0", "최적의");
                Lang[1].Add("Server1", "미국동부");
                Lang[1].Add("Server2", "유럽");
                Lang[1].Add("Server3", "아시아");
                Lang[1].Add("Server4", "동남아시아");
                Lang[1].Add("Server5", "해적서버");
                Lang[1].Add("Server6", "캐나다");
                Lang[1].Add("Server7", "남미");
                Lang[1].Add("Server8", "미국서부");
                Lang[1].Add("Server9", "대한민국");
                Lang[1].Add("Server10", "인도");
                Lang[1].Add("restart", "게임을 재시작합니다");
                Lang[1].Add("joingame", "님께서 게임에 참여하셨습니다");
                Lang[1].Add("ui_secret", "시크릿모드");
                Lang[1].Add("ui_option", "옵션");
                Lang[1].Add("ui_server", "서버변경");
                Lang[1].Add("ui_secretinfo", "체크하면 숨는 팀일때 같은 팀에게 닉네임과 팀표시를 하지 않지만\n자신도 같은팀이 모두 표시되지 않습니다(어뷰징, 친플방지)");
                Lang[1].Add("heal", "체력이 회복되었습니다");
                Lang[1].Add("nick3", "닉네임을 3글자 이상으로 해주세요");
                Lang[1].Add("room3", "채널명을 입력해주세요");
                Lang[1].Add("nickn", "공백은 사용할 수 없습니다");
                Lang[1].Add("nickx", "사용할 수 없는 문자가 포함되어 있습니다");
                // As in English, "hint" ends with "[" and "hintget" starts with "]". Here
                // "hintget" also carries trailing words, so the bracket and the sentence both
                // depend on using the pair.
                Lang[1].Add("hint", "힌트 : [");
                Lang[1].Add("hintget", "] 알아냈습니다");
                Lang[1].Add("userlist", "유저리스트");
                Lang[1].Add("gamelist", "게임플레이어");
                Lang[1].Add("exit", "[FF3636]정말로 게임을 종료하시겠습니까?");
                Lang[1].Add("mexit", "[FF3636]게임 중 종료로 인해 -50골드!");
                Lang[1].Add("mexitn", "[FF3636]\n게임 중에 종료하면 -50골드!\n메뉴로 나가시겠습니까?\n");
                Lang[1].Add("shop", "상점");
                Lang[1].Add("nickchange", "닉네임변경");
                Lang[1].Add("joymode", "조이스틱 설정");
                Lang[1].Add("joy1", "싱글 조이스틱");
                Lang[1].Add("joy2", "듀얼 조이스틱");
                Lang[1].Add("joy3", "듀얼터치 조이스틱");
                Lang[1].Add("joy4", "버튼터치 조이스틱");
                Lang[1].Add("revive", "사물부활");
                Lang[1].Add("reconnect", "재연결");
                Lang[1].Add("rev", "부활했습니다");
                // Same ten keys and hex prefixes as the English "t" entries, with Korean words
                // after the prefix.
                Lang[1].Add("t2", "[B2EBF4]더블");
                Lang[1].Add("t3", "[6799FF]트리플");
                Lang[1].Add("t4", "[86E57F]쿼드라");
                Lang[1].Add("t5", "[F29661]펜타");
                Lang[1].Add("t6", "[FFA7A7]헥사");
                Lang[1].Add("t7", "[CC3D3D]헵타");
                Lang[1].Add("t8", "[993800]옥타");
                Lang[1].Add("t9", "[FFB2D9]노나");
                Lang[1].Add("t10", "[D1B2FF]데카");
                Lang[1].Add("t11", "[8041D9]전설");
                Lang[1].Add("tag", " 태그");
                Lang[1].Add("room", " 채널");
                Lang[1].Add("public", "공개랜덤");
                Lang[1].Add("roomin", "입장");
                Lang[1].Add("roominfo", "[b]입력한 이름으로 채널을 접속합니다\n해당 채널이 없으면 입력한 이름의 채널을 만듭니다");
                Lang[1].Add("roomsec", "비밀채널");
                Lang[1].Add("roomvis", "체크하면 랜덤접속자가 입장불가능합니다");
                Lang[1].Add("connecting", "접속합니다");
                Lang[1].Add("notroomjoin", "채널이 가득찼습니다\n다른[공개랜덤]채널로 입장합니다");
                Lang[1].Add("chatenter", "대화를 입력해 주세요");
                Lang[1].Add("channelinput", "채널번호를 입력해주세요");
                Lang[1].Add("outmap", "맵을 이탈했거나 다른사물과 겹쳐졌습니다");
                Lang[1].Add("farrange", "거리가 너무 멉니다");
                Lang[1].Add("village", "마을");

                Lang[1].Add("serverfull", "서버가 가득찼습니다. 싱글모드로 연결됩니다\\n잠시후 재접속 해주세요");

                Lang[1].Add("single", "싱글모드");
                // In this branch "rank1" is only the hex prefix, with no words, and the sentence
                // is entirely in "rank2". Joining them gives prefix + inserted text + message.
                Lang[1].Add("rank1", "[86E57F]");
                Lang[1].Add("rank2", "등으로 잡혔어요!");
                Lang[1].Add("dungeon", "던전");
                Lang[1].Add("unlock", "모든사물\n잠금해제");
                Lang[1].Add("unlock2", "[D1B2FF]모든사물의 잠금이 해제되었습니다");
                Lang[1].Add("slot15", "[D1B2FF]술래 스킨슬롯이 15개로 확장되었습니다");
                Lang[1].Add("slot", "술래슬롯\n15개확장");
                Lang[1].Add("charsel", "술래 스킨을 선택해야 게임입장이 가능합니다");
                Lang[1].Add("boost", "[D1B2FF]코인 2배획득 부스터!");
                Lang[1].Add("lasttag", "[D1B2FF]라스트 태그!");
                Lang[1].Add("secview", "보려는 사물이 시크릿모드여서 취소되었습니다");
                Lang[1].Add("nonrev", "2분 미만일때는 부활이 되지 않습니다");
                Lang[1].Add("nickcolor", "닉네임 색바꾸기");
                Lang[1].Add("sjoin", "빠른채널변경");
                Lang[1].Add("rooting", "루팅된 기기는 해적서버로 연결됩니다. 일반서버로 접속하시려면 루팅을 해제하시고 접속해주세요");
                #endregion
            }
            else if(type == 2) // japan
            {
                 #region Lang
                Lang[2] = new Dictionary<string, string>();
                // Japanese set, index 2. It contains "campobject" and no "beach", like the Korean
                // set. LangItemCreate and AINameCreate have no Japanese branch, so a full build
                // for 2 relies on their index-0 fallback.
                Lang[2].Add("needcoin", "コインが不足してます。");
                Lang[2].Add("opserve", "ゲームが進行中です。\n次のゲームに参加します。");
                Lang[2].Add("start", "隠れん坊 スタート");
                Lang[2].Add("hidewin", "隠れるチーム勝利!");
                Lang[2].Add("seekwin", "鬼チーム勝利!");
                Lang[2].Add("timeover", "TimeOver\n隠れるチーム勝利!");
                Lang[2].Add("gamewait", "ゲームスタート待機中です。");
                Lang[2].Add("taggerinfo", "他の人が隠れる間、室内を記憶しながら隠れる人を探してください！");
                Lang[2].Add("punch", "隠れているモノを探したらタッチしてパンチを投げてください！");
                Lang[2].Add("hideinfo", "鬼から逃げだし隠れてください!");
                Lang[2].Add("taggerteam", "鬼チーム");
                Lang[2].Add("hideteam", "隠れチーム");
                Lang[2].Add("opserver", "観戦中です。");
                Lang[2].Add("findyou", " 様よりあなたを探しています。");
                // One {0} in each of "found" and "found2", so a single format argument each.
                Lang[2].Add("found", "{0} 様より ");
                Lang[2].Add("found2", "{0} 様を探しました。");
                Lang[2].Add("hasfound", "様を探しました。");
                Lang[2].Add("dead", "体力を全て消耗しました。");
                Lang[2].Add("house", "家");
                Lang[2].Add("office", "事務室");
                Lang[2].Add("camp", "キャンプ");
                Lang[2].Add("demol", "廃墟");
                Lang[2].Add("cons", "工事現場");
                Lang[2].Add("street", "繁華街");
                Lang[2].Add("castle", "城");
                Lang[2].Add("sewer", "下水道");
                Lang[2].Add("school", "学校");
                Lang[2].Add("object", "モノ");
                // Contains a \n, so this join label comes back as two lines, unlike the
                // single-line English value.
                Lang[2].Add("join", "ゲーム\n参加");
                Lang[2].Add("seekskin", "鬼スキンを抜く");
                Lang[2].Add("officeobject", "事務室のモノ");
                Lang[2].Add("officeobject2", "1.事務室のモノ");
                Lang[2].Add("houseobject", "家のモノ");
                Lang[2].Add("campobject", "キャンプのモノ");
                Lang[2].Add("objectpick", "モノを抜く");
                Lang[2].Add("objectchange", "モノの変更");
                Lang[2].Add("limitobject", "残りのモノ : ");
                Lang[2].Add("adview", "広告を見て\nコイン獲得");
                Lang[2].Add("2min", "2分残りました");
                Lang[2].Add("1min", "45秒残りました");
                Lang[2].Add("1mininfo", "鬼は今から体力を消耗しません。");
                Lang[2].Add("nickname", "ニックネーム設定");
                Lang[2].Add("ok", "確認");
                Lang[2].Add("cancle", "キャンセル");
                Lang[2].Add("nickcreate", "様、歓迎いたします。");
                Lang[2].Add("nickexist", "すでに存在するニックネームです。");
                Lang[2].Add("serverconnect", "サーバーに接続中です。");
                Lang[2].Add("serverconnectx", "サーバーとの連結が切れました。");
                Lang[2].Add("Server", "サーバー");
                Lang[2].Add("Server0", "最適の");
                Lang[2].Add("Server1", "アメリカ東部");
                Lang[2].Add("Server2", "ヨーロッパ");
                Lang[2].Add("Server3", "日本");
                Lang[2].Add("Server4", "アジア");
                Lang[2].Add("Server5", "海賊サーバー");
                Lang[2].Add("Server6", "カナダ");
                Lang[2].Add("Server7", "南米");
                Lang[2].Add("Server8", "アメリカ西部");
                Lang[2].Add("Server9", "韓國");
                Lang[2].Add("Server10", "中東");
                Lang[2].Add("restart", "ゲームを再スタートします。");
                Lang[2].Add("joingame", "様よりゲームに参加しました。");
                Lang[2].Add("ui_secret", "シクリットモード");
                Lang[2].Add("ui_option", "オプション");
                Lang[2].Add("ui_server", "サーバーの変更");
                Lang[2].Add("ui_secretinfo", "隠れチームの時にはチェックしたら同じチーム員にニックネームとチーム表示をしませんが\n自分も同じチームが全て表示されません。(神も同じチームが全て表示されません(アビューズ行為・仲間プレイ防止)");
                Lang[2].Add("heal", "体力が回復しました。");
                Lang[2].Add("nick3", "ニックネームを3字以上記載してください。");
                Lang[2].Add("room3", "チャンネル名を入力してください。");
                Lang[2].Add("nickn", "空白は使用できません。");
                Lang[2].Add("nickx", "使用できない文字が含まれています。");
                // Same bracket pair as other languages. "hintget" adds trailing words after "]".
                Lang[2].Add("hint", "ヒント : [");
                Lang[2].Add("hintget", "] 分かりました。");
                Lang[2].Add("userlist", "ユーザーリスト");
                Lang[2].Add("gamelist", "ゲームプレーヤー");
                Lang[2].Add("exit", "[FF3636]ほんとうにゲームを終了しますか？");
                Lang[2].Add("mexit", "[FF3636]ゲーム中終了より -50ゴールド!");
                Lang[2].Add("mexitn", "[FF3636]\nゲーム中に終了したら -50ゴールド!\nメニュに戻りますか？\n");
                Lang[2].Add("shop", "商店");
                Lang[2].Add("nickchange", "ニックネーム変更");
                Lang[2].Add("joymode", "ジョイスティック設定");
                Lang[2].Add("joy1", "シングルジョイスティック");
                Lang[2].Add("joy2", "デュアルジョイスティック");
                Lang[2].Add("joy3", "デュアルジョイステック");
                Lang[2].Add("joy4", "ボタンジョイステック");
                Lang[2].Add("revive", "モノ復活");
                Lang[2].Add("reconnect", "再接続");
                Lang[2].Add("rev", "復活しました");
                // "t2" to "t11" keep the shared hex prefixes with Japanese words after them.
                Lang[2].Add("t2", "[B2EBF4]ダブル");
                Lang[2].Add("t3", "[6799FF]トリプル");
                Lang[2].Add("t4", "[86E57F]クアドラ");
                Lang[2].Add("t5", "[F29661]ペンタ");
                Lang[2].Add("t6", "[FFA7A7]ヘキサ");
                Lang[2].Add("t7", "[CC3D3D]ヘプタ");
                Lang[2].Add("t8", "[993800]オクタ");
                Lang[2].Add("t9", "[FFB2D9]ノナ");
                Lang[2].Add("t10", "[D1B2FF]デカ");
                Lang[2].Add("t11", "[8041D9]伝説");
                Lang[2].Add("tag", " タグ");
                Lang[2].Add("room", " チャンネル");
                Lang[2].Add("public", "公開ランダム");
                Lang[2].Add("roomin", "入場");
                Lang[2].Add("roominfo", "[b]入力した名前でチャンネルに接続します\n該当チャンネルがなかったら入力した名前のチャンネルをつくります。");
                Lang[2].Add("roomsec", "秘密チャンネル");
                Lang[2].Add("roomvis", "チェックしたらランダム接続者の入場が不可能です。");
                Lang[2].Add("connecting", "接続します。");
                Lang[2].Add("notroomjoin", "チャンネルがいっぱい!\n[公開ランダム]チャンネルに入場します。");
                Lang[2].Add("chatenter", "文字を入力してください。");
                Lang[2].Add("channelinput", "チャンネル番号を入力してください。");
                Lang[2].Add("outmap", "マップをはずれました。");
                Lang[2].Add("farrange", "距離が届きません。");
                Lang[2].Add("village", "町");

                Lang[2].Add("serverfull", "サーバーが混みあってます。シングルモードに接続します。\n後ほど再接続してください");
                
                Lang[2].Add("single", "Single Mode");
                // Same split as Korean: "rank1" is the bare prefix and "rank2" carries the words.
                Lang[2].Add("rank1", "[86E57F]");
                Lang[2].Add("rank2", "等に乗った!");
                Lang[2].Add("dungeon", "ダンジョン");
                Lang[2].Add("unlock", "すべての物事\nロックを解除");
                Lang[2].Add("unlock2", "[D1B2FF]すべての物事のロックが解除されました");
                Lang[2].Add("slot15", "[D1B2FF]キャラクタースロットが15個に拡張され");
                Lang[2].Add("slot", "キャラクタ\n15個の拡張");
                Lang[2].Add("charsel", "酒石器を選択するためにはゲーム入場できます");
                Lang[2].Add("boost", "[D1B2FF]コイン2倍獲得を有効に");
                Lang[2].Add("lasttag", "[D1B2FF]ラストタグ!");
                Lang[2].Add("secview", "表示するものがシークレットモードとキャンセルされました");
                Lang[2].Add("nonrev", "2分未満であるときは、復活がされていません");
                Lang[2].Add("nickcolor", "ニックネーム色を変更\t");
                Lang[2].Add("sjoin", "チャンネル変更");
                Lang[2].Add("rooting", "ルーティングされた機器は、海賊サーバーに接続されます。一般的なサーバーに接続するには、ルーティングを無効にし接続してください");
                #endregion
            }
            else if(type == 3) // thai
            {
                 #region Lang
                 
                Lang[3] = new Dictionary<string, string>();
                // Thai set, index 3. Several early values start with a space, which is kept as
                // stored text. Add order differs from the other branches, because the "t" keys
                // come right after "shop". Dictionary lookup does not depend on insertion order,
                // so this placement changes nothing for readers.
                Lang[3].Add("needcoin", " เหรียญไม่เพียงพอ");
                Lang[3].Add("opserve", " เกมได้เริ่มไปแล้ว\nรอเล่นเกมหน้า");
                Lang[3].Add("start", " เกมซ่อนแอบ เริ่มต้นแล้ว");
                Lang[3].Add("hidewin", " ทีมซ่อนแอบชนะ!");
                Lang[3].Add("seekwin", " ทีมตามหาชนะ!");
                Lang[3].Add("timeover", " หมดเวลา\nทีมซ่อนแอบชนะ!");
                Lang[3].Add("gamewait", " รอเริ่มเกม");
                Lang[3].Add("taggerinfo", "จำแผนที่ให้ได้ระหว่างที่คนอื่นกำลังซ่อนแอบ และออกไปตามหาพวกเขา!");
                Lang[3].Add("punch", "หากพบของที่ซ่อนอยู่\nให้แตะเพื่อต่อยสิ่งของนั้น");
                Lang[3].Add("hideinfo", "ซ่อนให้ดีเพื่อหลบทีมตามหา!");
                Lang[3].Add("taggerteam", "ทีมตามหา");
                Lang[3].Add("hideteam", "ทีมซ่อนแอบ");
                Lang[3].Add("opserver", "กำลังแอบดู");
                Lang[3].Add("findyou", " ได้เจอคุณแล้ว");
                // "found" and "found2" each keep one {0}, matching the format-argument count of
                // every other branch.
                Lang[3].Add("found", "{0} ได้เจอ ");
                Lang[3].Add("found2", "{0} แล้ว");
                Lang[3].Add("hasfound", "ถูกเจอแล้ว");
                Lang[3].Add("dead", "คุณใช้พลังหมดแล้ว");
                Lang[3].Add("house", "บ้าน");
                Lang[3].Add("office", "ออฟฟิศ");
                Lang[3].Add("camp", "แคมป์");
                Lang[3].Add("demol", "พื้นที่รกร้าง");
                Lang[3].Add("cons", "พื้นที่ก่อสร้าง");
                Lang[3].Add("street", "ถนนใหญ่หรูหรา");
                Lang[3].Add("castle", "ปราสาท");
                Lang[3].Add("sewer", "ท่อน้ำทิ้ง");
                Lang[3].Add("school", "โรงเรียน");
                Lang[3].Add("object", "สิ่งของ");
                Lang[3].Add("join", "เข้าร่วมเกม");
                Lang[3].Add("seekskin", "เลือกสกินตามหา");
                Lang[3].Add("officeobject", "สิ่งของในออฟฟิศ");
                Lang[3].Add("officeobject2", "1.สิ่งของในออฟฟิศ");
                Lang[3].Add("houseobject", "สิ่งของในบ้าน");
                Lang[3].Add("campobject", "สิ่งของในแคมป์");
                Lang[3].Add("objectpick", "เลือกสิ่งของ");
                Lang[3].Add("objectchange", "เปลี่ยนแปลงสิ่งของ");
                Lang[3].Add("limitobject", "สิ่งของที่เหลือ :  ");
                Lang[3].Add("adview", "ชมโฆษณา\nเพื่อรับเหรียญ");
                Lang[3].Add("2min", "เหลือเวลาอีก 2นาที");
                Lang[3].Add("1min", "เหลือเวลาอีก 45วินาที");
                Lang[3].Add("1mininfo", "ตอนนี้มีพลังไม่เพียงพอต่อการตามหา");
                Lang[3].Add("nickname", "ตั้งค่าชื่อเล่น");
                Lang[3].Add("ok", "ยืนยัน");
                Lang[3].Add("cancle", "ยกเลิก");
                Lang[3].Add("nickcreate", "ยินดีต้อนรับ");
                Lang[3].Add("nickexist", "ชื่อเล่นนี้มีผู้ใช้แล้ว");
                Lang[3].Add("serverconnect", "กำลังเชื่อมต่อเซิฟเวอร์");
                Lang[3].Add("serverconnectx", "การเชื่อมต่อเซิฟเวอร์ผิดพลาด");
                Lang[3].Add("Server", "เซิฟเวอร์");
                Lang[3].Add("Server0", "ที่ดีที่สุด");
                Lang[3].Add("Server1", "อเมริกาตะวันออก");
                Lang[3].Add("Server2", "ยุโรป");
                Lang[3].Add("Server3", "เอเชีย");
                Lang[3].Add("Server4", "เอเชียตะวันออก");
                Lang[3].Add("Server5", "เซิร์ฟเวอร์โจรสลัด");
                Lang[3].Add("Server6", "แคนาดา");
                Lang[3].Add("Server7", "อเมริกาใต้");
                Lang[3].Add("Server8", "อเมริกาตะวันตก");
                Lang[3].Add("Server9", "เกาหลี");
                Lang[3].Add("Server10", "ตะวันออกกลาง");
                Lang[3].Add("restart", "เริ่มเกมใหม่");
                Lang[3].Add("joingame", " ได้เข้าร่วมเกม");
                Lang[3].Add("ui_secret", "โหมดลับ");
                Lang[3].Add("ui_option", "ตัวเลือก");
                Lang[3].Add("ui_server", "เปลี่ยนเซิฟเวอร์");
                Lang[3].Add("ui_secretinfo", "เมื่อเป็นทีมซ่อนแอบจะไม่แสดงชื่อเล่นและทีมกับเพื่อนทีมเดียวกัน\nชื่อเล่นของเพื่อนร่วมทีมก็ไม่ถูกแสดงเช่นเดียวกัน (ป้องกันการดูถูก, ป้องกันการเพิ่มเพื่อน)");
                Lang[3].Add("heal", "ได้รับการเยียวยาพลังแล้ว");
                Lang[3].Add("nick3", "กรุณาใส่ชื่อเล่นมากกว่า 3 ตัวอักษร");
                Lang[3].Add("room3", "กรุณาใส่ชื่อห้อง");
                Lang[3].Add("nickn", "ไม่สามารถเว้นวรรคได้");
                Lang[3].Add("nickx", "มีตัวอักษรที่ไม่สามารถใช้ได้รวมอยู่");
                // "hint" carries words before "[" and "hintget" has text after "]", so the pair
                // still wraps the inserted value in brackets.
                Lang[3].Add("hint", "ได้รับคำใบ้ : [");
                Lang[3].Add("hintget", "]แล้ว");
                Lang[3].Add("userlist", "รายชื่อยูสเซอร์");
                Lang[3].Add("gamelist", "รายชื่อเกมเพลย์เออร์");
                Lang[3].Add("exit", "[FF3636]ต้องการออกจากเกมหรือไม่?");
                Lang[3].Add("mexit", "[FF3636]เลิกระหว่างเกมหัก –50โกลด์!");
                Lang[3].Add("mexitn", "[FF3636]\nเลิกระหว่างเกมหัก –50โกลด์!");
                Lang[3].Add("shop", "ร้านค้า");
                // These ten values are character-for-character the same as the English "t2" to
                // "t11" entries.
                Lang[3].Add("t2", "[B2EBF4]Double");
                Lang[3].Add("t3", "[6799FF]Triple");
                Lang[3].Add("t4", "[86E57F]Quadra");
                Lang[3].Add("t5", "[F29661]Penta");
                Lang[3].Add("t6", "[FFA7A7]Hexa");
                Lang[3].Add("t7", "[CC3D3D]Hepta");
                Lang[3].Add("t8", "[993800]Octa");
                Lang[3].Add("t9", "[FFB2D9]Nona");
                Lang[3].Add("t10", "[D1B2FF]Deca");
                Lang[3].Add("t11", "[8041D9]Crazy");
                Lang[3].Add("nickchange", "เปลี่ยนชื่อเล่น");
                Lang[3].Add("joymode", "ตั้งค่าจอยสติ๊ก");
                Lang[3].Add("joy1", "ซิงเกิ้ลจอยสติ๊ก");
                Lang[3].Add("joy2", "ดูออลจอยสติ๊ก");
                Lang[3].Add("joy3", "ดูออลทัชจอยสติ๊ก");
                Lang[3].Add("joy4", "บัททอนทัชจอยสติ๊ก");
                Lang[3].Add("revive", "ฟื้นฟูสิ่งของ");
                Lang[3].Add("reconnect", "ทำการเชื่อมต่ออีกครั้ง");
                Lang[3].Add("rev", "ทำการฟื้นฟูเรียบร้อย");
                Lang[3].Add("tag", " แท็ก");
                Lang[3].Add("room", " ห้อง");
                Lang[3].Add("public", "ห้องแรนดอม");
                Lang[3].Add("roomin", "เข้าห้อง");
                Lang[3].Add("roominfo", "[b]ทำการเชื่อมต่อห้องที่ป้อนชื่อ\nหากไม่มีห้องนั้น จะทำการสร้างห้องใหม่ทันที");
                Lang[3].Add("roomsec", "ห้องลับ");
                Lang[3].Add("roomvis", "กดถูกหากไม่ต้องการให้ผู้ที่ใช้การแรนดอมเข้าห้อง");
                Lang[3].Add("connecting", "ทำการเชื่อมต่อเรียบร้อย");
                Lang[3].Add("notroomjoin", "ห้องเต็มแล้ว\nทำการย้ายไป[ห้องแรนดอม]");
                Lang[3].Add("chatenter", "กรุณาใส่ข้อความสนทนา");
                Lang[3].Add("channelinput", "กรุณาใส่หมายเลขห้อง");
                Lang[3].Add("outmap", "ออกนอกแผนที่แล้ว");
                Lang[3].Add("farrange", "ระยะทางไกลมาก");
                Lang[3].Add("village", "หมู่บ้าน");
                Lang[3].Add("serverfull", "เซิฟเวอร์เต็มแล้ว ทำการเชื่อมต่อซิงเกิ้ลโหมด\nกรุณาเชื่อมต่อใหม่อีกสักครู่");
                Lang[3].Add("single", "ซิงเกิ้ลโหมด");
                // Bare hex prefix in "rank1", with the words in "rank2", as in the other
                // non-English branches.
                Lang[3].Add("rank1", "[86E57F]");
                Lang[3].Add("rank2", "ถูกจับได้");
                Lang[3].Add("dungeon", "ดันเจี้ยน");
                Lang[3].Add("unlock", "ปลดล็อคสิ่งของทุกอย่าง");
                Lang[3].Add("unlock2", "[D1B2FF]สิ่งของได้ถูกปลดล็อคหมดแล้ว");
                Lang[3].Add("slot15", "[D1B2FF]ได้เพิ่มสกินสล็อตตามหาเป็น 15อัน");
                Lang[3].Add("slot", "เพิ่มสล็อตตามหาเป็น 15อัน");
                Lang[3].Add("charsel", "ต้องเลือกสกินตามหาถึงจะเข้าเกมได้");
                Lang[3].Add("boost", "[D1B2FF]บูสเตอร์ได้รับเหรียญ 2เท่า!");
                Lang[3].Add("lasttag", "[D1B2FF]แท็กสุดท้าย!");
                Lang[3].Add("secview", "สิ่งของที่จะดูถูกยกเลิก\nเพราะสิ่งของนั้นอยู่ในโหมดลับ");
                Lang[3].Add("nonrev", "ไม่สามารถฟื้นฟูได้หากเวลาน้อยกว่า 2นาที");
                Lang[3].Add("nickcolor", "เปลี่ยนสีชื่อ");
                Lang[3].Add("sjoin", "เปลี่ยนห้องอย่างรวดเร็ว");
                Lang[3].Add("rooting", "อุปกรณ์ฝังรากเชื่อมต่อกับเซิร์ฟเวอร์โจรสลัด เพื่อเชื่อมต่อกับเซิร์ฟเวอร์ปกติปิดเส้นทางและเชื่อมต่อ");
                #endregion
            }
            else if(type == 4) // indo
            {
                #region Lang
                // Indonesian is index 4. LangItemCreate and AINameCreate give this index the English
                // object and bot name sets.
                Lang[4] = new Dictionary<string, string>();
                // Indonesian values, filling Lang[4] created just above. Same UI key list as the
                // Thai and Japanese sets, including "campobject" and excluding "beach".
                Lang[4].Add("needcoin", "koin kurang");
                Lang[4].Add("opserve", " permainan sedang berlangsung\nbermain permainan selanjutnya");
                Lang[4].Add("start", "petak umpet dimulai");
                Lang[4].Add("hidewin", "tim yang bersembunyi menang!");
                Lang[4].Add("seekwin", "tim pencari menang!");
                Lang[4].Add("timeover", "TimeOver\nTim yang mencari menang!");
                Lang[4].Add("gamewait", "sedang memuat permainan");
                Lang[4].Add("taggerinfo", "selama orang lain sedang bersembunyi ingatlah peta dan carilah orang yang sedang bersembunyi!");
                Lang[4].Add("punch", "jika menemukan objek milik orang yang sedang bersembunyi tolong tekan untuk memukul");
                Lang[4].Add("hideinfo", "silahkan menghindari para pencari dengan bersembunyi");
                Lang[4].Add("taggerteam", "tim pencari");
                Lang[4].Add("hideteam", "tim yang bersembunyi");
                Lang[4].Add("opserver", "sedang menyaksikan pertandingan");
                Lang[4].Add("findyou", " telah menemukan kamu");
                // "found" is "{0}," and "found2" holds its own {0}, so each still takes exactly
                // one format argument.
                Lang[4].Add("found", "{0},");
                Lang[4].Add("found2", "{0} telah ditemukan");
                Lang[4].Add("hasfound", "telah ditemukan");
                Lang[4].Add("dead", "memakai semua kekuatan");
                Lang[4].Add("house", "rumah");
                Lang[4].Add("office", "kantor");
                Lang[4].Add("camp", "camp");
                Lang[4].Add("demol", "puing-puing");
                Lang[4].Add("cons", "tempat konstruksi");
                Lang[4].Add("street", "pusat perbelanjaan dan hiburan");
                Lang[4].Add("castle", "Castle");
                Lang[4].Add("sewer", "penjahit");
                Lang[4].Add("school", "sekolah");
                Lang[4].Add("object", "objek");
                Lang[4].Add("join", "ikut bermain");
                Lang[4].Add("seekskin", "memilih skin pencari");
                Lang[4].Add("officeobject", "objek kantor");
                Lang[4].Add("officeobject2", "1.objek kantor");
                Lang[4].Add("houseobject", "objek rumah");
                Lang[4].Add("campobject", "objek camp");
                Lang[4].Add("objectpick", "memilih objek");
                Lang[4].Add("objectchange", "mengganti objek");
                Lang[4].Add("limitobject", "objek yang tersisa : ");
                Lang[4].Add("adview", "melihat pemberitahuan\nmenerima koin");
                Lang[4].Add("2min", "sisa 2 menit");
                Lang[4].Add("1min", "sisa 45 detik");
                Lang[4].Add("1mininfo", "dari sekarang pencari sedang menggunakan kekuatan");
                Lang[4].Add("nickname", "pengaturan nama");
                Lang[4].Add("ok", "ok");
                Lang[4].Add("cancle", "batal");
                Lang[4].Add("nickcreate", " penyambutan kamu");
                Lang[4].Add("nickexist", "nama yang sudah dipakai");
                Lang[4].Add("serverconnect", "sedang menghubungkan dengan server");
                Lang[4].Add("serverconnectx", "koneksi dengan server terputus");
                Lang[4].Add("Server", "server");
                Lang[4].Add("Server0", "optimal");
                Lang[4].Add("Server1", "Amerika Timur");
                Lang[4].Add("Server2", "Eropa");
                Lang[4].Add("Server3", "Asia");
                Lang[4].Add("Server4", "Afrika Selatan");
                Lang[4].Add("Server5", "Pirates server");
                Lang[4].Add("Server6", "Kanada");
                Lang[4].Add("Server7", "Amerika Selatan");
                Lang[4].Add("Server8", "Amerika Barat");
                Lang[4].Add("Server9", "Korea");
                Lang[4].Add("Server10", "Timur Tengah");
                Lang[4].Add("restart", "Permainan mulai lagi");
                Lang[4].Add("joingame", " telah berpartisipasi pada permainan");
                Lang[4].Add("ui_secret", "mode rahasia");
                Lang[4].Add("ui_option", "pilihan");
                Lang[4].Add("ui_server", "perubahan server");
                Lang[4].Add("ui_secretinfo", "jika kamu mengecek walaupun tidak menandai tim dengan nama untuk tim yang sama ketika pekerjaan tim yang bersembunyi \n kamu juga tidak ditandai tim yang sama");
                Lang[4].Add("heal", "kekuatan kamu pulih");
                Lang[4].Add("nick3", "silahkan tulis nickname lebih dari 3 huruf");
                Lang[4].Add("room3", "silahkan masukan nama channel");
                Lang[4].Add("nickn", "tidak bisa menggunakan spasi");
                Lang[4].Add("nickx", "termasuk pesan yang tidak dapat digunakan");
                // Same bracket pair: "[" at the end of "hint" and "]" at the start of "hintget".
                Lang[4].Add("hint", "petunjuk : [");
                Lang[4].Add("hintget", "]mengetahui");
                Lang[4].Add("userlist", "daftar pengguna");
                Lang[4].Add("gamelist", "pemain");
                Lang[4].Add("exit", "[FF3636]Apakah kamu benar-benar akan menutup permainan?");
                Lang[4].Add("mexit", "[FF3636]ketika bermain mengurangi jenis -50 gold!");
                Lang[4].Add("mexitn", "[FF3636]jika menjeniskan ketika bermain -50 gold! \napakah kamu mau ke menu?\n");
                Lang[4].Add("shop", "toko");
                Lang[4].Add("nickchange", "merubah nama");
                Lang[4].Add("joymode", "pengaturan joystik");
                Lang[4].Add("joy1", "Single joystik");
                Lang[4].Add("joy2", "Dual joystik");
                Lang[4].Add("joy3", "Dual touch joystik");
                Lang[4].Add("joy4", "Tombol joystik");
                Lang[4].Add("revive", "bangkit kembali");
                Lang[4].Add("reconnect", "menyambungkan lagi");
                Lang[4].Add("rev", "telah bangkit lagi");
                Lang[4].Add("tag", " tag");
                Lang[4].Add("room", " channel");
                Lang[4].Add("public", "public");
                Lang[4].Add("roomin", "masuk");
                Lang[4].Add("roominfo", "[b]menyambungkan channel dengan nama yang telah dimasukkan channel tidak tersedia, membuat channel tersebut");
                Lang[4].Add("roomsec", "channel rahasia");
                Lang[4].Add("roomvis", "jika mengecek pengunjung acak tidak dapat masuk");
                Lang[4].Add("connecting", "menyambungkan");
                Lang[4].Add("notroomjoin", "channel telah penuh masuk ke channel lain (public)");
                Lang[4].Add("chatenter", "silahkan masukkan percakapan");
                Lang[4].Add("channelinput", "silahkan masukkan nomor channel");
                Lang[4].Add("outmap", "melanggar batas peta");
                Lang[4].Add("farrange", "jarak terlalu jauh");
                Lang[4].Add("village", "desa");
                Lang[4].Add("serverfull", "server telah penuh. Mode single disambungkan nsilahkan coba lagi nanti");
                Lang[4].Add("single", "mode single");
                // "rank1" is the bare prefix here too; "rank2" starts with a comma and space, so
                // it reads correctly when joined right after the inserted text.
                Lang[4].Add("rank1", "[86E57F]");
                Lang[4].Add("rank2", ", Nomor urut yang kamu dapatkan");
                Lang[4].Add("dungeon", "Dubgeon");
                Lang[4].Add("unlock", "semua objek\ntidak terkunci");
                Lang[4].Add("unlock2", "[D1B2FF]semua objek tidak terkunci");
                Lang[4].Add("slot15", "[D1B2FF]slot skin pencari dikembangkan 15");
                Lang[4].Add("slot", "slot pencarian\n15kembangkan ulang");
                Lang[4].Add("charsel", "harus memilih skin pencari maka dapat masuk permainan");
                Lang[4].Add("boost", "[D1B2FF]boost koin 2 kali lipat!");
                Lang[4].Add("lasttag", "[D1B2FF]last tag!");
                Lang[4].Add("secview", "objek yang diatur dibatalkan karena mode rahasia");
                Lang[4].Add("nonrev", "ketika dibawah 2 menit tidak bangkit lagi");
                Lang[4].Add("nickcolor", "mengganti warna nickname");
                Lang[4].Add("sjoin", "merubah channel cepat");
                // The "t" keys are added after "sjoin" in this branch and match the English values
                // exactly. As with Thai, insertion order has no effect on lookup.
                Lang[4].Add("t2", "[B2EBF4]Double");
                Lang[4].Add("t3", "[6799FF]Triple");
                Lang[4].Add("t4", "[86E57F]Quadra");
                Lang[4].Add("t5", "[F29661]Penta");
                Lang[4].Add("t6", "[FFA7A7]Hexa");
                Lang[4].Add("t7", "[CC3D3D]Hepta");
                Lang[4].Add("t8", "[993800]Octa");
                Lang[4].Add("t9", "[FFB2D9]Nona");
                Lang[4].Add("t10", "[D1B2FF]Deca");
                Lang[4].Add("t11", "[8041D9]Crazy");
                Lang[4].Add("rooting", "perangkat berakar terhubung ke server bajak laut. Untuk menyambung ke server normal, matikan routing dan terhubung.");
                #endregion
            }
            else // CN
            {
                // Covers every type outside 0 to 4, for example 5 or -1. The recursive call
                // allocates a second array and fills Lang[0]; the array allocated at the top of
                // this call is replaced, so Lang[type] for the original type never exists.
                LangCreate(0);
            }
        }

        /// <summary>
        /// Builds the key "t" + count, raising any count above 10 to 11. It then reads that key
        /// from TableMgr's language table using the stored preference. Examples: 3 gives "t3", 10
        /// gives "t10", 25 gives "t11". There is no lower bound, so 0 gives "t0" and -2 gives
        /// "t-2".
        /// </summary>
        public string getTag(int count)
        {
            // 10 is the last count kept as is. Every count of 11 or more shares the single key
            // "t11".
            if(count > 10)
                count = 11;
            
            // Builds the same text as "t" + count, with a new StringBuilder per call.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("t");
            sb.Append(count);
            // Defaults to 4 when no preference exists, whereas getLang defaults to 0. So before
            // any preference is stored, the two methods pass different indexes to the table.
            int langtype = PlayerPrefs.GetInt("LangType", 4);
            // Returns the first table's result directly, with no second lookup in the item table
            // as getLang does.
            return TableMgr.singleton._LangData_Table.getLang(sb.ToString(), langtype);
        }
        
        /// <summary>
        /// Adds numbered object names to an existing Lang slot: key "0" plus blocks 1-59, 101-162,
        /// 201-244, 301-370, 401-458, 501-561, 601-658, 701-753, 801-853, 901-958, 1001-1050,
        /// 1101-1160, 1201-1247, 1301-1342 and 1401-1461, which is 837 keys. It never allocates, so
        /// LangCreate must already have built the target slot. Types other than 0, 1 and 4 write
        /// into Lang[0], which LangCreate builds only for type 0 or a type outside 0 to 4. A second
        /// call on the same slot throws ArgumentException at key "0".
        /// </summary>
        private void LangItemCreate(int type)
        {        
            // type is used directly as the index, so these same Add calls fill Lang[0] or Lang[4],
            // depending on the caller.
            if (type == 0 || type == 4) // english  indo
            {
                // Key "0" maps to a single space, a non-empty value. A check such as
                // string.IsNullOrEmpty treats it as found.
                Lang[type].Add("0", " ");
	            // Keys 1-59, 59 entries after "0". Every value in this block and in 101-162 starts
	            // with the "[ffffff]" prefix, which is returned as part of the text. Display names
	            // repeat: "chair" at 6, 21 and 24, "flowerpot" at 18, 27 and 56. So mapping a name
	            // back to a key is ambiguous, and only key-to-name lookups are one-to-one.
	            Lang[type].Add("1", "[ffffff]extinguisher");
	            Lang[type].Add("2", "[ffffff]phone");
	            Lang[type].Add("3", "[ffffff]sofa");
	            Lang[type].Add("4", "[ffffff]moniter");
	            Lang[type].Add("5", "[ffffff]Whiteboard");
	            Lang[type].Add("6", "[ffffff]chair");
	            Lang[type].Add("7", "[ffffff]file box");
	            Lang[type].Add("8", "[ffffff]box");
	            Lang[type].Add("9", "[ffffff]Keyboard");
	            Lang[type].Add("10", "[ffffff]documents");
	            Lang[type].Add("11", "[ffffff]WaterCooler");
                Lang[type].Add("12", "[ffffff]dancer");
                Lang[type].Add("13", "[ffffff]FileBox");
                Lang[type].Add("14", "[ffffff]Computer");
                Lang[type].Add("15", "[ffffff]Memo");
                Lang[type].Add("16", "[ffffff]broom");
                Lang[type].Add("17", "[ffffff]Document pile");
                Lang[type].Add("18", "[ffffff]flowerpot");
                Lang[type].Add("19", "[ffffff]toilet");
                Lang[type].Add("20", "[ffffff]cabinet");
                Lang[type].Add("21", "[ffffff]chair");
                Lang[type].Add("22", "[ffffff]OHP");
                Lang[type].Add("23", "[ffffff]Trash");
                Lang[type].Add("24", "[ffffff]chair");
                Lang[type].Add("25", "[ffffff]mug");
                Lang[type].Add("26", "[ffffff]Urinal");
                Lang[type].Add("27", "[ffffff]flowerpot");
                Lang[type].Add("28", "[ffffff]diskette");
                Lang[type].Add("29", "[ffffff]mini-fan");
                Lang[type].Add("30", "[ffffff]multi-tap");
                Lang[type].Add("31", "[ffffff]pinboard");
                Lang[type].Add("32", "[ffffff]Photocopier");
                Lang[type].Add("33", "[ffffff]dual monitor");
                Lang[type].Add("34", "[ffffff]switch");
                Lang[type].Add("35", "[ffffff]blind");
                Lang[type].Add("36", "[ffffff]file cabinet");
                Lang[type].Add("37", "[ffffff]sofa");
                Lang[type].Add("38", "[ffffff]open box");
                Lang[type].Add("39", "[ffffff]Book");
                Lang[type].Add("40", "[ffffff]Stapler");
                Lang[type].Add("41", "[ffffff]PowerOutlet");
                Lang[type].Add("42", "[ffffff]frame");
                Lang[type].Add("43", "[ffffff]pen");
                Lang[type].Add("44", "[ffffff]PaperTray");
                Lang[type].Add("45", "[ffffff]magazine");
                Lang[type].Add("46", "[ffffff]cleaning cart");
                Lang[type].Add("47", "[ffffff]Desk");
                Lang[type].Add("48", "[ffffff]locker");
                Lang[type].Add("49", "[ffffff]standing light");
                Lang[type].Add("50", "[ffffff]fire");
                Lang[type].Add("51", "[ffffff]Blind2");
                Lang[type].Add("52", "[ffffff]Notebook");
                Lang[type].Add("53", "[ffffff]Table");
                Lang[type].Add("54", "[ffffff]BoxFile");
                Lang[type].Add("55", "[ffffff]conference phone");
                Lang[type].Add("56", "[ffffff]flowerpot");
                Lang[type].Add("57", "[ffffff]printer");
                Lang[type].Add("58", "[ffffff]scanner");
                Lang[type].Add("59", "[ffffff]wall clock");
	
                // 101
	            Lang[type].Add("101", "[ffffff]book");
	            // Block 101-162, 62 entries, all still carrying the "[ffffff]" prefix. "sofa"
	            // appears at 104, 121, 132, 141 and 145, and "flowerpot" at 102, 140, 143 and 150.
	            // Keys are decimal text, so item 120 is looked up as "120", and a padded form such
	            // as "0120" finds nothing.
	            Lang[type].Add("102", "[ffffff]flowerpot");
	            Lang[type].Add("103", "[ffffff]Big Clock");
	            Lang[type].Add("104", "[ffffff]sofa");
	            Lang[type].Add("105", "[ffffff]game machine");
	            Lang[type].Add("106", "[ffffff]washing machine");
	            Lang[type].Add("107", "[ffffff]standing lighting");
	            Lang[type].Add("108", "[ffffff]chair");
	            Lang[type].Add("109", "[ffffff]Chicken");
	            Lang[type].Add("110", "[ffffff]toilet");
	            Lang[type].Add("111", "[ffffff]soup");
	            Lang[type].Add("112", "[ffffff]computer");
	            Lang[type].Add("113", "[ffffff]Candlestick");
	            Lang[type].Add("114", "[ffffff]microwave oven");
	            Lang[type].Add("115", "[ffffff]keyboard");
	            Lang[type].Add("116", "[ffffff]fruit plate");
	            Lang[type].Add("117", "[ffffff]Trash");
	            Lang[type].Add("118", "[ffffff]mouse");
	            Lang[type].Add("119", "[ffffff]jelly dish");
	            Lang[type].Add("120", "[ffffff]standing lighting");
	            Lang[type].Add("121", "[ffffff]sofa");
	            Lang[type].Add("122", "[ffffff]Old TV");
	            Lang[type].Add("123", "[ffffff]chair");
	            Lang[type].Add("124", "[ffffff]DVD");
	            Lang[type].Add("125", "[ffffff]TV");
	            Lang[type].Add("126", "[ffffff]book");
	            Lang[type].Add("127", "[ffffff]monitor");
	            Lang[type].Add("128", "[ffffff]Decoration");
	            Lang[type].Add("129", "[ffffff]rug");
	            Lang[type].Add("130", "[ffffff]dryer");
	            Lang[type].Add("131", "[ffffff]box");
	            Lang[type].Add("132", "[ffffff]sofa");
	            Lang[type].Add("133", "[ffffff]Cupboard");
	            Lang[type].Add("134", "[ffffff]Bath Empty");
	            Lang[type].Add("135", "[ffffff]ToiletRoll");
	            Lang[type].Add("136", "[ffffff]game machine");
	            Lang[type].Add("137", "[ffffff]Home Chair");
	            Lang[type].Add("138", "[ffffff]antenna");
	            Lang[type].Add("139", "[ffffff]fork");
	            Lang[type].Add("140", "[ffffff]flowerpot");
	            Lang[type].Add("141", "[ffffff]sofa");
	            Lang[type].Add("142", "[ffffff]chair");
	            Lang[type].Add("143", "[ffffff]flowerpot");
	            Lang[type].Add("144", "[ffffff]cushion");
	            Lang[type].Add("145", "[ffffff]sofa");
	            Lang[type].Add("146", "[ffffff]Large TV");
	            Lang[type].Add("147", "[ffffff]frame");
	            Lang[type].Add("148", "[ffffff]oven");
	            Lang[type].Add("149", "[ffffff]controller");
	            Lang[type].Add("150", "[ffffff]flowerpot");
	            Lang[type].Add("151", "[ffffff]fire");
	            Lang[type].Add("152", "[ffffff]dancer");
	            Lang[type].Add("153", "[ffffff]speaker");
	            Lang[type].Add("154", "[ffffff]foot mat");
	            Lang[type].Add("155", "[ffffff]shelf");
	            Lang[type].Add("156", "[ffffff]chicken dish");
	            Lang[type].Add("157", "[ffffff]Towel");
	            Lang[type].Add("158", "[ffffff]bathroom brush");
	            Lang[type].Add("159", "[ffffff]bed");
	            Lang[type].Add("160", "[ffffff]standing lighting");
	            Lang[type].Add("161", "[ffffff]Dish Dryer");
	            Lang[type].Add("162", "[ffffff]Chest");

                //201
                Lang[type].Add("201", "Barricade");
                // Block 201-244, 44 entries. From here to the end of the English branch, values
                // have no "[ffffff]" prefix, while the Korean branch keeps it through 244. "stone"
                // (205, 216), "box 1" (208, 218) and "machine gun" (230, 235) each appear twice.
                Lang[type].Add("202", "speaker");
                Lang[type].Add("203", "MissileLuncher");
                Lang[type].Add("204", "Drum 1");
                Lang[type].Add("205", "stone");
                Lang[type].Add("206", "Watchtower");
                Lang[type].Add("207", "Fuel Tank");
                Lang[type].Add("208", "box 1");
                Lang[type].Add("209", "Crate Barrel");
                Lang[type].Add("210", "target 1");
                Lang[type].Add("211", "palm tree");
                Lang[type].Add("212", "Weapon 2");
                Lang[type].Add("213", "Wreck");
                Lang[type].Add("214", "Drum 2");
                Lang[type].Add("215", "wall");
                Lang[type].Add("216", "stone");
                Lang[type].Add("217", "armory 3");
                Lang[type].Add("218", "box 1");
                Lang[type].Add("219", "light");
                Lang[type].Add("220", "target 2");
                Lang[type].Add("221", "box 2");
                Lang[type].Add("222", "Weapon 4");
                Lang[type].Add("223", "tires");
                Lang[type].Add("224", "tankstop");
                Lang[type].Add("225", "sandbags");
                Lang[type].Add("226", "drums 3");
                Lang[type].Add("227", "Weapon box");
                Lang[type].Add("228", "bar");
                Lang[type].Add("229", "PowerPole");
                Lang[type].Add("230", "machine gun");
                Lang[type].Add("231", "radar");
                Lang[type].Add("232", "radar car");
                Lang[type].Add("233", "rifle");
                Lang[type].Add("234", "grenades");
                Lang[type].Add("235", "machine gun");
                Lang[type].Add("236", "bazooka");
                Lang[type].Add("237", "sniper gun");
                Lang[type].Add("238", "ambulance");
                Lang[type].Add("239", "barrel");
                Lang[type].Add("240", "Armored Vehicle");
                Lang[type].Add("241", "truck");
                Lang[type].Add("242", "Armored Vehicle 2");
                Lang[type].Add("243", "Wreck 2");
                Lang[type].Add("244", "Missile");
                
                //301
                Lang[type].Add("301", "pig toy");
                // Block 301-370, 70 entries, the largest block in this method. Numbered variants
                // such as "ArcadeMachine 2" and "ArcadeMachine 3" are separate keys with their own
                // text. No key is shared with any other block.
                Lang[type].Add("302", "Soda Dispencer");
                Lang[type].Add("303", "milk");
                Lang[type].Add("304", "gold necklace");
                Lang[type].Add("305", "Necklace");
                Lang[type].Add("306", "Stand Pile");
                Lang[type].Add("307", "ArcadeMachine");
                Lang[type].Add("308", "Gumball machine");
                Lang[type].Add("309", "Saxophone");
                Lang[type].Add("310", "Plant 1");
                Lang[type].Add("311", "Plant 2");
                Lang[type].Add("312", "dog toy");
                Lang[type].Add("313", "chick toy");
                Lang[type].Add("314", "Cat toy");
                Lang[type].Add("315", "sunglasses cradle");
                Lang[type].Add("316", "speaker");
                Lang[type].Add("317", "Slush Machine");
                Lang[type].Add("318", "Warning");
                Lang[type].Add("319", "cart");
                Lang[type].Add("320", "box");
                Lang[type].Add("321", "tissue");
                Lang[type].Add("322", "canned");
                Lang[type].Add("323", "bottled water");
                Lang[type].Add("324", "serial");
                Lang[type].Add("325", "Trash");
                Lang[type].Add("326", "ring");
                Lang[type].Add("327", "Plate stack");
                Lang[type].Add("328", "order paper");
                Lang[type].Add("329", "silver necklace");
                Lang[type].Add("330", "MopBin");
                Lang[type].Add("331", "Ceiling Moniter");
                Lang[type].Add("332", "MoneyStack");
                Lang[type].Add("333", "Mannequin");
                Lang[type].Add("334", "electronic piano");
                Lang[type].Add("335", "Guitar 1");
                Lang[type].Add("336", "Guitar 2");
                Lang[type].Add("337", "drum");
                Lang[type].Add("338", "headphone holder");
                Lang[type].Add("339", "fire extinguisher");
                Lang[type].Add("340", "hamburger set");
                Lang[type].Add("341", "Force machine");
                Lang[type].Add("342", "cup");
                Lang[type].Add("343", "coffee machine");
                Lang[type].Add("344", "CD case");
                Lang[type].Add("345", "toy car");
                Lang[type].Add("346", "briefcase");
                Lang[type].Add("347", "bench");
                Lang[type].Add("348", "basket");
                Lang[type].Add("349", "ArcadeMachine 2");
                Lang[type].Add("350", "ArcadeMachine 3");
                Lang[type].Add("351", "watermelon");
                Lang[type].Add("352", "pineapple");
                Lang[type].Add("353", "banana");
                Lang[type].Add("354", "meat");
                Lang[type].Add("355", "french fries");
                Lang[type].Add("356", "cake");
                Lang[type].Add("357", "cloth1");
                Lang[type].Add("358", "cloth2");
                Lang[type].Add("359", "Watchs");
                Lang[type].Add("360", "Mannequin2");
                Lang[type].Add("361", "Mannequin3");
                Lang[type].Add("362", "ClothRack");
                Lang[type].Add("363", "Shoes");
                Lang[type].Add("364", "FryerTray");
                Lang[type].Add("365", "Vending machine");
                Lang[type].Add("366", "ATM");
                Lang[type].Add("367", "Clothes Rack");
                Lang[type].Add("368", "Bike 1");
                Lang[type].Add("369", "Bike 2");
                Lang[type].Add("370", "RecordBox");
                
                //401
                Lang[type].Add("401", "toilet");
                // Block 401-458, 58 entries. Names such as "fire extinguisher" and "Trash" also
                // occur in other blocks under different keys, so the same text can belong to
                // several object numbers.
                Lang[type].Add("402", "Emergency");
                Lang[type].Add("403", "sofa 1");
                Lang[type].Add("404", "book");
                Lang[type].Add("405", "bathroom");
                Lang[type].Add("406", "lighting");
                Lang[type].Add("407", "Chandelier");
                Lang[type].Add("408", "wheelchair");
                Lang[type].Add("409", "Frame 1");
                Lang[type].Add("410", "box");
                Lang[type].Add("411", "brick");
                Lang[type].Add("412", "Lantern");
                Lang[type].Add("413", "mousetrap");
                Lang[type].Add("414", "can");
                Lang[type].Add("415", "Scrap Electronics 1");
                Lang[type].Add("416", "Scrap Electronics 2");
                Lang[type].Add("417", "driver");
                Lang[type].Add("418", "Jam");
                Lang[type].Add("419", "fire extinguisher");
                Lang[type].Add("420", "drink");
                Lang[type].Add("421", "Broken Chandelier");
                Lang[type].Add("422", "Ceiling lamps");
                Lang[type].Add("423", "Box 2");
                Lang[type].Add("424", "body");
                Lang[type].Add("425", "Walkway");
                Lang[type].Add("426", "toy");
                Lang[type].Add("427", "dolls");
                Lang[type].Add("428", "Broken PushChair");
                Lang[type].Add("429", "PushChair");
                Lang[type].Add("430", "toilet paper");
                Lang[type].Add("431", "Frame 2");
                Lang[type].Add("432", "Frame 3");
                Lang[type].Add("433", "Emergency Cart");
                Lang[type].Add("434", "mattress");
                Lang[type].Add("435", "carrier");
                Lang[type].Add("436", "Ringer Stand");
                Lang[type].Add("437", "End table");
                Lang[type].Add("438", "fish tank");
                Lang[type].Add("439", "toy house");
                Lang[type].Add("440", "cross");
                Lang[type].Add("441", "Box 3");
                Lang[type].Add("442", "Box 4");
                Lang[type].Add("443", "safety cone");
                Lang[type].Add("444", "broken chair");
                Lang[type].Add("445", "chair");
                Lang[type].Add("446", "computer");
                Lang[type].Add("447", "Broken Computer");
                Lang[type].Add("448", "Chess");
                Lang[type].Add("449", "Sofa 2");
                Lang[type].Add("450", "Tank");
                Lang[type].Add("451", "Open Box");
                Lang[type].Add("452", "basket");
                Lang[type].Add("453", "Trash");
                Lang[type].Add("454", "bed");
                Lang[type].Add("455", "Dresser");
                Lang[type].Add("456", "Radiator");
                Lang[type].Add("457", "broken bed");
                Lang[type].Add("458", "large frame");

	            //501
	            Lang[type].Add("501", "Washingline");
	            // Block 501-561, 61 entries. "Barrel" appears at 503 and 552, and other barrel
	            // entries are told apart only by extra words, such as "gold Barrel" and "empty
	            // Barrel".
	            Lang[type].Add("502", "WheatStack");
	            Lang[type].Add("503", "Barrel");
	            Lang[type].Add("504", "anvil");
	            Lang[type].Add("505", "pumpkin");
	            Lang[type].Add("506", "trough");
	            Lang[type].Add("507", "Target");
	            Lang[type].Add("508", "fence");
	            Lang[type].Add("509", "long box");
	            Lang[type].Add("510", "stacked barrel");
	            Lang[type].Add("511", "pillar of doubt");
	            Lang[type].Add("512", "candy tree");
	            Lang[type].Add("513", "Large tree");
	            Lang[type].Add("514", "Tree Burnt");
	            Lang[type].Add("515", "stones");
	            Lang[type].Add("516", "mushroom");
	            Lang[type].Add("517", "Sword");
	            Lang[type].Add("518", "staff");
	            Lang[type].Add("519", "axe");
	            Lang[type].Add("520", "wheel");
	            Lang[type].Add("521", "Well");
	            Lang[type].Add("522", "coffin");
	            Lang[type].Add("523", "Big Anvil");
	            Lang[type].Add("524", "Scarecrow");
	            Lang[type].Add("525", "Stone pillar");
	            Lang[type].Add("526", "R.I.P");
	            Lang[type].Add("527", "Gold");
	            Lang[type].Add("528", "pig head");
	            Lang[type].Add("529", "forge");
	            Lang[type].Add("530", "skeleton flag");
	            Lang[type].Add("531", "flag");
	            Lang[type].Add("532", "Campfire 1");
	            Lang[type].Add("533", "Campfire 2");
	            Lang[type].Add("534", "stone tower");
	            Lang[type].Add("535", "bench");
	            Lang[type].Add("536", "box dummy");
	            Lang[type].Add("537", "box 1");
	            Lang[type].Add("538", "box 2");
	            Lang[type].Add("539", "lid box");
	            Lang[type].Add("540", "foodCart");
	            Lang[type].Add("541", "Cage");
	            Lang[type].Add("542", "Cabbage");
	            Lang[type].Add("543", "empty bucket");
	            Lang[type].Add("544", "water bucket");
	            Lang[type].Add("545", "bucket");
	            Lang[type].Add("546", "stacked Barrel 2");
	            Lang[type].Add("547", "empty Barrel");
	            Lang[type].Add("548", "gold Barrel");
	            Lang[type].Add("549", "coal Barrel");
	            Lang[type].Add("550", "Cabbage Barrel");
	            Lang[type].Add("551", "fixed Barrel");
	            Lang[type].Add("552", "Barrel");
	            Lang[type].Add("553", "Root Ax");
	            Lang[type].Add("554", "Arch");
	            Lang[type].Add("555", "tree 1");
	            Lang[type].Add("556", "Tree 2");
	            Lang[type].Add("557", "tent");
	            Lang[type].Add("558", "stone wall");
	            Lang[type].Add("559", "wagon");
	            Lang[type].Add("560", "stone");
	            Lang[type].Add("561", "Skeleton");
	
	            //601
	            Lang[type].Add("601", "stacked barrel");
	            // Block 601-658, 58 entries. "box" appears at 643 and 647, and "Sword" at 628 also
	            // matches key 517 in the previous block.
	            Lang[type].Add("602", "Gold box");
	            Lang[type].Add("603", "Stone Coffin");
	            Lang[type].Add("604", "emblem 1");
	            Lang[type].Add("605", "wheel");
	            Lang[type].Add("606", "Warrior corpse");
	            Lang[type].Add("607", "Pot");
	            Lang[type].Add("608", "Weapon Rack");
	            Lang[type].Add("609", "helmet");
	            Lang[type].Add("610", "Candle Stand");
	            Lang[type].Add("611", "Trap");
	            Lang[type].Add("612", "Brazier");
	            Lang[type].Add("613", "Chandelier");
	            Lang[type].Add("614", "fence");
	            Lang[type].Add("615", "Wooden torch");
	            Lang[type].Add("616", "Ladder");
	            Lang[type].Add("617", "Iron chain");
	            Lang[type].Add("618", "Potion 1");
	            Lang[type].Add("619", "skeleton pile");
	            Lang[type].Add("620", "secret door");
	            Lang[type].Add("621", "Pillar");
	            Lang[type].Add("622", "Alter");
	            Lang[type].Add("623", "Pot2");
	            Lang[type].Add("624", "Holy Cup");
	            Lang[type].Add("625", "torch");
	            Lang[type].Add("626", "Saw");
	            Lang[type].Add("627", "Hammer");
	            Lang[type].Add("628", "Sword");
	            Lang[type].Add("629", "chair");
	            Lang[type].Add("630", "Skull");
	            Lang[type].Add("631", "Skeleton 1");
	            Lang[type].Add("632", "Skeleton 2");
	            Lang[type].Add("633", "shield");
	            Lang[type].Add("634", "rug");
	            Lang[type].Add("635", "Potion 2");
	            Lang[type].Add("636", "Potion 3");
	            Lang[type].Add("637", "broken pot");
	            Lang[type].Add("638", "pot3");
	            Lang[type].Add("639", "Panks");
	            Lang[type].Add("640", "Torture tools");
	            Lang[type].Add("641", "Drawers");
	            Lang[type].Add("642", "Crown");
	            Lang[type].Add("643", "box");
	            Lang[type].Add("644", "body 1");
	            Lang[type].Add("645", "body 2");
	            Lang[type].Add("646", "gold");
	            Lang[type].Add("647", "box");
	            Lang[type].Add("648", "torture chair");
	            Lang[type].Add("649", "delicious dish");
	            Lang[type].Add("650", "candle");
	            Lang[type].Add("651", "Iron Prison");
	            Lang[type].Add("652", "bed");
	            Lang[type].Add("653", "Broken barrel");
	            Lang[type].Add("654", "barrel");
	            Lang[type].Add("655", "Torn Emblem");
	            Lang[type].Add("656", "Emblem 2");
	            Lang[type].Add("657", "AlchemyTable");
	            Lang[type].Add("658", "Door");
	
	            //701
	            Lang[type].Add("701", "Light");
	            // Block 701-753, 53 entries. "Red ladder" appears at 708 and 736. "Hammer" at 750
	            // repeats key 627's text, while "Nail Hammer" at 745 is distinct.
	            Lang[type].Add("702", "cement mixer");
	            Lang[type].Add("703", "red paint");
	            Lang[type].Add("704", "4 lights");
	            Lang[type].Add("705", "blue warning sign");
	            Lang[type].Add("706", "pipe bundle 1");
	            Lang[type].Add("707", "cement pile");
	            Lang[type].Add("708", "Red ladder");
	            Lang[type].Add("709", "stacked cement");
	            Lang[type].Add("710", "cement brick");
	            Lang[type].Add("711", "pipe 1");
	            Lang[type].Add("712", "yellow warning sign");
	            Lang[type].Add("713", "pipe bundle 2");
	            Lang[type].Add("714", "blue barrel");
	            Lang[type].Add("715", "red barrel");
	            Lang[type].Add("716", "pipe 2");
	            Lang[type].Add("717", "dirt");
	            Lang[type].Add("718", "stacked material 1");
	            Lang[type].Add("719", "stacked bricks");
	            Lang[type].Add("720", "2 lights");
	            Lang[type].Add("721", "Scaffolding");
	            Lang[type].Add("722", "container");
	            Lang[type].Add("723", "Gas Cylinder");
	            Lang[type].Add("724", "silver ladder");
	            Lang[type].Add("725", "Wheelbarrow");
	            Lang[type].Add("726", "blank wire");
	            Lang[type].Add("727", "wire");
	            Lang[type].Add("728", "Stacked Board");
	            Lang[type].Add("729", "Palette");
	            Lang[type].Add("730", "Horizontal Mesure");
	            Lang[type].Add("731", "Wooden Scaffold");
	            Lang[type].Add("732", "Gas Cylinder 2");
	            Lang[type].Add("733", "cement");
	            Lang[type].Add("734", "stacked material");
	            Lang[type].Add("735", "shovel");
	            Lang[type].Add("736", "Red ladder");
	            Lang[type].Add("737", "roller");
	            Lang[type].Add("738", "Red Brick");
	            Lang[type].Add("739", "toolbox");
	            Lang[type].Add("740", "Green Fuel");
	            Lang[type].Add("741", "Red Fuel");
	            Lang[type].Add("742", "bucket");
	            Lang[type].Add("743", "torch");
	            Lang[type].Add("744", "tape measure");
	            Lang[type].Add("745", "Nail Hammer");
	            Lang[type].Add("746", "paint");
	            Lang[type].Add("747", "red toolbox");
	            Lang[type].Add("748", "blue toolbox");
	            Lang[type].Add("749", "generator lights");
	            Lang[type].Add("750", "Hammer");
	            Lang[type].Add("751", "Grinder");
	            Lang[type].Add("752", "drill");
	            Lang[type].Add("753", "fuel Box");
	
	            //801
	            Lang[type].Add("801", "traffic light");
	            // Block 801-853, 53 entries. "mailbox" appears at 818 and 835. Values keep their
	            // mixed capitalization exactly as written.
	            Lang[type].Add("802", "Garden Shed");
	            Lang[type].Add("803", "EycycleBin");
	            Lang[type].Add("804", "Sign Folding 1");
	            Lang[type].Add("805", "Mint Car");
	            Lang[type].Add("806", "Phone booth");
	            Lang[type].Add("807", "Portable toilet");
	            Lang[type].Add("808", "Billboard 1");
	            Lang[type].Add("809", "Twin park lights");
	            Lang[type].Add("810", "Overflowing Dumpster");
	            Lang[type].Add("811", "Rotating Billboard");
	            Lang[type].Add("812", "Swing");
	            Lang[type].Add("813", "Billboard 2");
	            Lang[type].Add("814", "Billboard 3");
	            Lang[type].Add("815", "Fountain");
	            Lang[type].Add("816", "Post Office");
	            Lang[type].Add("817", "Wooden table");
	            Lang[type].Add("818", "mailbox");
	            Lang[type].Add("819", "pot 1");
	            Lang[type].Add("820", "pot 2");
	            Lang[type].Add("821", "Poster");
	            Lang[type].Add("822", "Sign Folding 2");
	            Lang[type].Add("823", "Rubbish bag");
	            Lang[type].Add("824", "Rubbish pile");
	            Lang[type].Add("825", "PowerBox");
	            Lang[type].Add("826", "Purple car");
	            Lang[type].Add("827", "Yellow car");
	            Lang[type].Add("828", "Beige Car");
	            Lang[type].Add("829", "Red car");
	            Lang[type].Add("830", "Blue Car");
	            Lang[type].Add("831", "Fire hydrant");
	            Lang[type].Add("832", "trash can");
	            Lang[type].Add("833", "Streetlight");
	            Lang[type].Add("834", "big box");
	            Lang[type].Add("835", "mailbox");
	            Lang[type].Add("836", "newspaper vending machine");
	            Lang[type].Add("837", "Billboard 4");
	            Lang[type].Add("838", "drink vending machine");
	            Lang[type].Add("839", "Planter");
	            Lang[type].Add("840", "Pallet");
	            Lang[type].Add("841", "Dog house");
	            Lang[type].Add("842", "Hotdog Cart");
	            Lang[type].Add("843", "Small box");
	            Lang[type].Add("844", "Wheelie Bin");
	            Lang[type].Add("845", "Phone Box");
	            Lang[type].Add("846", "Poster 2");
	            Lang[type].Add("847", "Hotel sign");
	            Lang[type].Add("848", "Slide");
	            Lang[type].Add("849", "Electronic Building");
	            Lang[type].Add("850", "Sign");
	            Lang[type].Add("851", "stone");
	            Lang[type].Add("852", "tree");
	            Lang[type].Add("853", "Bus stop");
	
	            //901
	            Lang[type].Add("901", "Boar Head");
	            // Block 901-958, 58 entries, with most values capitalized. Capitalization only
	            // affects the displayed text, since keys are digit strings.
	            Lang[type].Add("902", "Knight Armor");
	            Lang[type].Add("903", "Box");
	            Lang[type].Add("904", "Skull");
	            Lang[type].Add("905", "Throne");
	            Lang[type].Add("906", "Pork");
	            Lang[type].Add("907", "Chandelier");
	            Lang[type].Add("908", "Chair");
	            Lang[type].Add("909", "Emblem 1");
	            Lang[type].Add("910", "Barrel");
	            Lang[type].Add("911", "Bed");
	            Lang[type].Add("912", "Stacked barrel");
	            Lang[type].Add("913", "Barrel shelf");
	            Lang[type].Add("914", "Deer Head");
	            Lang[type].Add("915", "Meet Hook Rack");
	            Lang[type].Add("916", "Beef");
	            Lang[type].Add("917", "Stool");
	            Lang[type].Add("918", "Potion table");
	            Lang[type].Add("919", "Barrel Table");
	            Lang[type].Add("920", "Bench");
	            Lang[type].Add("921", "Emblem 2");
	            Lang[type].Add("922", "Small emblem");
	            Lang[type].Add("923", "Book wall shelf1");
	            Lang[type].Add("924", "Book wall shelf");
	            Lang[type].Add("925", "Stacked pork");
	            Lang[type].Add("926", "Desk");
	            Lang[type].Add("927", "Log");
	            Lang[type].Add("928", "Cushion");
	            Lang[type].Add("929", "Steak");
	            Lang[type].Add("930", "Sausage dish");
	            Lang[type].Add("931", "Soup pot");
	            Lang[type].Add("932", "Axe");
	            Lang[type].Add("933", "Shield");
	            Lang[type].Add("934", "Knife and Shield");
	            Lang[type].Add("935", "Crate");
	            Lang[type].Add("936", "Book shelf");
	            Lang[type].Add("937", "Ladder");
	            Lang[type].Add("938", "Pot");
	            Lang[type].Add("939", "Fixed barrel");
	            Lang[type].Add("940", "Fire Place");
	            Lang[type].Add("941", "Counter Gap");
	            Lang[type].Add("942", "Bellows");
	            Lang[type].Add("943", "Candle stand");
	            Lang[type].Add("944", "Stacked book 1");
	            Lang[type].Add("945", "Stacked book 2");
	            Lang[type].Add("946", "Crystal 1");
	            Lang[type].Add("947", "Crystal 2");
	            Lang[type].Add("948", "Bottle");
	            Lang[type].Add("949", "Wood Cup");
	            Lang[type].Add("950", "Candle Holder");
	            Lang[type].Add("951", "Candle");
	            Lang[type].Add("952", "Vase");
	            Lang[type].Add("953", "Potion 1");
	            Lang[type].Add("954", "Potion 2");
	            Lang[type].Add("955", "Stone fence");
	            Lang[type].Add("956", "small pillar");
	            Lang[type].Add("957", "Pillar");
	            Lang[type].Add("958", "Flame");
	
	            //1001
	            Lang[type].Add("1001", "Walkway1");
	            // Block 1001-1050, 50 entries. Keys reach four digits here. Dictionary keys are
	            // neither ordered nor numeric, so the blocks need no particular sequence, and each
	            // key must be the plain decimal text.
	            Lang[type].Add("1002", "Chair");
	            Lang[type].Add("1003", "LockBox");
	            Lang[type].Add("1004", "box 1");
	            Lang[type].Add("1005", "box 2");
	            Lang[type].Add("1006", "fire extinguisher");
	            Lang[type].Add("1007", "mattress");
	            Lang[type].Add("1008", "sewer pipe 1");
	            Lang[type].Add("1009", "cart");
	            Lang[type].Add("1010", "light");
	            Lang[type].Add("1011", "locker");
	            Lang[type].Add("1012", "lantern");
	            Lang[type].Add("1013", "sewage pipe 2");
	            Lang[type].Add("1014", "mousetrap");
	            Lang[type].Add("1015", "semiconductor");
	            Lang[type].Add("1016", "Walkway2");
	            Lang[type].Add("1017", "Wooden plate");
	            Lang[type].Add("1018", "sofa");
	            Lang[type].Add("1019", "sewer gate");
	            Lang[type].Add("1020", "valve");
	            Lang[type].Add("1021", "pipe 1");
	            Lang[type].Add("1022", "pipe 2");
	            Lang[type].Add("1023", "Walkway3");
	            Lang[type].Add("1024", "boat");
	            Lang[type].Add("1025", "Jam");
	            Lang[type].Add("1026", "Emergency Box");
	            Lang[type].Add("1027", "beer");
	            Lang[type].Add("1028", "computer");
	            Lang[type].Add("1029", "broken chair");
	            Lang[type].Add("1030", "book");
	            Lang[type].Add("1031", "bucket");
	            Lang[type].Add("1032", "red can");
	            Lang[type].Add("1033", "blue can");
	            Lang[type].Add("1034", "emergency cabinet");
	            Lang[type].Add("1035", "Bunker Light");
	            Lang[type].Add("1036", "Generator");
	            Lang[type].Add("1037", "debris");
	            Lang[type].Add("1038", "canteen");
	            Lang[type].Add("1039", "wine");
	            Lang[type].Add("1040", "semiconductor 2");
	            Lang[type].Add("1041","open box");
	            Lang[type].Add("1042", "stand");
	            Lang[type].Add("1043", "WalkieTalkie");
	            Lang[type].Add("1044","ToiletPaper");
	            Lang[type].Add("1045","cement block");
	            Lang[type].Add("1046", "Trash");
	            Lang[type].Add("1047", "Iron door");
	            Lang[type].Add("1048", "spider");
	            Lang[type].Add("1049", "broom");
	            Lang[type].Add("1050", "delicious dish");
	
	            //1101
	            Lang[type].Add("1101", "Desk");
	            // Block 1101-1160, 60 entries. Several numbered pairs such as "Bag 1" and "Bag 2",
	            // or "File 1" and "File 2", are separate keys.
	            Lang[type].Add("1102", "Bag 1");
	            Lang[type].Add("1103", "Trash");
	            Lang[type].Add("1104", "Chair");
	            Lang[type].Add("1105", "Box");
	            Lang[type].Add("1106", "Water purifier");
	            Lang[type].Add("1107", "Pinboard");
	            Lang[type].Add("1108", "Frame 1");
	            Lang[type].Add("1109", "Monitor");
	            Lang[type].Add("1110", "Pollen 1");
	            Lang[type].Add("1111", "Gift 1");
	            Lang[type].Add("1112", "Cake");
	            Lang[type].Add("1113", "Gift 2");
	            Lang[type].Add("1114", "Pencil case 1");
	            Lang[type].Add("1115", "Pencil case 2");
	            Lang[type].Add("1116", "Bag 2");
	            Lang[type].Add("1117", "Bag 3");
	            Lang[type].Add("1118", "Secondary bag 1");
	            Lang[type].Add("1119", "Secondary bag 2");
	            Lang[type].Add("1120", "Bag 4");
	            Lang[type].Add("1121", "Board eraser");
	            Lang[type].Add("1122", "Copier");
	            Lang[type].Add("1123", "Frame 2");
	            Lang[type].Add("1124", "Pollen 2");
	            Lang[type].Add("1125", "Blind");
	            Lang[type].Add("1126", "Pollen 3");
	            Lang[type].Add("1127", "Locker");
	            Lang[type].Add("1128", "Partition");
	            Lang[type].Add("1129", "Bed");
	            Lang[type].Add("1130", "Sofa");
	            Lang[type].Add("1131", "Wall decoration");
	            Lang[type].Add("1132", "Book");
	            Lang[type].Add("1133", "Memo");
	            Lang[type].Add("1134", "File box");
	            Lang[type].Add("1135", "Printer");
	            Lang[type].Add("1136", "Computer");
	            Lang[type].Add("1137", "Keyboard");
	            Lang[type].Add("1138", "Standing Light");
	            Lang[type].Add("1139", "Monitor 2");
	            Lang[type].Add("1140", "Clock");
	            Lang[type].Add("1141", "Locker 2");
	            Lang[type].Add("1142", "Documents 2");
	            Lang[type].Add("1143", "File");
	            Lang[type].Add("1144", "Gray file box");
	            Lang[type].Add("1145", "Book box");
	            Lang[type].Add("1146", "File 1");
	            Lang[type].Add("1147", "File 2");
	            Lang[type].Add("1148", "Pinboard 2");
	            Lang[type].Add("1149", "Whiteboard");
	            Lang[type].Add("1150", "Broom");
	            Lang[type].Add("1151", "Pollen 4");
	            Lang[type].Add("1152", "Cabinet");
	            Lang[type].Add("1153", "Cabinet 2");
	            Lang[type].Add("1154", "Door");
	            Lang[type].Add("1155", "Bookshelf");
	            Lang[type].Add("1156", "Fire extinguisher");
	            Lang[type].Add("1157", "Curtain");
	            Lang[type].Add("1158", "Ceiling TV");
	            Lang[type].Add("1159", "Desk chair");
	            Lang[type].Add("1160", "Lecture desk");
	
	            //1201
	            Lang[type].Add("1201", "Plastic Block1");
	            // Block 1201-1247, 47 entries. "Fuel Pipe" appears at 1210 and 1229.
	            Lang[type].Add("1202", "RoadCone1");
	            Lang[type].Add("1203", "Barrel");
	            Lang[type].Add("1204", "Metal Barrier1");
	            Lang[type].Add("1205", "Bag1");
	            Lang[type].Add("1206", "Tow Cart");
	            Lang[type].Add("1207", "Flood Light");
	            Lang[type].Add("1208", "AirConditioner");
	            Lang[type].Add("1209", "Wall");
	            Lang[type].Add("1210", "Fuel Pipe");
	            Lang[type].Add("1211", "Stair Truck1");
	            Lang[type].Add("1212", "Stair Truck2");
	            Lang[type].Add("1213", "Taxi");
	            Lang[type].Add("1214", "Tow Cart2");
	            Lang[type].Add("1215", "Small Plane1");
	            Lang[type].Add("1216", "Roof");
	            Lang[type].Add("1217", "RoadCone2");
	            Lang[type].Add("1218", "Windsock Pole");
	            Lang[type].Add("1219", "RoadCone Connecter");
	            Lang[type].Add("1220", "RoadCone3");
	            Lang[type].Add("1221", "Luggage Box1");
	            Lang[type].Add("1222", "Luggage Box2");
	            Lang[type].Add("1223", "Plastic Block2");
	            Lang[type].Add("1224", "Metal Barrier2");
	            Lang[type].Add("1225", "Airport Cabnet");
	            Lang[type].Add("1226", "Plane Cart");
	            Lang[type].Add("1227", "Sign");
	            Lang[type].Add("1228", "Fuel Tap");
	            Lang[type].Add("1229", "Fuel Pipe");
	            Lang[type].Add("1230", "Fence");
	            Lang[type].Add("1231", "Barrel2");
	            Lang[type].Add("1232", "Bag2");
	            Lang[type].Add("1233", "Bag3");
	            Lang[type].Add("1234", "Bag4");
	            Lang[type].Add("1235", "Bag5");
	            Lang[type].Add("1236", "Bag6");
	            Lang[type].Add("1237", "Bag7");
	            Lang[type].Add("1238", "Small Plane2");
	            Lang[type].Add("1239", "Metal Box");
	            Lang[type].Add("1240", "Luggage Ramp");
	            Lang[type].Add("1241", "Helicopter");
	            Lang[type].Add("1242", "Fuel Truck");
	            Lang[type].Add("1243", "Air Bus");
	            Lang[type].Add("1244", "Tow Car");
	            Lang[type].Add("1245", "Air Sign");
	            Lang[type].Add("1246", "RoadCone4");
	            Lang[type].Add("1247", "Shed");
	
	            //1301
	            Lang[type].Add("1301", "Toilet");
	            // Block 1301-1342, 42 entries, the smallest numbered block.
	            Lang[type].Add("1302", "Hay 1");
	            Lang[type].Add("1303", "Rice");
	            Lang[type].Add("1304", "Barrow");
	            Lang[type].Add("1305", "Blue truck");
	            Lang[type].Add("1306", "White tractor");
	            Lang[type].Add("1307", "Red coop");
	            Lang[type].Add("1308", "Brown fence");
	            Lang[type].Add("1309", "Cow1");
	            Lang[type].Add("1310", "Trough");
	            Lang[type].Add("1311", "Blue coop");
	            Lang[type].Add("1312", "Apple tree");
	            Lang[type].Add("1313", "Orange tree");
	            Lang[type].Add("1314", "Tree");
	            Lang[type].Add("1315", "Red Tractor");
	            Lang[type].Add("1316", "Blue harvester");
	            Lang[type].Add("1317", "Haybaler");
	            Lang[type].Add("1318", "Green Tractor");
	            Lang[type].Add("1319", "Red Truck");
	            Lang[type].Add("1320", "Well");
	            Lang[type].Add("1321", "Haypile");
	            Lang[type].Add("1322", "Water Tower");
	            Lang[type].Add("1323", "Feed");
	            Lang[type].Add("1324", "Haybale stack");
	            Lang[type].Add("1325", "Hay 2");
	            Lang[type].Add("1326", "Scarecrow");
	            Lang[type].Add("1327", "Windmill");
	            Lang[type].Add("1328", "Cabbage");
	            Lang[type].Add("1329", "Corn");
	            Lang[type].Add("1330", "Carrot");
	            Lang[type].Add("1331", "White fence");
	            Lang[type].Add("1332", "Cow2");
	            Lang[type].Add("1333", "Black chicken");
	            Lang[type].Add("1334", "Chicken");
	            Lang[type].Add("1335", "Pig");
	            Lang[type].Add("1336", "Pitch Fork");
	            Lang[type].Add("1337", "Pumpkin");
	            Lang[type].Add("1338", "Box 1");
	            Lang[type].Add("1339", "Box 2");
	            Lang[type].Add("1340", "Bench");
	            Lang[type].Add("1341", "Clothesline");
	            Lang[type].Add("1342", "Barrel");
	
	            //1401
	            Lang[type].Add("1401", "Blue Beach Umbrella");
	            // Block 1401-1461, 61 entries. Key "1461" is the highest key this method adds in
	            // any branch.
	            Lang[type].Add("1402", "Palm tree");
	            Lang[type].Add("1403", "White Beach Chair");
	            Lang[type].Add("1404", "Jetski 1");
	            Lang[type].Add("1405", "Bar Chair");
	            Lang[type].Add("1406", "Beach Chair 1");
	            Lang[type].Add("1407", "Sand Tower 1");
	            Lang[type].Add("1408", "Life buoy");
	            Lang[type].Add("1409", "Blue Cooler Box");
	            Lang[type].Add("1410", "Blue Car");
	            Lang[type].Add("1411", "Blue Air Mattess");
	            Lang[type].Add("1412", "Rubber Tube 1");
	            Lang[type].Add("1413", "Surfboard Sail 1");
	            Lang[type].Add("1414", "Cocktail 1");
	            Lang[type].Add("1415", "Cocktail 2");
	            Lang[type].Add("1416", "Sun Cream");
	            Lang[type].Add("1417", "WaterBottle");
	            Lang[type].Add("1418", "Bottle");
	            Lang[type].Add("1419", "Stereo");
	            Lang[type].Add("1420", "Beach Chair 2");
	            Lang[type].Add("1421", "Green Air Mattess");
	            Lang[type].Add("1422", "Pink Air Mattess");
	            Lang[type].Add("1423", "Green Cooler Box");
	            Lang[type].Add("1424", "Suitcase 1");
	            Lang[type].Add("1425", "Suitcase 2");
	            Lang[type].Add("1426", "Travel Bag 1");
	            Lang[type].Add("1427", "Travel Bag 2");
	            Lang[type].Add("1428", "Sand Tower 2");
	            Lang[type].Add("1429", "Buoy 1");
	            Lang[type].Add("1430", "Buoy 2");
	            Lang[type].Add("1431", "Rubber Tube 2");
	            Lang[type].Add("1432", "Sign");
	            Lang[type].Add("1433", "Green Beach Umbrella");
	            Lang[type].Add("1434", "Wooden Beach Chair");
	            Lang[type].Add("1435", "Red Beach Chair");
	            Lang[type].Add("1436", "Bush");
	            Lang[type].Add("1437", "Surfboard 1");
	            Lang[type].Add("1438", "Surfboard 2");
	            Lang[type].Add("1439", "Red Sleeping bag");
	            Lang[type].Add("1440", "Blue Sleeping bag");
	            Lang[type].Add("1441", "Radio");
	            Lang[type].Add("1442", "Flippers");
	            Lang[type].Add("1443", "Blue Ball");
	            Lang[type].Add("1444", "Beach Ball 1");
	            Lang[type].Add("1445", "Beach Ball 2");
	            Lang[type].Add("1446", "Starfish");
	            Lang[type].Add("1447", "Opened Shell");
	            Lang[type].Add("1448", "Shell");
	            Lang[type].Add("1449", "Sand Bucket 1");
	            Lang[type].Add("1450", "Sand Bucket 2");
	            Lang[type].Add("1451", "IceCream");
	            Lang[type].Add("1452", "Diving Mask");
	            Lang[type].Add("1453", "Sand Shovel");
	            Lang[type].Add("1454", "Boat 1");
	            Lang[type].Add("1455", "Boat 2");
	            Lang[type].Add("1456", "Jetski 2");
	            Lang[type].Add("1457", "Surfboard Sail 2");
	            Lang[type].Add("1458", "Red Beach Umbrella");
	            Lang[type].Add("1459", "Rock");
	            Lang[type].Add("1460", "Green Car");
	            Lang[type].Add("1461", "Red Car");



            }
            else if(type == 1) // korean
            {
	            // Korean object names for index 1. This branch adds the same 837 keys as the
	            // English branch, block by block, so any key valid for Lang[0] is also present in
	            // Lang[1]. The values are written independently and do not always name the same
	            // thing as the English entry with that key.
	            Lang[type].Add("0", " ");
	            // The "[ffffff]" prefix is on every value from 1 through 244 in this branch,
	            // covering one more block than in the English branch.
	            Lang[type].Add("1", "[ffffff]소화기");
	            Lang[type].Add("2", "[ffffff]전화기");
	            Lang[type].Add("3", "[ffffff]소파");
	            Lang[type].Add("4", "[ffffff]모니터");
	            Lang[type].Add("5", "[ffffff]화이트보드");
	            Lang[type].Add("6", "[ffffff]의자");
	            Lang[type].Add("7", "[ffffff]파일박스");
	            Lang[type].Add("8", "[ffffff]박스");
	            Lang[type].Add("9", "[ffffff]키보드");
	            Lang[type].Add("10", "[ffffff]문서함");
	            Lang[type].Add("11", "[ffffff]정수기");
                Lang[type].Add("12", "[ffffff]춤추는사람");
                Lang[type].Add("13", "[ffffff]수납함");
                Lang[type].Add("14", "[ffffff]본체");
                Lang[type].Add("15", "[ffffff]메모지");
                Lang[type].Add("16", "[ffffff]빗자루");
                Lang[type].Add("17", "[ffffff]문서더미");
                Lang[type].Add("18", "[ffffff]화분");
                Lang[type].Add("19", "[ffffff]변기");
                Lang[type].Add("20", "[ffffff]캐비넷");
                Lang[type].Add("21", "[ffffff]의자");
                Lang[type].Add("22", "[ffffff]OHP");
                Lang[type].Add("23", "[ffffff]휴지통");
                Lang[type].Add("24", "[ffffff]의자");
                Lang[type].Add("25", "[ffffff]머그잔");
                Lang[type].Add("26", "[ffffff]소변기");
                Lang[type].Add("27", "[ffffff]화분");
                Lang[type].Add("28", "[ffffff]디스켓");
                Lang[type].Add("29", "[ffffff]미니선풍기");
                Lang[type].Add("30", "[ffffff]멀티탭");
                Lang[type].Add("31", "[ffffff]핀보드");
                Lang[type].Add("32", "[ffffff]복사기");
                Lang[type].Add("33", "[ffffff]듀얼모니터");
                Lang[type].Add("34", "[ffffff]스위치");
                Lang[type].Add("35", "[ffffff]블라인드");
                Lang[type].Add("36", "[ffffff]파일수납장");
                Lang[type].Add("37", "[ffffff]소파");
                Lang[type].Add("38", "[ffffff]열린박스");
                Lang[type].Add("39", "[ffffff]책더미");
                Lang[type].Add("40", "[ffffff]스탬플러");
                Lang[type].Add("41", "[ffffff]콘센트");
                Lang[type].Add("42", "[ffffff]액자");
                Lang[type].Add("43", "[ffffff]펜");
                Lang[type].Add("44", "[ffffff]문서함");
                Lang[type].Add("45", "[ffffff]잡지");
                Lang[type].Add("46", "[ffffff]청소카트");
                Lang[type].Add("47", "[ffffff]책상");
                Lang[type].Add("48", "[ffffff]락커");
                Lang[type].Add("49", "[ffffff]스탠딩조명");
                Lang[type].Add("50", "[ffffff]불");
                Lang[type].Add("51", "[ffffff]블라인드2");
                Lang[type].Add("52", "[ffffff]노트북");
                Lang[type].Add("53", "[ffffff]테이블");
                Lang[type].Add("54", "[ffffff]화일");
                Lang[type].Add("55", "[ffffff]회의용 전화기");
                Lang[type].Add("56", "[ffffff]화분");
                Lang[type].Add("57", "[ffffff]프린터");
                Lang[type].Add("58", "[ffffff]스캐너");
                Lang[type].Add("59", "[ffffff]벽시계");
	
	            //101
	            Lang[type].Add("101", "[ffffff]책");
	            // Block 101-162, 62 entries, as in English. Repeated names follow the English
	            // pattern, for example the same text at 104, 121, 132, 141 and 145.
	            Lang[type].Add("102", "[ffffff]화분");
	            Lang[type].Add("103", "[ffffff]자명종시계");
	            Lang[type].Add("104", "[ffffff]소파");
	            Lang[type].Add("105", "[ffffff]게임기");
	            Lang[type].Add("106", "[ffffff]세탁기");
	            Lang[type].Add("107", "[ffffff]스탠딩조명");
	            Lang[type].Add("108", "[ffffff]의자");
	            Lang[type].Add("109", "[ffffff]치킨");
	            Lang[type].Add("110", "[ffffff]변기");
	            Lang[type].Add("111", "[ffffff]스프");
	            Lang[type].Add("112", "[ffffff]컴퓨터");
	            Lang[type].Add("113", "[ffffff]촛대");
	            Lang[type].Add("114", "[ffffff]전자레인지");
	            Lang[type].Add("115", "[ffffff]키보드");
	            Lang[type].Add("116", "[ffffff]과일접시");
	            Lang[type].Add("117", "[ffffff]휴지통");
	            Lang[type].Add("118", "[ffffff]마우스");
	            Lang[type].Add("119", "[ffffff]젤리접시");
	            Lang[type].Add("120", "[ffffff]스탠딩조명");
	            Lang[type].Add("121", "[ffffff]소파");
	            Lang[type].Add("122", "[ffffff]구식TV");
	            Lang[type].Add("123", "[ffffff]의자");
	            Lang[type].Add("124", "[ffffff]DVD");
	            Lang[type].Add("125", "[ffffff]TV");
	            Lang[type].Add("126", "[ffffff]책");
	            Lang[type].Add("127", "[ffffff]모니터");
	            Lang[type].Add("128", "[ffffff]벽장식");
	            Lang[type].Add("129", "[ffffff]러그");
	            Lang[type].Add("130", "[ffffff]건조기");
	            Lang[type].Add("131", "[ffffff]상자");
	            Lang[type].Add("132", "[ffffff]소파");
	            Lang[type].Add("133", "[ffffff]수납장");
	            Lang[type].Add("134", "[ffffff]욕조");
	            Lang[type].Add("135", "[ffffff]휴지");
	            Lang[type].Add("136", "[ffffff]게임기");
	            Lang[type].Add("137", "[ffffff]홈바의자");
	            Lang[type].Add("138", "[ffffff]안테나");
	            Lang[type].Add("139", "[ffffff]포크");
	            Lang[type].Add("140", "[ffffff]화분");
	            Lang[type].Add("141", "[ffffff]소파");
	            Lang[type].Add("142", "[ffffff]의자");
	            Lang[type].Add("143", "[ffffff]화분");
	            Lang[type].Add("144", "[ffffff]쿠션");
	            Lang[type].Add("145", "[ffffff]소파");
	            Lang[type].Add("146", "[ffffff]대형TV");
	            Lang[type].Add("147", "[ffffff]액자");
	            Lang[type].Add("148", "[ffffff]오븐");
	            Lang[type].Add("149", "[ffffff]조종기");
	            Lang[type].Add("150", "[ffffff]화분");
	            Lang[type].Add("151", "[ffffff]불");
	            Lang[type].Add("152", "[ffffff]춤추는 사람");
	            Lang[type].Add("153", "[ffffff]스피커");
	            Lang[type].Add("154", "[ffffff]발매트");
	            Lang[type].Add("155", "[ffffff]선반");
	            Lang[type].Add("156", "[ffffff]닭요리");
	            Lang[type].Add("157", "[ffffff]수건");
	            Lang[type].Add("158", "[ffffff]욕실솔");
	            Lang[type].Add("159", "[ffffff]침대");
	            Lang[type].Add("160", "[ffffff]스탠딩조명");
	            Lang[type].Add("161", "[ffffff]식기건조대");
	            Lang[type].Add("162", "[ffffff]상자");

                //201
                Lang[type].Add("201", "[ffffff]바리케이트");
                // Block 201-244, 44 entries, still prefixed. The same text appears at 203 and 244,
                // and at 230 and 235.
                Lang[type].Add("202", "[ffffff]스피커");
                Lang[type].Add("203", "[ffffff]미사일");
                Lang[type].Add("204", "[ffffff]드럼통1");
                Lang[type].Add("205", "[ffffff]돌뿌리");
                Lang[type].Add("206", "[ffffff]감시탑");
                Lang[type].Add("207", "[ffffff]연료통");
                Lang[type].Add("208", "[ffffff]무기함1");
                Lang[type].Add("209", "[ffffff]전선통");
                Lang[type].Add("210", "[ffffff]표적1");
                Lang[type].Add("211", "[ffffff]야자수");
                Lang[type].Add("212", "[ffffff]무기함2");
                Lang[type].Add("213", "[ffffff]잔해");
                Lang[type].Add("214", "[ffffff]드럼통2");
                Lang[type].Add("215", "[ffffff]벽");
                Lang[type].Add("216", "[ffffff]흙돌");
                Lang[type].Add("217", "[ffffff]무기함3");
                Lang[type].Add("218", "[ffffff]박스1");
                Lang[type].Add("219", "[ffffff]라이트");
                Lang[type].Add("220", "[ffffff]표적2");
                Lang[type].Add("221", "[ffffff]박스2");
                Lang[type].Add("222", "[ffffff]무기함4");
                Lang[type].Add("223", "[ffffff]타이어");
                Lang[type].Add("224", "[ffffff]기둥뿌리");
                Lang[type].Add("225", "[ffffff]참호");
                Lang[type].Add("226", "[ffffff]드럼통3");
                Lang[type].Add("227", "[ffffff]무기함5");
                Lang[type].Add("228", "[ffffff]철창");
                Lang[type].Add("229", "[ffffff]전봇대");
                Lang[type].Add("230", "[ffffff]기관총");
                Lang[type].Add("231", "[ffffff]레이더");
                Lang[type].Add("232", "[ffffff]레이더차");
                Lang[type].Add("233", "[ffffff]소총");
                Lang[type].Add("234", "[ffffff]수류탄");
                Lang[type].Add("235", "[ffffff]기관총");
                Lang[type].Add("236", "[ffffff]바주카");
                Lang[type].Add("237", "[ffffff]저격총");
                Lang[type].Add("238", "[ffffff]구급차");
                Lang[type].Add("239", "[ffffff]포신");
                Lang[type].Add("240", "[ffffff]장갑차");
                Lang[type].Add("241", "[ffffff]트럭");
                Lang[type].Add("242", "[ffffff]장갑차2");
                Lang[type].Add("243", "[ffffff]잔해2");
                Lang[type].Add("244", "[ffffff]미사일");
	
	            //301
	            Lang[type].Add("301", "돼지인형");
	            // Block 301-370, 70 entries. From this block to the end of the branch values carry
	            // no prefix, matching the English branch from 201 on.
	            Lang[type].Add("302", "음료기계");
	            Lang[type].Add("303", "우유");
	            Lang[type].Add("304", "금목걸이");
	            Lang[type].Add("305", "목걸이함");
	            Lang[type].Add("306", "받침대더미");
	            Lang[type].Add("307", "오락기");
	            Lang[type].Add("308", "뽑기기계");
	            Lang[type].Add("309", "섹소폰");
	            Lang[type].Add("310", "화분1");
	            Lang[type].Add("311", "화분2");
	            Lang[type].Add("312", "강아지인형");
	            Lang[type].Add("313", "병아리인형");
	            Lang[type].Add("314", "고양이인형");
	            Lang[type].Add("315", "선글라스거치대");
	            Lang[type].Add("316", "스피커");
	            Lang[type].Add("317", "슬러쉬기계");
	            Lang[type].Add("318", "경고판");
	            Lang[type].Add("319", "카트");
	            Lang[type].Add("320", "상자");
	            Lang[type].Add("321", "티슈");
	            Lang[type].Add("322", "통조림");
	            Lang[type].Add("323", "생수");
	            Lang[type].Add("324", "시리얼");
	            Lang[type].Add("325", "휴지통");
	            Lang[type].Add("326", "반지함");
	            Lang[type].Add("327", "종이더미");
	            Lang[type].Add("328", "주문종이");
	            Lang[type].Add("329", "은목걸이");
	            Lang[type].Add("330", "청소도구");
	            Lang[type].Add("331", "천정TV");
	            Lang[type].Add("332", "돈다발");
	            Lang[type].Add("333", "마네킹");
	            Lang[type].Add("334", "전자피아노");
	            Lang[type].Add("335", "기타1");
	            Lang[type].Add("336", "기타2");
	            Lang[type].Add("337", "드럼");
	            Lang[type].Add("338", "헤드폰거치대");
	            Lang[type].Add("339", "소화기");
	            Lang[type].Add("340", "햄버거세트");
	            Lang[type].Add("341", "포스기계");
	            Lang[type].Add("342", "컵");
	            Lang[type].Add("343", "커피머신");
	            Lang[type].Add("344", "CD케이스");
	            Lang[type].Add("345", "장난감자동차");
	            Lang[type].Add("346", "서류가방");
	            Lang[type].Add("347", "벤치");
	            Lang[type].Add("348", "바구니");
	            Lang[type].Add("349", "오락기2");
	            Lang[type].Add("350", "오락기3");
	            Lang[type].Add("351", "수박");
	            Lang[type].Add("352", "파인애플");
	            Lang[type].Add("353", "바나나");
	            Lang[type].Add("354", "고기");
	            Lang[type].Add("355", "감자튀김");
	            Lang[type].Add("356", "케이크");
	            Lang[type].Add("357", "옷1");
	            Lang[type].Add("358", "옷2");
	            Lang[type].Add("359", "손목시계");
	            Lang[type].Add("360", "마네킹2");
	            Lang[type].Add("361", "마네킹3");
	            Lang[type].Add("362", "옷랙");
	            Lang[type].Add("363", "신발");
	            Lang[type].Add("364", "튀김채");
	            Lang[type].Add("365", "자판기");
	            Lang[type].Add("366", "ATM");
	            Lang[type].Add("367", "옷선반");
	            Lang[type].Add("368", "오토바이1");
	            Lang[type].Add("369", "오토바이2");
	            Lang[type].Add("370", "레코드함");
	
	            //401
	            Lang[type].Add("401", "변기");
	            // Block 401-458, 58 entries, the same key range as the English block.
	            Lang[type].Add("402", "구급함");
	            Lang[type].Add("403", "소파1");
	            Lang[type].Add("404", "책");
	            Lang[type].Add("405", "목욕탕");
	            Lang[type].Add("406", "조명");
	            Lang[type].Add("407", "샹들리에");
	            Lang[type].Add("408", "휠체어");
	            Lang[type].Add("409", "액자1");
	            Lang[type].Add("410", "박스");
	            Lang[type].Add("411", "벽돌");
	            Lang[type].Add("412", "랜턴");
	            Lang[type].Add("413", "쥐덫");
	            Lang[type].Add("414", "통조림");
	            Lang[type].Add("415", "반도체1");
	            Lang[type].Add("416", "반도체2");
	            Lang[type].Add("417", "드라이버");
	            Lang[type].Add("418", "잼");
	            Lang[type].Add("419", "소화기");
	            Lang[type].Add("420", "음료");
	            Lang[type].Add("421", "부서진 샹들리에");
	            Lang[type].Add("422", "천정갓등");
	            Lang[type].Add("423", "박스2");
	            Lang[type].Add("424", "시체");
	            Lang[type].Add("425", "발판");
	            Lang[type].Add("426", "장난감");
	            Lang[type].Add("427", "인형");
	            Lang[type].Add("428", "넘어진 유모차");
	            Lang[type].Add("429", "유모차");
	            Lang[type].Add("430", "화장지");
	            Lang[type].Add("431", "액자2");
	            Lang[type].Add("432", "액자3");
	            Lang[type].Add("433", "구급카트");
	            Lang[type].Add("434", "매트리스");
	            Lang[type].Add("435", "캐리어");
	            Lang[type].Add("436", "링거스탠드");
	            Lang[type].Add("437", "보조테이블");
	            Lang[type].Add("438", "어항");
	            Lang[type].Add("439", "장난감집");
	            Lang[type].Add("440", "십자가");
	            Lang[type].Add("441", "박스3");
	            Lang[type].Add("442", "박스4");
	            Lang[type].Add("443", "안전콘");
	            Lang[type].Add("444", "넘어진의자");
	            Lang[type].Add("445", "의자");
	            Lang[type].Add("446", "컴퓨터");
	            Lang[type].Add("447", "부서진컴퓨터");
	            Lang[type].Add("448", "체스");
	            Lang[type].Add("449", "소파2");
	            Lang[type].Add("450", "짐수레");
	            Lang[type].Add("451", "열린박스");
	            Lang[type].Add("452", "바스킷");
	            Lang[type].Add("453", "휴지통");
	            Lang[type].Add("454", "침대");
	            Lang[type].Add("455", "옷장");
	            Lang[type].Add("456", "라디에이터");
	            Lang[type].Add("457", "부서진 침대");
	            Lang[type].Add("458", "큰액자");
	
	            //501
	            Lang[type].Add("501", "빨랫줄");
	            // Block 501-561, 61 entries. The same text is stored at 503 and 545, so names
	            // repeat within this block as well.
	            Lang[type].Add("502", "볏짚");
	            Lang[type].Add("503", "빈통");
	            Lang[type].Add("504", "모루");
	            Lang[type].Add("505", "호박");
	            Lang[type].Add("506", "여물통");
	            Lang[type].Add("507", "과녁");
	            Lang[type].Add("508", "울타리");
	            Lang[type].Add("509", "긴상자");
	            Lang[type].Add("510", "쌓인통");
	            Lang[type].Add("511", "의문의 기둥");
	            Lang[type].Add("512", "사탕나무");
	            Lang[type].Add("513", "벚꽃나무");
	            Lang[type].Add("514", "나무");
	            Lang[type].Add("515", "돌더미");
	            Lang[type].Add("516", "버섯");
	            Lang[type].Add("517", "칼");
	            Lang[type].Add("518", "지팡이");
	            Lang[type].Add("519", "도끼");
	            Lang[type].Add("520", "수레바퀴");
	            Lang[type].Add("521", "우물");
	            Lang[type].Add("522", "관");
	            Lang[type].Add("523", "큰모루");
	            Lang[type].Add("524", "허수아비");
	            Lang[type].Add("525", "돌기둥");
	            Lang[type].Add("526", "묘비");
	            Lang[type].Add("527", "금괴");
	            Lang[type].Add("528", "돼지머리");
	            Lang[type].Add("529", "화덕");
	            Lang[type].Add("530", "해골깃발");
	            Lang[type].Add("531", "깃발");
	            Lang[type].Add("532", "캠프파이어1");
	            Lang[type].Add("533", "캠프파이어2");
	            Lang[type].Add("534", "돌탑");
	            Lang[type].Add("535", "벤치");
	            Lang[type].Add("536", "상자더미");
	            Lang[type].Add("537", "상자1");
	            Lang[type].Add("538", "상자2");
	            Lang[type].Add("539", "뚜껑달린상자");
	            Lang[type].Add("540", "수레");
	            Lang[type].Add("541", "철창");
	            Lang[type].Add("542", "야채");
	            Lang[type].Add("543", "빈양동이");
	            Lang[type].Add("544", "물양동이");
	            Lang[type].Add("545", "빈통");
	            Lang[type].Add("546", "쌓인통2");
	            Lang[type].Add("547", "빈통2");
	            Lang[type].Add("548", "금괴통");
	            Lang[type].Add("549", "석탄통");
	            Lang[type].Add("550", "야채통");
	            Lang[type].Add("551", "고정된통");
	            Lang[type].Add("552", "뚜껑있는통");
	            Lang[type].Add("553", "나무도끼");
	            Lang[type].Add("554", "아치");
	            Lang[type].Add("555", "나무1");
	            Lang[type].Add("556", "나무2");
	            Lang[type].Add("557", "텐트");
	            Lang[type].Add("558", "돌담");
	            Lang[type].Add("559", "집수레");
	            Lang[type].Add("560", "돌비석");
	            Lang[type].Add("561", "스켈레톤");
	
	            //601
	            Lang[type].Add("601", "쌓인통");
	            // Block 601-658, 58 entries. Keys 643 and 647 hold the same text, as in English.
	            Lang[type].Add("602", "금화상자");
	            Lang[type].Add("603", "관");
	            Lang[type].Add("604", "엠블럼1");
	            Lang[type].Add("605", "수레바퀴");
	            Lang[type].Add("606", "전사시신");
	            Lang[type].Add("607", "항아리");
	            Lang[type].Add("608", "무기거치대");
	            Lang[type].Add("609", "헬멧");
	            Lang[type].Add("610", "양초대");
	            Lang[type].Add("611", "함정");
	            Lang[type].Add("612", "화로");
	            Lang[type].Add("613", "샹들리에");
	            Lang[type].Add("614", "울타리");
	            Lang[type].Add("615", "나무토치");
	            Lang[type].Add("616", "사다리");
	            Lang[type].Add("617", "철체인");
	            Lang[type].Add("618", "시약1");
	            Lang[type].Add("619", "해골더미");
	            Lang[type].Add("620", "비밀문");
	            Lang[type].Add("621", "기둥");
	            Lang[type].Add("622", "주문대");
	            Lang[type].Add("623", "항아리2");
	            Lang[type].Add("624", "성배");
	            Lang[type].Add("625", "토치");
	            Lang[type].Add("626", "톱");
	            Lang[type].Add("627", "망치");
	            Lang[type].Add("628", "검");
	            Lang[type].Add("629", "의자");
	            Lang[type].Add("630", "해골");
	            Lang[type].Add("631", "스켈레톤1");
	            Lang[type].Add("632", "스켈레톤2");
	            Lang[type].Add("633", "방패");
	            Lang[type].Add("634", "러그");
	            Lang[type].Add("635", "시약2");
	            Lang[type].Add("636", "시약3");
	            Lang[type].Add("637", "깨진 항아리");
	            Lang[type].Add("638", "냄비");
	            Lang[type].Add("639", "자재");
	            Lang[type].Add("640", "고문도구");
	            Lang[type].Add("641", "서랍장");
	            Lang[type].Add("642", "왕관");
	            Lang[type].Add("643", "상자");
	            Lang[type].Add("644", "시신1");
	            Lang[type].Add("645", "시신2");
	            Lang[type].Add("646", "금화");
	            Lang[type].Add("647", "상자");
	            Lang[type].Add("648", "고문의자");
	            Lang[type].Add("649", "맛있는 요리");
	            Lang[type].Add("650", "양초");
	            Lang[type].Add("651", "쇠감옥");
	            Lang[type].Add("652", "침대");
	            Lang[type].Add("653", "깨진통");
	            Lang[type].Add("654", "통");
	            Lang[type].Add("655", "찢어진 엠블럼");
	            Lang[type].Add("656", "엠블럼2");
	            Lang[type].Add("657", "실험대");
	            Lang[type].Add("658", "문");
	
	            //701
	            Lang[type].Add("701", "조명");
	            // Block 701-753, 53 entries. Keys 708 and 736 hold the same text, matching the
	            // repeat in English.
	            Lang[type].Add("702", "시멘트믹서");
	            Lang[type].Add("703", "빨간페인트");
	            Lang[type].Add("704", "4조명");
	            Lang[type].Add("705", "파란경고판");
	            Lang[type].Add("706", "파이프묶음1");
	            Lang[type].Add("707", "시멘트더미");
	            Lang[type].Add("708", "빨간사다리");
	            Lang[type].Add("709", "쌓인시멘트");
	            Lang[type].Add("710", "시멘트벽돌");
	            Lang[type].Add("711", "파이프1");
	            Lang[type].Add("712", "노란경고판");
	            Lang[type].Add("713", "파이프묶음2");
	            Lang[type].Add("714", "파란통");
	            Lang[type].Add("715", "빨간통");
	            Lang[type].Add("716", "파이프2");
	            Lang[type].Add("717", "흙더미");
	            Lang[type].Add("718", "쌓인자재1");
	            Lang[type].Add("719", "쌓인벽돌");
	            Lang[type].Add("720", "2조명");
	            Lang[type].Add("721", "작업대");
	            Lang[type].Add("722", "컨테이너");
	            Lang[type].Add("723", "가스통1");
	            Lang[type].Add("724", "은색사다리");
	            Lang[type].Add("725", "수레");
	            Lang[type].Add("726", "빈와이어");
	            Lang[type].Add("727", "와이어");
	            Lang[type].Add("728", "합판");
	            Lang[type].Add("729", "파레트");
	            Lang[type].Add("730", "수평자");
	            Lang[type].Add("731", "나무발판");
	            Lang[type].Add("732", "가스통2");
	            Lang[type].Add("733", "시멘트");
	            Lang[type].Add("734", "쌓인자재");
	            Lang[type].Add("735", "삽");
	            Lang[type].Add("736", "빨간사다리");
	            Lang[type].Add("737", "롤러");
	            Lang[type].Add("738", "빨간벽돌");
	            Lang[type].Add("739", "공구함");
	            Lang[type].Add("740", "초록기름통");
	            Lang[type].Add("741", "빨간기름통");
	            Lang[type].Add("742", "양동이");
	            Lang[type].Add("743", "토치");
	            Lang[type].Add("744", "줄자");
	            Lang[type].Add("745", "타카");
	            Lang[type].Add("746", "페인트통");
	            Lang[type].Add("747", "빨간공구함");
	            Lang[type].Add("748", "파란공구함");
	            Lang[type].Add("749", "발전기조명");
	            Lang[type].Add("750", "망치");
	            Lang[type].Add("751", "그라인더");
	            Lang[type].Add("752", "드릴");
	            Lang[type].Add("753", "연료함");
	
	            //801
	            Lang[type].Add("801", "신호등");
	            // Block 801-853, 53 entries, the same key range as the English block.
	            Lang[type].Add("802", "관리소");
	            Lang[type].Add("803", "휴지통");
	            Lang[type].Add("804", "입간판1");
	            Lang[type].Add("805", "민트색자동차");
	            Lang[type].Add("806", "전화부스");
	            Lang[type].Add("807", "간이화장실");
	            Lang[type].Add("808", "광고게시판1");
	            Lang[type].Add("809", "쌍가로등");
	            Lang[type].Add("810", "넘치는 쓰레기 수거통");
	            Lang[type].Add("811", "회전광고판");
	            Lang[type].Add("812", "그네");
	            Lang[type].Add("813", "광고판1");
	            Lang[type].Add("814", "광고판2");
	            Lang[type].Add("815", "분수대");
	            Lang[type].Add("816", "우체국");
	            Lang[type].Add("817", "나무테이블");
	            Lang[type].Add("818", "우체통");
	            Lang[type].Add("819", "화분1");
	            Lang[type].Add("820", "화분2");
	            Lang[type].Add("821", "포스터");
	            Lang[type].Add("822", "입간판2");
	            Lang[type].Add("823", "쓰레기봉투");
	            Lang[type].Add("824", "쓰레기더미");
	            Lang[type].Add("825", "배전반");
	            Lang[type].Add("826", "보라색자동차");
	            Lang[type].Add("827", "노란색승용차");
	            Lang[type].Add("828", "베이지색자동차");
	            Lang[type].Add("829", "빨간자동차");
	            Lang[type].Add("830", "파란자동차");
	            Lang[type].Add("831", "소화전");
	            Lang[type].Add("832", "쓰레기통");
	            Lang[type].Add("833", "가로등");
	            Lang[type].Add("834", "큰박스");
	            Lang[type].Add("835", "우편함");
	            Lang[type].Add("836", "신문자판기");
	            Lang[type].Add("837", "광고게시판2");
	            Lang[type].Add("838", "음료자판기");
	            Lang[type].Add("839", "화단");
	            Lang[type].Add("840", "파레트");
	            Lang[type].Add("841", "강아지집");
	            Lang[type].Add("842", "노점수레");
	            Lang[type].Add("843", "작은박스");
	            Lang[type].Add("844", "바퀴달린 쓰레기통");
	            Lang[type].Add("845", "공중전화기");
	            Lang[type].Add("846", "포스터2");
	            Lang[type].Add("847", "호텔간판");
	            Lang[type].Add("848", "미끄럼틀");
	            Lang[type].Add("849", "전자상가");
	            Lang[type].Add("850", "간판");
	            Lang[type].Add("851", "돌");
	            Lang[type].Add("852", "나무");
	            Lang[type].Add("853", "버스정류장");
	
	            //901
	            Lang[type].Add("901", "멧돼지 벽장식");
	            // Block 901-958, 58 entries, the same key range as the English block.
	            Lang[type].Add("902", "기사갑옷");
	            Lang[type].Add("903", "상자");
	            Lang[type].Add("904", "해골");
	            Lang[type].Add("905", "왕좌");
	            Lang[type].Add("906", "돼지고기");
	            Lang[type].Add("907", "샹들리에");
	            Lang[type].Add("908", "의자");
	            Lang[type].Add("909", "엠블럼1");
	            Lang[type].Add("910", "통");
	            Lang[type].Add("911", "침대");
	            Lang[type].Add("912", "쌓인통");
	            Lang[type].Add("913", "통선반");
	            Lang[type].Add("914", "사슴 벽장식");
	            Lang[type].Add("915", "고기선반");
	            Lang[type].Add("916", "소고기");
	            Lang[type].Add("917", "스툴");
	            Lang[type].Add("918", "실험테이블");
	            Lang[type].Add("919", "통테이블");
	            Lang[type].Add("920", "벤치");
	            Lang[type].Add("921", "엠블럼2");
	            Lang[type].Add("922", "작은 엠블럼");
	            Lang[type].Add("923", "벽선반1");
	            Lang[type].Add("924", "벽선반2");
	            Lang[type].Add("925", "쌓인돼지고기");
	            Lang[type].Add("926", "간이테이블");
	            Lang[type].Add("927", "통나무");
	            Lang[type].Add("928", "쿠션");
	            Lang[type].Add("929", "스테이크");
	            Lang[type].Add("930", "소시지요리");
	            Lang[type].Add("931", "스프냄비");
	            Lang[type].Add("932", "도끼");
	            Lang[type].Add("933", "방패");
	            Lang[type].Add("934", "칼과 방패");
	            Lang[type].Add("935", "상자");
	            Lang[type].Add("936", "책선반");
	            Lang[type].Add("937", "사다리");
	            Lang[type].Add("938", "냄비");
	            Lang[type].Add("939", "고정된 통");
	            Lang[type].Add("940", "바베큐");
	            Lang[type].Add("941", "테이블");
	            Lang[type].Add("942", "풀무");
	            Lang[type].Add("943", "양초스탠드");
	            Lang[type].Add("944", "쌓인책1");
	            Lang[type].Add("945", "쌓인책2");
	            Lang[type].Add("946", "크리스탈1");
	            Lang[type].Add("947", "크리스탈2");
	            Lang[type].Add("948", "병");
	            Lang[type].Add("949", "나무컵");
	            Lang[type].Add("950", "벽양초");
	            Lang[type].Add("951", "양촛대");
	            Lang[type].Add("952", "항아리");
	            Lang[type].Add("953", "포션1");
	            Lang[type].Add("954", "포션2");
	            Lang[type].Add("955", "돌울타리");
	            Lang[type].Add("956", "작은기둥");
	            Lang[type].Add("957", "기둥");
	            Lang[type].Add("958", "불");
	
	            //1001
	            Lang[type].Add("1001", "발판1");
	            // Block 1001-1050, 50 entries, the same key range as the English block.
	            Lang[type].Add("1002", "의자");
	            Lang[type].Add("1003", "캐리어");
	            Lang[type].Add("1004", "상자1");
	            Lang[type].Add("1005", "상자2");
	            Lang[type].Add("1006", "소화기");
	            Lang[type].Add("1007", "매트리스");
	            Lang[type].Add("1008", "하수관1");
	            Lang[type].Add("1009", "짐수레");
	            Lang[type].Add("1010", "조명");
	            Lang[type].Add("1011", "락커");
	            Lang[type].Add("1012", "랜턴");
	            Lang[type].Add("1013", "하수관2");
	            Lang[type].Add("1014", "쥐덫");
	            Lang[type].Add("1015", "반도체");
	            Lang[type].Add("1016", "발판2");
	            Lang[type].Add("1017", "나무판");
	            Lang[type].Add("1018", "소파");
	            Lang[type].Add("1019", "하수문");
	            Lang[type].Add("1020", "밸브");
	            Lang[type].Add("1021", "파이프1");
	            Lang[type].Add("1022", "파이프2");
	            Lang[type].Add("1023", "발판3");
	            Lang[type].Add("1024", "보트");
	            Lang[type].Add("1025", "잼");
	            Lang[type].Add("1026", "구급함");
	            Lang[type].Add("1027", "맥주");
	            Lang[type].Add("1028", "컴퓨터");
	            Lang[type].Add("1029", "넘어진 의자");
	            Lang[type].Add("1030", "책");
	            Lang[type].Add("1031", "양동이");
	            Lang[type].Add("1032", "빨간캔");
	            Lang[type].Add("1033", "파란캔");
	            Lang[type].Add("1034", "구급선반");
	            Lang[type].Add("1035", "벙커조명");
	            Lang[type].Add("1036", "발전기");
	            Lang[type].Add("1037", "잔해");
	            Lang[type].Add("1038", "수통");
	            Lang[type].Add("1039", "와인");
	            Lang[type].Add("1040", "반도체2");
	            Lang[type].Add("1041", "열린상자");
	            Lang[type].Add("1042", "수액스탠드");
	            Lang[type].Add("1043", "무전기");
	            Lang[type].Add("1044", "휴지");
	            Lang[type].Add("1045", "시멘트벽돌");
	            Lang[type].Add("1046", "휴지통");
	            Lang[type].Add("1047", "철창");
	            Lang[type].Add("1048", "거미");
	            Lang[type].Add("1049", "빗자루");
	            Lang[type].Add("1050", "맛있는 요리");
	
	            //1101
	            Lang[type].Add("1101", "책상");
	            // Block 1101-1160, 60 entries, the same key range as the English block.
	            Lang[type].Add("1102", "가방1");
	            Lang[type].Add("1103", "쓰레기통");
	            Lang[type].Add("1104", "의자");
	            Lang[type].Add("1105", "상자");
	            Lang[type].Add("1106", "정수기");
	            Lang[type].Add("1107", "핀보드");
	            Lang[type].Add("1108", "액자1");
	            Lang[type].Add("1109", "모니터");
	            Lang[type].Add("1110", "화분1");
	            Lang[type].Add("1111", "선물1");
	            Lang[type].Add("1112", "케이크");
	            Lang[type].Add("1113", "선물2");
	            Lang[type].Add("1114", "필통1");
	            Lang[type].Add("1115", "필통2");
	            Lang[type].Add("1116", "가방2");
	            Lang[type].Add("1117", "가방3");
	            Lang[type].Add("1118", "보조가방1");
	            Lang[type].Add("1119", "보조가방2");
	            Lang[type].Add("1120", "가방4");
	            Lang[type].Add("1121", "칠판지우개");
	            Lang[type].Add("1122", "복사기");
	            Lang[type].Add("1123", "액자2");
	            Lang[type].Add("1124", "화분2");
	            Lang[type].Add("1125", "블라인드");
	            Lang[type].Add("1126", "화분3");
	            Lang[type].Add("1127", "락커");
	            Lang[type].Add("1128", "칸막이");
	            Lang[type].Add("1129", "침대");
	            Lang[type].Add("1130", "소파");
	            Lang[type].Add("1131", "벽장식");
	            Lang[type].Add("1132", "책");
	            Lang[type].Add("1133", "메모지");
	            Lang[type].Add("1134", "서류함");
	            Lang[type].Add("1135", "프린터");
	            Lang[type].Add("1136", "컴퓨터");
	            Lang[type].Add("1137", "키보드");
	            Lang[type].Add("1138", "스탠딩조명");
	            Lang[type].Add("1139", "모니터2");
	            Lang[type].Add("1140", "시계");
	            Lang[type].Add("1141", "락커2");
	            Lang[type].Add("1142", "서류함2");
	            Lang[type].Add("1143", "파일함");
	            Lang[type].Add("1144", "회색파일함");
	            Lang[type].Add("1145", "책박스");
	            Lang[type].Add("1146", "파일1");
	            Lang[type].Add("1147", "파일2");
	            Lang[type].Add("1148", "핀보드2");
	            Lang[type].Add("1149", "화이트보드");
	            Lang[type].Add("1150", "빗자루");
	            Lang[type].Add("1151", "화분4");
	            Lang[type].Add("1152", "캐비넷");
	            Lang[type].Add("1153", "캐비넷2");
	            Lang[type].Add("1154", "문");
	            Lang[type].Add("1155", "책장");
	            Lang[type].Add("1156", "소화기");
	            Lang[type].Add("1157", "커튼");
	            Lang[type].Add("1158", "천정TV");
	            Lang[type].Add("1159", "책상의자");
	            Lang[type].Add("1160", "교탁");

	            //1201
	            Lang[type].Add("1201", "플라스틱벽1");
	            // Block 1201-1247, 47 entries. Keys 1210 and 1229 share one value here too.
	            Lang[type].Add("1202", "삼각콘1");
	            Lang[type].Add("1203", "드럼통");
	            Lang[type].Add("1204", "쇠울타리1");
	            Lang[type].Add("1205", "가방1");
	            Lang[type].Add("1206", "견인카트1");
	            Lang[type].Add("1207", "대형라이트");
	            Lang[type].Add("1208", "에어컨외풍기");
	            Lang[type].Add("1209", "시멘트벽");
	            Lang[type].Add("1210", "연료호스");
	            Lang[type].Add("1211", "계단트럭1");
	            Lang[type].Add("1212", "계단트럭2");
	            Lang[type].Add("1213", "택시");
	            Lang[type].Add("1214", "견인카트2");
	            Lang[type].Add("1215", "경비행기1");
	            Lang[type].Add("1216", "지붕");
	            Lang[type].Add("1217", "노란콘");
	            Lang[type].Add("1218", "풍량계");
	            Lang[type].Add("1219", "연결대");
	            Lang[type].Add("1220", "기둥콘");
	            Lang[type].Add("1221", "짐박스1");
	            Lang[type].Add("1222", "짐박스2");
	            Lang[type].Add("1223", "플라스틱벽2");
	            Lang[type].Add("1224", "쇠울타리2");
	            Lang[type].Add("1225", "공항캐비넷");
	            Lang[type].Add("1226", "비행기견인차");
	            Lang[type].Add("1227", "표지판");
	            Lang[type].Add("1228", "연료탭");
	            Lang[type].Add("1229", "연료호스");
	            Lang[type].Add("1230", "펜스");
	            Lang[type].Add("1231", "드럼통2");
	            Lang[type].Add("1232", "가방2");
	            Lang[type].Add("1233", "가방3");
	            Lang[type].Add("1234", "가방4");
	            Lang[type].Add("1235", "가방5");
	            Lang[type].Add("1236", "가방6");
	            Lang[type].Add("1237", "가방7");
	            Lang[type].Add("1238", "경비행기2");
	            Lang[type].Add("1239", "금속박스");
	            Lang[type].Add("1240", "짐램프");
	            Lang[type].Add("1241", "헬리콥터");
	            Lang[type].Add("1242", "연료트럭");
	            Lang[type].Add("1243", "버스");
	            Lang[type].Add("1244", "카트견인차");
	            Lang[type].Add("1245", "공항사인");
	            Lang[type].Add("1246", "삼각콘2");
	            Lang[type].Add("1247", "창고");
	
	            //1301
	            Lang[type].Add("1301", "화장실");
	            // Block 1301-1342, 42 entries, the same key range as the English block.
	            Lang[type].Add("1302", "건초1");
	            Lang[type].Add("1303", "벼");
	            Lang[type].Add("1304", "수레");
	            Lang[type].Add("1305", "파란트럭");
	            Lang[type].Add("1306", "흰트랙터");
	            Lang[type].Add("1307", "빨간닭장");
	            Lang[type].Add("1308", "갈색울타리");
	            Lang[type].Add("1309", "소");
	            Lang[type].Add("1310", "물통");
	            Lang[type].Add("1311", "파란닭장");
	            Lang[type].Add("1312", "사과나무");
	            Lang[type].Add("1313", "오렌지나무");
	            Lang[type].Add("1314", "나무");
	            Lang[type].Add("1315", "빨간트랙터");
	            Lang[type].Add("1316", "파란수확기");
	            Lang[type].Add("1317", "건초기계");
	            Lang[type].Add("1318", "초록트랙터");
	            Lang[type].Add("1319", "빨간트럭");
	            Lang[type].Add("1320", "우물");
	            Lang[type].Add("1321", "건초통");
	            Lang[type].Add("1322", "물타워");
	            Lang[type].Add("1323", "사료");
	            Lang[type].Add("1324", "건초더미");
	            Lang[type].Add("1325", "건초2");
	            Lang[type].Add("1326", "허수아비");
	            Lang[type].Add("1327", "풍차");
	            Lang[type].Add("1328", "양배추");
	            Lang[type].Add("1329", "옥수수");
	            Lang[type].Add("1330", "당근");
	            Lang[type].Add("1331", "흰울타리");
	            Lang[type].Add("1332", "젖소");
	            Lang[type].Add("1333", "검은닭");
	            Lang[type].Add("1334", "닭");
	            Lang[type].Add("1335", "돼지");
	            Lang[type].Add("1336", "갈퀴");
	            Lang[type].Add("1337", "호박");
	            Lang[type].Add("1338", "상자1");
	            Lang[type].Add("1339", "상자2");
	            Lang[type].Add("1340", "벤치");
	            Lang[type].Add("1341", "빨랫줄");
	            Lang[type].Add("1342", "통");
	
	            //1401
	            Lang[type].Add("1401", "파란 파라솔");
	            // Block 1401-1461, 61 entries, ending at "1461", the same last key as the English
	            // branch.
	            Lang[type].Add("1402", "야자수");
	            Lang[type].Add("1403", "흰 썬베드");
	            Lang[type].Add("1404", "제트스키 1");
	            Lang[type].Add("1405", "바 의자");
	            Lang[type].Add("1406", "해변의자 1");
	            Lang[type].Add("1407", "모래성 1");
	            Lang[type].Add("1408", "구명튜브");
	            Lang[type].Add("1409", "파란 아이스박스");
	            Lang[type].Add("1410", "파란색 자동차");
	            Lang[type].Add("1411", "파란 매트리스");
	            Lang[type].Add("1412", "고무튜브 1");
	            Lang[type].Add("1413", "윈드서핑보드 1");
	            Lang[type].Add("1414", "칵테일 1");
	            Lang[type].Add("1415", "칵테일 2");
	            Lang[type].Add("1416", "선크림");
	            Lang[type].Add("1417", "생수");
	            Lang[type].Add("1418", "음료");
	            Lang[type].Add("1419", "오디오");
	            Lang[type].Add("1420", "해변의자 2");
	            Lang[type].Add("1421", "녹색 매트리스");
	            Lang[type].Add("1422", "핑크색 매트리스");
	            Lang[type].Add("1423", "녹색 아이스박스");
	            Lang[type].Add("1424", "옷가방 1");
	            Lang[type].Add("1425", "옷가방 2");
	            Lang[type].Add("1426", "여행 가방 1");
	            Lang[type].Add("1427", "여행 가방 2");
	            Lang[type].Add("1428", "모래성 2");
	            Lang[type].Add("1429", "부표 1");
	            Lang[type].Add("1430", "부표 2");
	            Lang[type].Add("1431", "고무튜브 2");
	            Lang[type].Add("1432", "표지판");
	            Lang[type].Add("1433", "녹색 파라솔");
	            Lang[type].Add("1434", "나무 썬베드");
	            Lang[type].Add("1435", "빨간 썬베드");
	            Lang[type].Add("1436", "수풀");
	            Lang[type].Add("1437", "서핑보드 1");
	            Lang[type].Add("1438", "서핑보드 2");
	            Lang[type].Add("1439", "빨간 침낭");
	            Lang[type].Add("1440", "파란 침낭");
	            Lang[type].Add("1441", "라디오");
	            Lang[type].Add("1442", "오리발");
	            Lang[type].Add("1443", "파란공");
	            Lang[type].Add("1444", "비치볼 1");
	            Lang[type].Add("1445", "비치볼 2");
	            Lang[type].Add("1446", "불가사리");
	            Lang[type].Add("1447", "열린 조개");
	            Lang[type].Add("1448", "조개");
	            Lang[type].Add("1449", "모래통 1");
	            Lang[type].Add("1450", "모래통 2");
	            Lang[type].Add("1451", "아이스크림");
	            Lang[type].Add("1452", "수경");
	            Lang[type].Add("1453", "모래삽");
	            Lang[type].Add("1454", "보트 1");
	            Lang[type].Add("1455", "보트 2");
	            Lang[type].Add("1456", "제트스키 2");
	            Lang[type].Add("1457", "윈드서핑보드 2");
	            Lang[type].Add("1458", "빨간 파라솔");
	            Lang[type].Add("1459", "바위");
	            Lang[type].Add("1460", "초록색 자동차");
	            Lang[type].Add("1461", "빨간색 자동차");

            }
            else // CN
            {
                // Reached for 2, 3 and any type outside 0 to 4. Those types have no object block
                // of their own, so the names are written into Lang[0], not Lang[type], and that
                // slot must already exist.
                LangItemCreate(0);
            }
        }

        /// <summary>
        /// Reads from TableMgr's AI table through getAiLang, passing the static LangType rather
        /// than the stored preference.
        /// </summary>
        public string getAINAME()
        {
            // Only LangType is read and no preference is touched, so on a launch where the
            // preference exists but nothing has assigned LangType yet, this passes 5.
            return TableMgr.singleton._LangAiData_Table.getAiLang(LangType);
        }
        
        /// <summary>
        /// Allocates a new five-slot AIName array on every call and fills one slot. Index 0 or 4
        /// gets the 68 English entries, index 1 the 96 Korean entries, and any other type recurses
        /// with 0. Unlike LangItemCreate, it needs no earlier call, but it discards every list
        /// built before, so only the most recent call's slot holds names.
        /// </summary>
        private void AINameCreate(int type)
        {
            // Replaced wholesale, so building lists for two types in a row keeps only the second.
            AIName = new ArrayList[5];

            // 0 and 4 both take this branch, and type is the index, so the same Add calls fill
            // AIName[0] or AIName[4].
            if (type == 0 || type == 4) // english
            {
                // ArrayList holds items as object, so readers have to cast entries back to string.
                // Entries keep insertion order, so index i always gives the i-th Add below.
                AIName[type] = new ArrayList();
                // 68 entries, indexes 0 to 67. Unlike a Dictionary, ArrayList accepts repeated
                // values without throwing, and each entry is stored exactly as written, including
                // spaces and punctuation.
                AIName[type].Add("Krrrrr");
                AIName[type].Add("Hide.io");
                AIName[type].Add("SpiderMAN");
                AIName[type].Add("489432");
                AIName[type].Add("MYMYMYMY");
                AIName[type].Add("hideseek");
                AIName[type].Add("sctire");
                AIName[type].Add("T.T");
                AIName[type].Add("Jez");
                AIName[type].Add("asdasd");
                AIName[type].Add("TORRRRR");
                AIName[type].Add("g");
                AIName[type].Add("kkk");
                AIName[type].Add("oh");
                AIName[type].Add("Mike");
                AIName[type].Add("shark");
                AIName[type].Add("SOSOS");
                AIName[type].Add("spainM");
                AIName[type].Add("TAIWAN");
                AIName[type].Add("tt");
                AIName[type].Add("2315");
                AIName[type].Add("ArenaCloser");
                AIName[type].Add("song");
                AIName[type].Add("jedi");
                AIName[type].Add("ddd");
                AIName[type].Add("Recca");
                AIName[type].Add("good");
                AIName[type].Add("PlzKillMe");
                AIName[type].Add("Adam");
                AIName[type].Add("RX93");
                AIName[type].Add("Stable");
                AIName[type].Add("P.Z.T");
                AIName[type].Add("Killer");
                AIName[type].Add("ㅜ.ㅜ");
                AIName[type].Add("ㅡㅡ");
                AIName[type].Add("My");
                AIName[type].Add("Baby");
                AIName[type].Add("fewrga");
                AIName[type].Add("wwwwwww");
                AIName[type].Add("K I L L");
                AIName[type].Add("P.....");
                AIName[type].Add("Maker");
                AIName[type].Add("Lelor");
                AIName[type].Add(":)");
                AIName[type].Add("lol");
                AIName[type].Add("foxman");
                AIName[type].Add("totos");
                AIName[type].Add("99281982");
                AIName[type].Add("omainK");
                AIName[type].Add("1.34");
                AIName[type].Add("bin");
                AIName[type].Add("RWWWQQ");
                AIName[type].Add("ToonCha");
                AIName[type].Add("????");
                AIName[type].Add("Nihao");
                AIName[type].Add("socool");
                AIName[type].Add("coooooool");
                AIName[type].Add("Market");
                AIName[type].Add("6.6");
                AIName[type].Add("weapon");
                AIName[type].Add("Dont Touch");
                AIName[type].Add("V");
                AIName[type].Add("DDT");
                AIName[type].Add("Soccer");
                AIName[type].Add("8866");
                AIName[type].Add(". . . .");
                AIName[type].Add("Rollor");
                AIName[type].Add("zzzzz");
                
            }
            else if(type == 1) // korean
            {
                // Korean list, 96 entries, indexes 0 to 95. It is longer than the English list, so
                // code picking an entry must bound the index by the chosen list's Count rather
                // than by a fixed number.
                AIName[type] = new ArrayList();
	            AIName[type].Add("박미소");
	            AIName[type].Add("숨바꼭질달인");
	            AIName[type].Add("나찾아봐랔");
	            AIName[type].Add("최누리");
	            AIName[type].Add("스모키");
	            AIName[type].Add("치키차카");
	            AIName[type].Add("꼭꼭숨어라");
	            AIName[type].Add("술래에요");
	            AIName[type].Add("스테이지");
	            AIName[type].Add("BJ도롱뇽");
	            AIName[type].Add("만두가게");
	            AIName[type].Add("그네그네");
	            AIName[type].Add("ㅡ.ㅡ^");
	            AIName[type].Add("나찾으면바보");
	            AIName[type].Add("강력펀취");
	            AIName[type].Add("엄마야");
	            AIName[type].Add("흐흐흐");
	            AIName[type].Add("sakdjs");
	            AIName[type].Add("이게뭔겜");
	            AIName[type].Add("슬픈OrOl");
	            AIName[type].Add("염소가스");
	            AIName[type].Add("오죽했으면");
	            AIName[type].Add("뿌잉뿌잉");
	            AIName[type].Add("ㅡㅡㅡㅡㅡ");
	            AIName[type].Add("치게미니");
	            AIName[type].Add("(ㅅ)(ㅅ)");
	            AIName[type].Add("BJ방주");
	            AIName[type].Add("치느님");
	            AIName[type].Add("아메리카노");
	            AIName[type].Add("끄앜ㅋㅋ");
	            AIName[type].Add("ㅋㅋㅋㅋㅋㅋㅋ");
	            AIName[type].Add("사물입니다");
	            AIName[type].Add("접니다");
	            AIName[type].Add("*별*");
	            AIName[type].Add("Hide");
	            AIName[type].Add("1박2일");
	            AIName[type].Add("이수근");
	            AIName[type].Add("만장일치");
	            AIName[type].Add("1235423");
	            AIName[type].Add("KEYBOARD");
	            AIName[type].Add("이게뭐얔");
	            AIName[type].Add("아무것도아닙니다");
	            AIName[type].Add("못본척해줘");
	            AIName[type].Add("너무하잖아");
	            AIName[type].Add("마이클잭슨");
	            AIName[type].Add("트와이스");
	            AIName[type].Add("KIAAAAAAA!!");
	            AIName[type].Add("먼지나요");
	            AIName[type].Add("혼자있을꺼니까나가줘");
	            AIName[type].Add("꺼졍");
	            AIName[type].Add("NoNo");
	            AIName[type].Add("뿌지직");
	            AIName[type].Add("빨간구두");
	            AIName[type].Add("^^;;");
	            AIName[type].Add("엽떡맛있네");
	            AIName[type].Add("노브랜드");
	            AIName[type].Add("티확찢");
	            AIName[type].Add("루시우");
	            AIName[type].Add("재밌게놀아보자");
	            AIName[type].Add("비싼시계");
	            AIName[type].Add("빨리방학와랑");
	            AIName[type].Add("쉣더쀡");
	            AIName[type].Add("Death");
	            AIName[type].Add("끼랑깨랑");
	            AIName[type].Add("추워양");
	            AIName[type].Add("횬다이");
	            AIName[type].Add("GAMEOVER");
	            AIName[type].Add("페이커");
	            AIName[type].Add("정성을다하는국민의방");
	            AIName[type].Add("사기꾼");
	            AIName[type].Add("MC아리랑");
	            AIName[type].Add("동전이되어라");
	            AIName[type].Add("PLAY");
	            AIName[type].Add("인터넷");
	            AIName[type].Add("SKT TPA");
	            AIName[type].Add("리무진");
	            AIName[type].Add("오늘도멸치반찬");
	            AIName[type].Add("ㅇㅇㅇ");
	            AIName[type].Add("ㅇㅇ그건너ㅇㅇ");
	            AIName[type].Add("T없Ol맑은OrOl");
	            AIName[type].Add("다잡아줌");
	            AIName[type].Add("롤롤롤");
	            AIName[type].Add("곧크리스마스");
	            AIName[type].Add("오이옝");
	            AIName[type].Add("기말고사ㅠㅠ");
	            AIName[type].Add("자격증");
	            AIName[type].Add("푸르딩딩");
	            AIName[type].Add("Malcom");
	            AIName[type].Add("해리포터");
	            AIName[type].Add("삶은감자");
	            AIName[type].Add("내가바로");
	            AIName[type].Add("1577");
	            AIName[type].Add("공사중");
	            AIName[type].Add("먼치킨");
	            AIName[type].Add("와가테키오쿠라에");
	            AIName[type].Add("펑하고터지리");
            }
            else // China
            {
                // Reached for 2, 3, 5 and any other value. The recursive call replaces the array
                // this call allocated and fills AIName[0] only, so AIName[type] for the original
                // type stays null.
                AINameCreate(0);
            }
        }
        
    }


}
