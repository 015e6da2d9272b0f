// Stand-in for Photon PUN classic's PhotonView, PunRPC, PhotonTargets, PhotonMessageInfo, PhotonStream and the
// GameObject extensions GetActive/GetPhotonView (plain: an RPC runs at once on this client's [PunRPC] methods of
// the view's GameObject when the target includes this client; nothing is sent anywhere).
using System;
using UnityEngine;

public class PhotonView : MonoBehaviour
{
    public int viewID { get; set; }
    /// <summary>The owner's player id; 0 for a scene object, which the master client controls.</summary>
    public int ownerId;
    public object[] instantiationData { get; set; }
    /// <summary>Enums.cs' OnSerializeTransform, a project type this assembly cannot see; only kept.</summary>
    public Enum onSerializeTransformOption;

    public bool isMine => ownerId == PhotonNetwork.player.ID || ownerId == 0 && PhotonNetwork.isMasterClient;

    public void TransferOwnership(int newOwnerId)
    {
        ownerId = newOwnerId;
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (target == PhotonTargets.Others) return;
        PhotonMessageInfo info = new PhotonMessageInfo(PhotonNetwork.player, PhotonNetwork.time, this);
        foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            PhotonNetwork.CallByName(mb, methodName, parameters, true, info);
    }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public enum PhotonTargets { All, Others }

public struct PhotonMessageInfo
{
    public readonly PhotonPlayer sender;
    public readonly double timestamp;
    public readonly PhotonView photonView;

    public PhotonMessageInfo(PhotonPlayer player, double timestamp, PhotonView view)
    {
        sender = player;
        this.timestamp = timestamp;
        photonView = view;
    }
}

/// <summary>Named by Enums.cs' IPunObservable; nothing serializes views here.</summary>
public class PhotonStream
{
}

public static class GameObjectExtensions
{
    public static bool GetActive(this GameObject target) => target.activeInHierarchy;
}

public static class Extensions
{
    public static PhotonView GetPhotonView(this GameObject go) => go.GetComponent<PhotonView>();
}
