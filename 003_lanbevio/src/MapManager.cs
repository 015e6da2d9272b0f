/*
 * Loads and caches the map prefabs, builds a random layout for one map and applies a received one.
 * MapGeneration picks a map, resets it, encodes which children of each relocation root stay active
 * into a string, and spawns a networked "MapElement" scene object carrying it. MapElement hands
 * that string to Recive on each client, which sets Type and LastMap, resets the same map,
 * announces its name, restarts the music and activates the listed children. ItemCreate,
 * getHidePoint and camerapoint then read the per-map data Reset cached for Type.
 */
using UnityEngine;
using lanbevio;

public class MapManager : MonoBehaviour
{
    /// <summary>
    /// Four right-angle yaw headings, built on first use by getHidePoint.
    /// </summary>
    Vector3[] headings;

    GameObject[] Map;
    /// <summary>
    /// Per map, two roots whose children the layout toggles: index 0 is the DynamicItem root, index
    /// 1 the DynamicETC root.
    /// </summary>
    GameObject[][] Relocate;

    public Vector3[][] ItemPostion;

    public Transform[] HidePoint;

    public Transform Temp;
    /// <summary>
    /// Index of the map in play; Recive sets it, and item spawning, hide points and the camera read
    /// it.
    /// </summary>
    public int Type;
    public Vector3[] HiderPoint;
    public Vector3[] HiderPoint2;
    public Vector3[] HiderPoint3;


    public AudioSource AS;

    /// <summary>
    /// Map of the last received layout; starting at -1 lets the first pick be any map.
    /// </summary>
    int LastMap = -1;

    void Start()
    {
        // Entries stay null until Reset loads that map for the first time.
        Map = new GameObject[StaticManager.MapCount];
        Relocate = new GameObject[StaticManager.MapCount][];
        ItemPostion = new Vector3[StaticManager.MapCount][];
        HidePoint = new Transform[StaticManager.MapCount];


    }

    public GameObject[] getObject(int type)
    {

        return Relocate[type];

    }

    public Transform getHidePoint()
    {
        Transform temp = null;

        if (headings == null)
        {
            headings = new Vector3[4];
            headings[0] = new Vector3(0, 0, 0);
            headings[1] = new Vector3(0, 90, 0);
            headings[2] = new Vector3(0, 180, 0);
            headings[3] = new Vector3(0, 270, 0);
        }

        // Integer Random.Range excludes its upper bound, so any child of the hide point root can
        // be chosen, and a heading from 0 to 3. The scene Transform itself is rotated and
        // returned.
        temp = HidePoint[Type].GetChild(Random.Range(0, HidePoint[Type].childCount));

        temp.rotation = Quaternion.Euler(headings[Random.Range(0, 4)]);

        return temp;

    }

    public void ItemCreate()
    {
        Vector3[] pos = ItemPostion[Type];

        var basePos = pos[Random.Range(0, pos.Length)];

        // Float Random.Range includes both bounds, so an item lands up to 2 units off its base
        // point on x and z, at the same height.
        Vector3 spawnPos = new Vector3(basePos.x + Random.Range(-2f, 2f), basePos.y, basePos.z + Random.Range(-2f, 2f));

        var item = Instantiate(getmapItem(), spawnPos, Quaternion.identity) as GameObject;
        item.transform.parent = GameManager.GM.ItemManager;
    }

    GameObject getmapItem()
    {
        GameObject item = null;

        int type = 0;

        // The item pool narrows with GameTimes: above 124, only types 0–2 (heal, speed, hint);
        // from 65 to 124, all five; at 64 or below, types 1–4 without heal. For example, GameTimes
        // 100 draws from 0 to 4.
        if (GameManager.GM.GameTimes > 124)
        {
            type = Random.Range(0, 3);
        }
        else if (GameManager.GM.GameTimes > 64)
        {
            type = Random.Range(0, 5);
        }
        else
        {
            type = Random.Range(1, 5);
        }

        if (type == 0)
            item = Resources.Load("Object/S_Heal") as GameObject;
        else if (type == 1)
            item = Resources.Load("Object/S_Speed") as GameObject;
        else if (type == 2)
            item = Resources.Load("Object/S_Hint") as GameObject;
        else if (type == 3)
            item = Resources.Load("Object/S_Boom") as GameObject;
        else if (type == 4)
            item = Resources.Load("Object/S_Search") as GameObject;

        return item;

    }
    int PickMap()
    {
        int map = Random.Range(0, 4);


        // With fewer than 12 entries in playerList, only maps 0–3 can be picked; with 12 or more,
        // any of the MapCount maps.
        if (GameManager.GM.playerList.childCount >= 12)
        {
            map = Random.Range(0, StaticManager.MapCount);
        }

        // Rerolls recursively until the pick differs from the last received map; for example,
        // LastMap 2 and a roll of 2 draws again.
        if (map == LastMap)
        {
            map = PickMap();

        }

        return map;
    }

