/*
 * A MonoBehaviour with empty hooks, plus a plain holder of two view IDs and a position.
 */
using UnityEngine;
using Game;

public class Reconnect : MonoBehaviour {

    int viewID;
	void Start () {
	}

    void samplingPoint()
    {
    }
    
    void Update () {
    }
}

public class PlayerNetReconnetct
{
    public int playJoinPhotonViewID;
    public int playControlPhotonViewID;
    public Vector3 pos;
}
