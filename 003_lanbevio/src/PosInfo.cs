/*
 * A single position sample with its timestamp, stored in PlayerDataControl's per-id history.
 */
using UnityEngine;

public class PosInfo {
    public Vector3 pos;
    public int timestamp;
}
