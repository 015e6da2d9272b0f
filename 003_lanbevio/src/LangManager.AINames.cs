/*
 * Supplies names for computer-controlled players in two independent ways. getAINAME asks the
 * language table held by Game.TableMgr, keyed by LangType. AINameCreate builds hard-coded name
 * lists into the AIName field of this partial singleton. It takes an integer language code: codes
 * 0, 3 and 4 get the same 68 entries, codes 1 and 2 get 96 each, and any other code falls back to
 * building code 0. Entries are plain strings held as objects in ArrayLists, so readers of AIName
 * must cast them back to string.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using Game;
using PublicSysData;
using Game.Variable;

/// <summary>
/// 언어 관리 매니저
/// </summary> 
public partial class LangManager : Game.Singleton<LangManager>
{
    /// <summary>
    /// Looks up the computer-player name for the current LangType in the language table.
    /// </summary>
    public string getAINAME()
    {
        // The result comes entirely from the table object. This method reads LangType and never
        // touches AIName, so its answer does not depend on whether AINameCreate has run.
        return Game.TableMgr.singleton._LangAiData_Table.getAiLang(LangType);
    }

    /// <summary>
    /// Fills AIName with the name list for one language code. A new five-slot array is made on
    /// every call, so only the slot for this code is filled and any earlier lists are dropped.
    /// </summary>
    void AINameCreate(int type)
    {
        // Worked example: a call with 4 leaves slots 0 to 3 null and puts the English list in slot
        // 4. A call with 7 matches no branch, so the final else calls this method with 0, which
        // replaces the array again and fills only slot 0, since index 7 would not fit in five
        // slots. The recursion stops after one step because 0 always takes the first branch.
        AIName = new ArrayList[5];
        // Codes 0 and 4 share this English list of 68 names.
        if (type == 0 || type == 4)
        {
            // Indexing by type lets one branch serve both codes. The slot is always null here
            // because the array was just created.
            AIName[type] = new ArrayList();
            // Each Add appends at the next index, so this entry sits at index 0 and the last of
            // the 68 at index 67. Any code picking a name by index must stay below Count.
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
            // Entries are stored exactly as typed and need not use Latin script, even in this
            // list.
            AIName[type].Add("ㅜ.ㅜ");
            AIName[type].Add("ㅡㅡ");
            AIName[type].Add("My");
            AIName[type].Add("Baby");
            AIName[type].Add("fewrga");
            AIName[type].Add("wwwwwww");
            // Spaces inside an entry are kept, here and in ". . . ." below. Nothing in this method
            // trims, checks or limits the strings.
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
            // ArrayList accepts repeats, so nothing here would reject a duplicate name. This list
            // currently holds none.
            AIName[type].Add("zzzzz");
        }
        else if (type == 1)  //한국어
        {
            // This branch and the next write the literal index rather than type, which has the
            // same value inside the branch. The list here has 96 entries, indices 0 to 95.
            AIName[1] = new ArrayList();
            AIName[1].Add("홍길순");
            AIName[1].Add("숨바꼭질달인");
            AIName[1].Add("나찾아봐랔");
            AIName[1].Add("윤서아");
            AIName[1].Add("스모키");
            AIName[1].Add("치키차카");
            AIName[1].Add("꼭꼭숨어라");
            AIName[1].Add("술래에요");
            AIName[1].Add("스테이지");
            AIName[1].Add("BJ도롱뇽");
            AIName[1].Add("만두가게");
            AIName[1].Add("그네그네");
            AIName[1].Add("ㅡ.ㅡ^");
            AIName[1].Add("나찾으면바보");
            AIName[1].Add("강력펀취");
            AIName[1].Add("엄마야");
            AIName[1].Add("흐흐흐");
            // A few entries, such as this one and "Hide", "KEYBOARD" and "GAMEOVER" further down,
            // are Latin text. They sit at the same indices in the code-2 list.
            AIName[1].Add("sakdjs");
            AIName[1].Add("이게뭔겜");
            AIName[1].Add("슬픈OrOl");
            AIName[1].Add("염소가스");
            AIName[1].Add("오죽했으면");
            AIName[1].Add("뿌잉뿌잉");
            AIName[1].Add("ㅡㅡㅡㅡㅡ");
            AIName[1].Add("치게미니");
            AIName[1].Add("(ㅅ)(ㅅ)");
            AIName[1].Add("BJ방주");
            AIName[1].Add("치느님");
            AIName[1].Add("아메리카노");
            AIName[1].Add("끄앜ㅋㅋ");
            AIName[1].Add("ㅋㅋㅋㅋㅋㅋㅋ");
            AIName[1].Add("사물입니다");
            AIName[1].Add("접니다");
            AIName[1].Add("*별*");
            AIName[1].Add("Hide");
            AIName[1].Add("1박2일");
            AIName[1].Add("이수근");
            AIName[1].Add("만장일치");
            AIName[1].Add("1235423");
            AIName[1].Add("KEYBOARD");
            AIName[1].Add("이게뭐얔");
            AIName[1].Add("아무것도아닙니다");
            AIName[1].Add("못본척해줘");
            AIName[1].Add("너무하잖아");
            AIName[1].Add("마이클잭슨");
            AIName[1].Add("트와이스");
            AIName[1].Add("KIAAAAAAA!!");
            AIName[1].Add("먼지나요");
            // Entries vary widely in length, and no length limit is applied here.
            AIName[1].Add("혼자있을꺼니까나가줘");
            AIName[1].Add("꺼졍");
            AIName[1].Add("NoNo");
            AIName[1].Add("뿌지직");
            AIName[1].Add("빨간구두");
            AIName[1].Add("^^;;");
            AIName[1].Add("엽떡맛있네");
            AIName[1].Add("노브랜드");
            AIName[1].Add("티확찢");
            AIName[1].Add("루시우");
            AIName[1].Add("재밌게놀아보자");
            AIName[1].Add("비싼시계");
            AIName[1].Add("빨리방학와랑");
            AIName[1].Add("쉣더쀡");
            AIName[1].Add("Death");
            AIName[1].Add("끼랑깨랑");
            AIName[1].Add("추워양");
            AIName[1].Add("횬다이");
            AIName[1].Add("GAMEOVER");
            AIName[1].Add("페이커");
            AIName[1].Add("정성을다하는국민의방");
            AIName[1].Add("사기꾼");
            AIName[1].Add("MC아리랑");
            AIName[1].Add("동전이되어라");
            AIName[1].Add("PLAY");
            AIName[1].Add("인터넷");
            AIName[1].Add("SKT TPA");
            AIName[1].Add("리무진");
            AIName[1].Add("오늘도멸치반찬");
            AIName[1].Add("ㅇㅇㅇ");
            AIName[1].Add("ㅇㅇ그건너ㅇㅇ");
            AIName[1].Add("T없Ol맑은OrOl");
            AIName[1].Add("다잡아줌");
            AIName[1].Add("롤롤롤");
            AIName[1].Add("곧크리스마스");
            AIName[1].Add("오이옝");
            AIName[1].Add("기말고사ㅠㅠ");
            AIName[1].Add("자격증");
            AIName[1].Add("푸르딩딩");
            AIName[1].Add("Malcom");
            AIName[1].Add("해리포터");
            AIName[1].Add("삶은감자");
            AIName[1].Add("내가바로");
            AIName[1].Add("1577");
            AIName[1].Add("공사중");
            AIName[1].Add("먼치킨");
            AIName[1].Add("와가테키오쿠라에");
            // This is the last of the 96 entries; the code-2 list below has the same count.
            AIName[1].Add("펑하고터지리");
        }
        else if (type == 2) //일본
        {
            // This list has the same structure as code 1: 96 entries, with Latin-text entries such
            // as "sakdjs", "Hide", "1235423" and "PLAY" at the same indices. An index chosen for
            // one list is therefore in range for the other.
            AIName[2] = new ArrayList();
            AIName[2].Add("ホンギルスン");
            AIName[2].Add("かくれんぼ達人");
            AIName[2].Add("私見つけブワラᆿ");
            AIName[2].Add("ユンソア");
            AIName[2].Add("スモーキー");
            AIName[2].Add("チキチャカ");
            AIName[2].Add("しっかり隠れなさい");
            AIName[2].Add("鬼です");
            AIName[2].Add("ステージ");
            AIName[2].Add("BJサンショウウオ");
            AIName[2].Add("餃子の店");
            AIName[2].Add("振動振動");
            AIName[2].Add("ㅡ。ㅡ^");
            AIName[2].Add("や見つかった場合バカ");
            AIName[2].Add("強力ポンチュウィ");
            AIName[2].Add("母よ");
            AIName[2].Add("をもたらす");
            AIName[2].Add("sakdjs");
            AIName[2].Add("これムォンゲム");
            AIName[2].Add("悲しいOrOl");
            AIName[2].Add("塩素ガス");
            AIName[2].Add("しまいにたら");
            AIName[2].Add("プインプイン");
            AIName[2].Add("ㅡーーーー");
            AIName[2].Add("打つミニ");
            AIName[2].Add("（っ）（っ）");
            AIName[2].Add("BJ避難所");
            AIName[2].Add("チヌ様");
            AIName[2].Add("アメリカーノ");
            AIName[2].Add("クアクww");
            AIName[2].Add("だよwwwwwwww");
            AIName[2].Add("物事です");
            AIName[2].Add("私です");
            AIName[2].Add("*星*");
            AIName[2].Add("Hide");
            AIName[2].Add("1泊2日");
            AIName[2].Add("イ・スクン");
            AIName[2].Add("満場一致");
            AIName[2].Add("1235423");
            AIName[2].Add("KEYBOARD");
            AIName[2].Add("これムォヤク");
            AIName[2].Add("何もありません");
            AIName[2].Add("ぬふりしてくれ");
            AIName[2].Add("あまりにもじゃない");
            AIName[2].Add("マイケル・ジャクソン");
            AIName[2].Add("トワイス");
            // This is not identical to the code-1 entry at this index: it has a space before the
            // "!!", as "^^ ;;" below also does. Comparing names across the two lists as strings
            // would not match these.
            AIName[2].Add("KIAAAAAAA !!");
            AIName[2].Add("ほこりか");
            AIName[2].Add("一人で居るから私がくれ");
            AIName[2].Add("コジョン");
            AIName[2].Add("NoNo");
            AIName[2].Add("プジジク");
            AIName[2].Add("赤い靴");
            AIName[2].Add("^^ ;;");
            AIName[2].Add("ヨプトクおいしい");
            AIName[2].Add("ノーブランド");
            AIName[2].Add("Tファクチト");
            AIName[2].Add("ルシオ");
            AIName[2].Add("おもしろく遊んでみよう");
            AIName[2].Add("高価な時計");
            AIName[2].Add("早くバンハクワラング");
            AIName[2].Add("スェᆺドプウィᆨ");
            AIName[2].Add("Death");
            AIName[2].Add("キランケラン");
            AIName[2].Add("寒く量");
            AIName[2].Add("ヒョンダイ");
            AIName[2].Add("GAMEOVER");
            AIName[2].Add("ページカー");
            AIName[2].Add("真心を尽くす国民の部屋");
            AIName[2].Add("詐欺師");
            AIName[2].Add("MCアリラン");
            AIName[2].Add("コインがなれ");
            AIName[2].Add("PLAY");
            AIName[2].Add("インターネット");
            AIName[2].Add("SKT TPA");
            AIName[2].Add("リムジン");
            AIName[2].Add("今日もいわしおかず");
            AIName[2].Add("ㅇㅇㅇ");
            AIName[2].Add("ㅇㅇその横断ㅇㅇ");
            AIName[2].Add("TませOl晴れOrOl");
            AIName[2].Add("多キャッチズーム");
            AIName[2].Add("ロールロルロル");
            AIName[2].Add("すぐにクリスマス");
            AIName[2].Add("キュウリイェᆼ");
            AIName[2].Add("期末試験〓〓");
            AIName[2].Add("資格");
            AIName[2].Add("プルディンディン");
            AIName[2].Add("Malcom");
            AIName[2].Add("ハリー・ポッター");
            AIName[2].Add("ゆでたジャガイモ");
            AIName[2].Add("私はすぐに");
            AIName[2].Add("1577");
            AIName[2].Add("工事中");
            AIName[2].Add("マンチキン");
            AIName[2].Add("ワガドゥグテキ大倉に");
            // This is the last of the 96 entries. After it, the method returns with only slot 2
            // filled and the other four slots null.
            AIName[2].Add("どーんとから地理");
        }
        else if (type == 3)
        {
            // Code 3 gets its own copy of the code-0 list: the same 68 strings in the same order,
            // in a separate ArrayList. An edit meant for all of codes 0, 3 and 4 must be made in
            // both branches.
            AIName[3] = new ArrayList();
            AIName[3].Add("Krrrrr");
            AIName[3].Add("Hide.io");
            AIName[3].Add("SpiderMAN");
            AIName[3].Add("489432");
            AIName[3].Add("MYMYMYMY");
            AIName[3].Add("hideseek");
            AIName[3].Add("sctire");
            AIName[3].Add("T.T");
            AIName[3].Add("Jez");
            AIName[3].Add("asdasd");
            AIName[3].Add("TORRRRR");
            AIName[3].Add("g");
            AIName[3].Add("kkk");
            AIName[3].Add("oh");
            AIName[3].Add("Mike");
            AIName[3].Add("shark");
            AIName[3].Add("SOSOS");
            AIName[3].Add("spainM");
            AIName[3].Add("TAIWAN");
            AIName[3].Add("tt");
            AIName[3].Add("2315");
            AIName[3].Add("ArenaCloser");
            AIName[3].Add("song");
            AIName[3].Add("jedi");
            AIName[3].Add("ddd");
            AIName[3].Add("Recca");
            AIName[3].Add("good");
            AIName[3].Add("PlzKillMe");
            AIName[3].Add("Adam");
            AIName[3].Add("RX93");
            AIName[3].Add("Stable");
            AIName[3].Add("P.Z.T");
            AIName[3].Add("Killer");
            AIName[3].Add("ㅜ.ㅜ");
            AIName[3].Add("ㅡㅡ");
            AIName[3].Add("My");
            AIName[3].Add("Baby");
            AIName[3].Add("fewrga");
            AIName[3].Add("wwwwwww");
            AIName[3].Add("K I L L");
            AIName[3].Add("P.....");
            AIName[3].Add("Maker");
            AIName[3].Add("Lelor");
            AIName[3].Add(":)");
            AIName[3].Add("lol");
            AIName[3].Add("foxman");
            AIName[3].Add("totos");
            AIName[3].Add("99281982");
            AIName[3].Add("omainK");
            AIName[3].Add("1.34");
            AIName[3].Add("bin");
            AIName[3].Add("RWWWQQ");
            AIName[3].Add("ToonCha");
            AIName[3].Add("????");
            AIName[3].Add("Nihao");
            AIName[3].Add("socool");
            AIName[3].Add("coooooool");
            AIName[3].Add("Market");
            AIName[3].Add("6.6");
            AIName[3].Add("weapon");
            AIName[3].Add("Dont Touch");
            AIName[3].Add("V");
            AIName[3].Add("DDT");
            AIName[3].Add("Soccer");
            AIName[3].Add("8866");
            AIName[3].Add(". . . .");
            AIName[3].Add("Rollor");
            // Final entry at index 67, matching the last entry of the list for codes 0 and 4.
            AIName[3].Add("zzzzz");
        }

        else
            AINameCreate(0);
    }

}
