// Stand-in for Photon PUN classic's PhotonPlayer, Room, RoomOptions, TypedLobby, ExitGames.Client.Photon.Hashtable
// and PunTeams.Team (plain: a room is local to this client and holds only the local player; its properties are
// kept here).
using ExitGames.Client.Photon;

public class PhotonPlayer
{
    public int ID { get; }

    public PhotonPlayer(int id)
    {
        ID = id;
    }
}

public class Room
{
    public string Name { get; }
    public byte MaxPlayers { get; set; }
    public bool IsVisible { get; }
    public int PlayerCount => 1;
    public Hashtable CustomProperties { get; } = new Hashtable();
    public Hashtable customProperties => CustomProperties;

    internal Room(string name, RoomOptions options)
    {
        Name = name;
        options = options ?? new RoomOptions();
        MaxPlayers = options.MaxPlayers;
        IsVisible = options.IsVisible;
        if (options.CustomRoomProperties != null) SetCustomProperties(options.CustomRoomProperties);
    }

    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
    {
        foreach (var p in propertiesToSet) CustomProperties[p.Key] = p.Value;
    }
}

public class RoomOptions
{
    public byte MaxPlayers;
    public bool IsVisible { get; set; } = true;
    public Hashtable CustomRoomProperties { get; set; }
    public string[] CustomRoomPropertiesForLobby { get; set; }
}

public class TypedLobby
{
}

namespace ExitGames.Client.Photon
{
    public class Hashtable : System.Collections.Generic.Dictionary<object, object>
    {
        /// <summary>Like Photon's: null for a missing key.</summary>
        public new object this[object key]
        {
            get { TryGetValue(key, out object value); return value; }
            set { base[key] = value; }
        }
    }
}

// A namespace, not PUN's class, so that both `using PunTeams;` + `Team` and `PunTeams.Team` compile.
namespace PunTeams
{
    public enum Team : byte { none, red, blue }
}
