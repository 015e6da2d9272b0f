/*
 * Holds static game constants: per-category item counts looked up by getItemCount, the skin count,
 * game wait and ready times, the map count and a connection code, along with other shared statics.
 * As static fields, they are shared by all code rather than by any one component instance.
 */
using UnityEngine;

public class StaticManager : MonoBehaviour {

    public static int SecretKey = 2312;
    public static float Tempfloat = 2312;

    public static bool firstexe = true;

    //アイテム数
    public static int ItemCount1 = 60;//head
    public static int ItemCount2 = 63;//neck
    public static int ItemCount3 = 45;//back
    public static int ItemCount4 = 71;//stomach
    public static int ItemCount5 = 59;//arms
    public static int ItemCount6 = 62;//rings
    public static int ItemCount7 = 59;//legs_upper
    public static int ItemCount8 = 54;//legs_front
    public static int ItemCount9 =54;//feet
    public static int ItemCount10 = 59;//none
    public static int ItemCount11 = 51;//socks
    public static int ItemCount12 = 61;//shoes

    /// <summary>
    /// Kept apart from the twelve item categories and not returned by getItemCount.
    /// </summary>
    public static int SkinCount = 191;

    /// <summary>
    /// Maps shop types 0 to 11 onto ItemCount1 to ItemCount12; type 3, for example, returns 71, and
    /// any other type returns 0.
    /// </summary>
    public static int getItemCount(int type)
    {
        //type ashop id
        //アイテムの総数を取得
        int res = 0;
        switch (type)
        {
            case 0:
            res = ItemCount1;
            break;
            case 1:
            res = ItemCount2;
            break;
            case 2:
            res = ItemCount3;
            break;
            case 3:
            res = ItemCount4;
            break;
            case 4:
            res = ItemCount5;
            break;
            case 5:
            res = ItemCount6;
            break;
            case 6:
            res = ItemCount7;
            break;
            case 7:
            res = ItemCount8;
            break;
            case 8:
            res = ItemCount9;
            break;
            case 9:
            res = ItemCount10;
            break;
            case 10:
            res = ItemCount11;
            break;
            case 11:
            res = ItemCount12;
            break;
        }
        return res;
    }

    //WaitTimeChange
    public static int GameWaitTime = 10;
    public static int GameReadyTime = 45;

    //MapCount
    public static int MapCount = 12;

    public static string ConnectCode = "YOUR_PHOTON_APP_ID";
}