    public void MapGeneration()
    {

        var str = new System.Text.StringBuilder();


        // Reset runs before encoding so the chosen map's relocation roots are loaded and their
        // child counts known.
        int map = PickMap();

        Reset(map);

        for (int i = 0; i < Relocate[map].Length; i++)
        {
            int count = Relocate[map][i].transform.childCount;

            for (int j = 0; j < count; j++)
            {
                // Random.Range(0, 3) yields 0, 1 or 2, so each child is kept with a two-in-three
                // chance.
                if (Random.Range(0, 3) <= 1)
                {
                    str.Append(j);

                    // With three children and picks 0 and 2, j=0 writes "0:", j=1 adds nothing and
                    // j=2 writes "2", giving "0:2".
                    if (j < count - 1)
                    {
                        str.Append(":");
                    }
                }
            }

            // Groups are joined by semicolons and the map index follows "@", as in "0:2;1@3".
            if (i < Relocate[map].Length - 1)
            {
                str.Append(";");
            }
        }
        str.Append("@");
        str.Append(map.ToString());

        object[] layoutData = new object[1];
        layoutData[0] = str.ToString();

        // The layout string travels as this scene object's instantiation data, which MapElement
        // reads on each client.
        var obj = PhotonNetwork.InstantiateSceneObject("MapElement", new Vector3(-24.5f, 0, -7.5f), Quaternion.identity, 0, layoutData);
        obj.transform.parent = GameManager.GM.transform;

    }

    /// <summary>
    /// Keeps one map instance: other loaded maps are destroyed, the chosen one is loaded from
    /// "Map/&lt;type&gt;" on first use with its Relocate data cached, and then every child of its
    /// dynamic roots is deactivated so the layout starts from nothing shown.
    /// </summary>
    public void Reset(int type)
    {
        for (int i = 0; i < StaticManager.MapCount; i++)
        {
            if (Map[i] != null)
            {
                if (type != i)
                {
                    Destroy(Map[i].gameObject);
                }
            }
        }

        // Destroyed maps stay in the array, but Unity's overloaded == reports destroyed objects as
        // null, so such a map is loaded again here.
        if (Map[type] == null)
        {
            Map[type] = Instantiate(Resources.Load("Map/" + type), transform) as GameObject;

            var relocate = Map[type].GetComponent<Relocate>();

            Map[type].transform.localPosition = relocate.Pos;
            Map[type].transform.localRotation = Quaternion.Euler(relocate.Rot);

            Relocate[type] = new GameObject[2];

            Relocate[type][0] = relocate.DynamicItem;
            Relocate[type][1] = relocate.DynamicETC;

            HidePoint[type] = relocate.HidePoint.transform;

            // Positions are read after the map is placed, so item spawns follow its Pos and Rot
            // offset.
            ItemPostion[type] = new Vector3[relocate.ItemPos.childCount];

            for (int i = 0; i < relocate.ItemPos.childCount; i++)
            {
                ItemPostion[type][i] = relocate.ItemPos.GetChild(i).position;
            }
        }


        for (int i = 0; i < Relocate[type].Length; i++)
        {
            int count = Relocate[type][i].transform.childCount;

            for (int j = 0; j < count; j++)
            {
                Relocate[type][i].transform.GetChild(j).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Puts the camera 10 units up and 10 back on z from the current map's HiderPoint, pitched down
    /// 45 degrees; Recive runs it 0.1 s after a layout arrives.
    /// </summary>
    void camerapoint()
    {
        GameManager.GM.fcamera.transform.position = new Vector3(HiderPoint[Type].x, 10, (HiderPoint[Type].z) - 10);
        GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(45, 0, 0));
    }

    public void Recive(string data)
    {

        // Expects "groups@map"; the part after "@" must parse as an int, or int.Parse throws.
        var parts = data.Split('@');


        var groups = parts[0].Split(';');

        int map = int.Parse(parts[1]);


        // Recording the map here lets the next PickMap avoid repeating it.
        LastMap = map;
        Type = map;
        Invoke("camerapoint", 0.1f);
        Reset(map);



        // Each map index from 0 to 10 shows its localized name for 8 seconds and sets the camera's
        // clear mode; other indices get neither.
        if (map == 0)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("office"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }

        else if (map == 1)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("house"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }
        else if (map == 2)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("camp"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Color;

        }
        else if (map == 3)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("shop"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }
        else if (map == 4)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("demol"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }
        else if (map == 5)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("village"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Color;

        }
        else if (map == 6)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("dungeon"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }

        else if (map == 7)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("cons"), 8f);

            Camera.main.clearFlags = CameraClearFlags.Color;

        }

        else if (map == 8)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("street"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Color;

        }

        else if (map == 9)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("castle"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }

        else if (map == 10)
        {
            ViewManager.VM.Info.addText(LangManager.singleton.getLang("sewer"), 8f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;

        }

        AS.clip = lanbevio.SoundManager.SM.getMusic();

        if (AS.isPlaying)
        {
            AS.Stop();
        }

        AS.Play();



        for (int i = 0; i < groups.Length; i++)
        {
            var indices = groups[i].Split(':');

            for (int j = 0; j < indices.Length; j++)
            {

                // An index that fails to parse or falls outside the child range is dropped by this
                // catch, and the remaining indices still apply.
                try
                {

                    Relocate[map][i].transform.GetChild(int.Parse(indices[j])).gameObject.SetActive(true);

                }
                catch (System.Exception e)
                {
                    e.GetBaseException();
                }
            }
        }
    }
}
