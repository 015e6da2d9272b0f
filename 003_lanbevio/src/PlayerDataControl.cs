/*
 * Keeps player network state in static fields, plus a history of timestamped positions for each
 * id. insertPos appends samples and drops the oldest once a list is full, so each list holds at
 * most 21 entries. getPos returns the newest sample for an id.
 */
using System.Collections.Generic;
using UnityEngine;
using Game;

public class PlayerDataControl {

    public static int playJoinPhotonViewID;
    public static int playControlPhotonViewID;
    public static int HP;
    public static bool needReconnect;
    public static bool isCreatePlayer;
    public static double second;
    public static GameObject joinPlayer;
    public static GameObject Player;
    public static int viewID;
    public static int playIndex;
    public static int fightID;
    public static int param_i;
    public static int param_r;
    public static int skin;
    public static Vector3 pos;
    /// <summary>
    /// Keyed by id; a list is created on the first insert for that id and never removed.
    /// </summary>
    public static Dictionary<int, List<PosInfo>> posBuff = new Dictionary<int, List<PosInfo>>();

    public static void clear()
	{
    }

    public static void insertPos(int id, Vector3 pos)
    {
        PosInfo posData = new PosInfo();
        posData.pos = pos;
        posData.timestamp = TimeMgr.singleton.second;
        if (false == posBuff.ContainsKey(id))
        {
            List<PosInfo> list = new List<PosInfo>();
            posBuff.Add(id, list);
            posBuff[id].Add(posData);
        }
        else
        {
            // A list of 21 entries drops one and then adds one, staying at 21; at 20 entries
            // nothing is dropped and the list grows to 21.
            if (posBuff[id].Count > 20)
            {
                // Removes the first element, which is the oldest sample.
                posBuff[id].Remove(posBuff[id][0]);
            }

            posBuff[id].Add(posData);
        }
    }

    public static Vector3 getPos(int id)
    {
        if (posBuff.ContainsKey(id))
        {
            List<PosInfo> list = posBuff[id];
            // Lists are never empty once created, so the last index is always valid; an unknown id
            // gets the zero vector.
            return list[list.Count - 1].pos;
        }

        return new Vector3();
    }

    public static void gameStart()
    {
        needReconnect = true;
    }

    public static bool reconnect()
    {
        // Reports only the isCreatePlayer flag; needReconnect is not read here.
        return isCreatePlayer;
    }
}
