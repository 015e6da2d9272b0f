using UnityEngine;
using lanbevio;

/// <summary>
/// The blast of a thrown bomb (prefab "Object/Explosion"). On the owner's client it hits every living
/// hider within Radius in the owner's name, as a seeker's tap does, and a player owner earns the
/// points for each find.
/// </summary>
public class Explosion : MonoBehaviour
{
    public float Radius = 3f;

    public void Setting(Player_Controller owner)
    {
        if (!owner.pv.isMine)
        {
            return;
        }
        Transform hider = GameManager.GM.Hider;
        for (int i = 0; i < hider.childCount; i++)
        {
            Player_Controller pc = hider.GetChild(i).GetComponent<Player_Controller>();
            if (pc.Alive && Vector3.Distance(pc.transform.position, transform.position) < Radius)
            {
                pc.pv.RPC("HitRPC", PhotonTargets.All, new object[] { pc.transform.position, owner.PlayerName, 0 });
                if (!owner.AI)
                {
                    GameManager.GM.getPointPlay(pc.transform.position);
                }
            }
        }
    }
}
