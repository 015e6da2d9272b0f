// Stand-in for Photon PUN classic's PhotonNetwork, ServerSettings, CloudRegionCode, DisconnectCause and
// SceneManagerHelper (plain: the Photon cloud cannot be reached, so a connect reports OnFailedToConnectToPhoton
// on a later frame; in offline mode rooms, instantiation and RPCs are local, with the local player as master).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using ExitGames.Client.Photon;

public static class PhotonNetwork
{
    public static float BackgroundTimeout = 60f;
    public static ServerSettings PhotonServerSettings = new ServerSettings();
    public static bool autoJoinLobby { get; set; }
    public static bool autoCleanUpPlayerObjects { get; set; }
    public static bool isMessageQueueRunning { get; set; } = true;

    static bool offline;
    static PhotonHandler handler;
    static int lastViewID;

    /// <summary>The local player; 1 is the id PUN gives it in an offline room.</summary>
    public static PhotonPlayer player { get; } = new PhotonPlayer(1);
    public static Room room { get; private set; }
    public static bool connecting { get; private set; }
    // Only offline mode counts as connected: the cloud is never reached.
    public static bool connected => offline;
    public static bool isMasterClient => offline;
    public static PhotonPlayer masterClient => offline ? player : null;
    public static PhotonPlayer[] otherPlayers => Array.Empty<PhotonPlayer>();
    public static double time => Time.realtimeSinceStartup;

    public static bool offlineMode
    {
        get { return offline; }
        set
        {
            if (value == offline) return;
            offline = value;
            connecting = false;
            room = null;
            if (value) SendMonoMessage("OnConnectedToMaster");
        }
    }

    /// <summary>Starts a connect that fails a frame later with OnFailedToConnectToPhoton (no cloud here).</summary>
    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (handler == null)
        {
            GameObject go = new GameObject("PhotonMono");
            UnityEngine.Object.DontDestroyOnLoad(go);
            handler = go.AddComponent<PhotonHandler>();
        }
        connecting = true;
        handler.failIn = 2;
        return true;
    }

    internal static void ConnectFailed()
    {
        connecting = false;
        SendMonoMessage("OnFailedToConnectToPhoton", DisconnectCause.ExceptionOnConnect);
    }

    public static void Disconnect()
    {
        connecting = false;
        offlineMode = false;
    }

    public static int GetPing() => 0;

    public static bool SetMasterClient(PhotonPlayer masterClientPlayer) => false;

    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
        => EnterOfflineRoom(roomName ?? Guid.NewGuid().ToString(), roomOptions);

    public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
        => EnterOfflineRoom(roomName, roomOptions);

    /// <summary>matchingType is Enums.cs' MatchmakingMode, a project type this assembly cannot see.</summary>
    public static bool JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers, Enum matchingType,
        TypedLobby typedLobby, string sqlLobbyFilter)
        => EnterOfflineRoom("offline room", null);

    // PUN offline: every create/join makes a fresh local room and reports it created and joined.
    static bool EnterOfflineRoom(string name, RoomOptions options)
    {
        if (!offline) return false;
        room = new Room(name, options);
        SendMonoMessage("OnCreatedRoom");
        SendMonoMessage("OnJoinedRoom");
        return true;
    }

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data)
        => Spawn(prefabName, position, rotation, data, player.ID);

    public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data)
        => Spawn(prefabName, position, rotation, data, 0);

    static GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, object[] data, int ownerId)
    {
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation) as GameObject;
        PhotonView view = go.GetComponent<PhotonView>();
        if (view == null) view = go.AddComponent<PhotonView>();
        view.viewID = ++lastViewID;
        view.ownerId = ownerId;
        view.instantiationData = data;
        PhotonMessageInfo info = new PhotonMessageInfo(player, time, view);
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            CallByName(mb, "OnPhotonInstantiate", new object[] { info }, false);
        return go;
    }

    public static void Destroy(GameObject targetGo)
    {
        UnityEngine.Object.Destroy(targetGo);
    }

    /// <summary>Like PUN, calls the named callback on every active MonoBehaviour, with or without the arguments.</summary>
    static void SendMonoMessage(string methodName, params object[] args)
    {
        foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
            CallByName(mb, methodName, args, false);
    }

    /// <summary>
    /// Calls the methods named methodName on target (only [PunRPC] ones for an RPC) whose parameters take args.
    /// A callback may also take none of them; an RPC may instead end with a PhotonMessageInfo parameter, or
    /// (as in PUN) take the whole argument array as its one array parameter.
    /// </summary>
    internal static void CallByName(object target, string methodName, object[] args, bool rpc, PhotonMessageInfo info = default)
    {
        foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (m.Name != methodName || rpc && !m.IsDefined(typeof(PunRPC), true)) continue;
            ParameterInfo[] ps = m.GetParameters();
            object[] call;
            if (Fits(ps, args, ps.Length)) call = args;
            else if (!rpc && ps.Length == 0) call = null;
            else if (rpc && ps.Length > 0 && ps[^1].ParameterType == typeof(PhotonMessageInfo) && Fits(ps, args, ps.Length - 1)) call = [.. args, info];
            else if (rpc && ps.Length == 1 && ps[0].ParameterType.IsArray) call = [args];
            else continue;
            m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, call, null);
        }
    }

    // Whether there are n args and the first n parameters take them.
    static bool Fits(ParameterInfo[] ps, object[] args, int n)
    {
        if (args.Length != n) return false;
        for (int i = 0; i < n; i++)
            if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) return false;
        return true;
    }
}

/// <summary>The hidden runner (kept across scene loads) that delivers the connect failure on a later frame.</summary>
internal sealed class PhotonHandler : MonoBehaviour
{
    internal int failIn;

    void Update()
    {
        if (PhotonNetwork.connecting && --failIn == 0) PhotonNetwork.ConnectFailed();
    }
}

public class ServerSettings
{
    public string AppID;
    public CloudRegionCode PreferredRegion;

    public void UseCloud(string cloudAppid)
    {
        AppID = cloudAppid;
    }
}

public enum CloudRegionCode { asia }

public enum DisconnectCause { ExceptionOnConnect, MaxCcuReached }

public static class SceneManagerHelper
{
    public static int ActiveSceneBuildIndex => SceneManager.GetActiveScene().buildIndex;
}
