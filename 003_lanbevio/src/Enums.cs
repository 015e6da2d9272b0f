using System;


    /// <summary>
    /// Implemented by components a PhotonView observes. The stream writes on the owner and reads on
    /// other clients.
    /// </summary>
    public interface IPunObservable
    {
        void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
    }

    /// <summary>
    /// Replaces default prefab instantiation and destruction. Instantiate must return the object to
    /// place at the given pose.
    /// </summary>
    public interface IPunPrefabPool
    {
        /// <summary>Called to instantiate a prefab (from a resource folder). When working with a non-standard pooling system, this method should handle pooling as well.</summary>
        UnityEngine.GameObject Instantiate(string prefabId, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation);

        /// <summary>Called to destroy (pool) a GameObject.</summary>
        void Destroy(UnityEngine.GameObject gameObject);
    }

    /// <summary>Parameter keys used to set up encryption.</summary>
    public static class EncryptionDataParameters
    {
        /// <summary>
        /// Byte keys into the encryption setup parameter table. They must stay distinct.
        /// </summary>
        public const byte Mode = 0;
        public const byte Secret1 = 1;
        public const byte Secret2 = 2;
    }

    /// <summary>
    /// PayloadEncryption is implicitly 0. The gap before 10 keeps the two modes' wire values apart.
    /// </summary>
    public enum EncryptionMode
    {
        PayloadEncryption,

        /// <remarks>Enforces the use of Datagram Encryption.</remarks>
        DatagramEncryption = 10
    }

/// <summary>
/// Values follow declaration order from 0, so reordering changes what is sent.
/// </summary>
public enum AuthModeOption { Auth, AuthOnce, AuthOnceWss }

/// <summary>
/// Available server (types) for internally used field "server".
/// </summary>
public enum ServerConnection { MasterServer, GameServer, NameServer }


/// <summary>
/// States of the connection to a server.
/// </summary>
public enum ConnectionState
{
    /// <summary>
    /// States advance from Disconnected through Connecting to Connected, and Disconnecting leads
    /// back to Disconnected.
    /// </summary>
    Disconnected,

    Connecting,

    Connected,

    Disconnecting,

    /// <summary>
    /// Last member, so adding states before it shifts its numeric value.
    /// </summary>
    InitializingApplication
}

/// <summary>
/// Flags for the available types of custom properties per room.
/// </summary>
[Flags]
public enum PropertyTypeFlag : byte
{
    /// <summary>No Custom Properties</summary>
    None = 0x00,
    /// <summary>Only Game(Room) properties</summary>
    Game = 0x01,
    /// <summary>Only Actor(Player) properties</summary>
    Actor = 0x02,
    /// <summary>Game(Room)- and Actor(Player)-properties</summary>
    GameAndActor = 0x03
}

/// <summary>Kinds of room join requests.</summary>
internal enum JoinType
{
    /// <summary>
    /// Internal only, so these values never leave the client as numbers.
    /// </summary>
    CreateRoom,
    JoinRoom,
    JoinRandomRoom,
    JoinOrCreateRoom
}

/// <summary>How a random room is picked when several rooms match.</summary>
public enum MatchmakingMode : byte
{
    /// <summary>
    /// Byte-backed with explicit values because the value travels as a single byte in join
    /// requests.
    /// </summary>
    FillRoom = 0,
    SerialMatching = 1,
    RandomMatching = 2
}

/// <summary>
/// Synchronization modes of a PhotonView.
/// </summary>
public enum ViewSynchronization { Off, ReliableDeltaCompressed, Unreliable, UnreliableOnChange }

/// <summary>
/// Options to define how Ownership transfer is handled per PhotonView.
/// </summary>
public enum OwnershipOption { Fixed, Takeover, Request }


/// <summary>
/// Defines which parts of a Transform are synchronized.
/// </summary>
/// <seealso cref="PhotonView.synchronization"/>
/// <seealso cref="PhotonView.ObservedComponents"/>
public enum OnSerializeTransform
{
    /// <summary>
    /// PositionAndRotation and All combine the single-part options. Order sets the stored int.
    /// </summary>
    OnlyPosition,
    OnlyRotation,
    OnlyScale,
    PositionAndRotation,
    All
}

/// <summary>
/// Options to synchronize Rigidbody- and Rigidbody2D-components via PhotonView.
/// </summary>
/// <seealso cref="PhotonView.synchronization"/>
/// <seealso cref="PhotonView.ObservedComponents"/>
public enum OnSerializeRigidBody
{
    /// <summary>
    /// All covers both velocity and angular velocity.
    /// </summary>
    OnlyVelocity,
    OnlyAngularVelocity,
    All
}

/// <summary>
/// Logging options for PUN. Used by PhotonNetwork.logLevel.
/// </summary>
public enum PhotonLogLevel
{
    /// <summary>Show only errors. Minimal output.</summary>
    ErrorsOnly,

    /// <summary>Logs some of the workflow, calls and results.</summary>
    Informational,

    /// <summary>Every available log call gets into the console/log. Only use for debugging.</summary>
    Full
}

/// <summary>
/// Options for the join-mode in PhotonNetwork.JoinRoom(roomName, joinMode).
/// </summary>
public enum JoinMode : byte
{
    /// <summary>The regular join behavior. The room must be created before a client can join.</summary>
    Default,

    /// <summary>The room is created if it does not exist yet.</summary>
    CreateIfNotExists,

    /// <summary>Joins the room or rejoins it if the player was in it before.</summary>
    JoinOrRejoin,

    /// <summary>
    /// Only rejoins a room the player was in before.
    /// </summary>
    RejoinOnly,
}


/// <summary>
/// Lobby types.
/// </summary>
public enum LobbyType : byte
{
    /// <summary>The regular lobby.</summary>
    Default = 0,

    /// <summary>This lobby type lists rooms like Default but uses a filter to match them.</summary>
    SqlLobby = 2,

    /// <summary>This lobby is used for asynchronous random matchmaking.</summary>
    AsyncRandomLobby = 3,
}

/// <summary>
/// This enum is used in PhotonNetwork.RaiseEvent() to define the target players of an event.
/// Set an enum value to be used in RaiseEvent.
/// </summary>
public enum ReceiverGroup : byte
{
    /// <summary>The event will be sent to all clients in the same room except the sender.</summary>
    Others = 0,

    /// <summary>The event will be sent to all clients in the same room, including the sender.</summary>
    All = 1,

    /// <summary>The event will be sent only to the room's master client.</summary>
    MasterClient = 2
}
