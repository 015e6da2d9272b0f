/*
 * Loads, lays out and decorates the play map. The master calls MapGeneration, which picks a map
 * index, loads it through Reset, and randomly chooses which children of its two dynamic groups to
 * show. It encodes that choice as a string and spawns a MapElement carrying it. Each client's
 * MapElement passes the string to Recive, which decodes it, sets Type and LastMap, reloads the
 * map, sets the camera and music, and turns on the chosen children. Type then selects the data
 * used by getHidePoint, ItemCreate and camerapoint.
 */
using UnityEngine;

using System.Text;
using Game;
using Random = UnityEngine.Random;
using System;

namespace lanbevio
{
    public class MapManager : MonoBehaviour
    {
        /// <summary>
        /// Arrays indexed by map number are sized to MapCount in Awake, and each entry is filled
        /// the first time Reset loads that map.
        /// </summary>
        private GameObject[]  Map;
        /// <summary>
        /// For each map, holds two groups: DynamicItem at index 0 and DynamicETC at index 1.
        /// </summary>
        private GameObject[][] Relocate;

        public Vector3[][] ItemPostion;
        public Transform[] HidePoint;
        public Transform Temp;
        public int Type;

        public Vector3[] HiderPoint;
        public Vector3[] HiderPoint2;
        public Vector3[] HiderPoint3;

        public AudioSource AS;

        Vector3[] headings;
        /// <summary>
        /// Starts at -1 so the first PickMap never counts as a repeat; only Recive updates it.
        /// </summary>
        int LastMap = -1;



        private void Awake()
        {
            Map = new GameObject[Singleton<TableBaseMgr>.singleton.values.MapCount];
            Relocate = new GameObject[Singleton<TableBaseMgr>.singleton.values.MapCount][];
            ItemPostion = new Vector3[Singleton<TableBaseMgr>.singleton.values.MapCount][];
            HidePoint = new Transform[Singleton<TableBaseMgr>.singleton.values.MapCount];
        }

        public GameObject[] getObject(int type)
        {
            return Relocate[ type ];
        }

        /// <summary>
        /// Picks a random child of the current map's hide-point root and gives it one of four
        /// 90-degree headings. The rotation is written onto that shared transform, so it stays
        /// until the next pick. Reset must already have loaded map Type.
        /// </summary>
        public Transform getHidePoint()
        {
            Transform t = null;
            if (headings == null)
            {
                headings = new Vector3[4];
                headings[0] = new Vector3(0f, 0f, 0f);
                headings[1] = new Vector3(0f, 90f, 0f);
                headings[2] = new Vector3(0f, 180f, 0f);
                headings[3] = new Vector3(0f, 270f, 0f);
            }

            t = HidePoint[Type].GetChild(Random.Range(0, HidePoint[Type].childCount));
            t.rotation = Quaternion.Euler(headings[Random.Range(0, 4)]);

            return t;
        }

        /// <summary>
        /// Spawns an item at a random stored position of the current map, moved by up to 2 units on
        /// x and z while y is kept, and parents it under ItemManager.
        /// </summary>
        public void ItemCreate()
        {
            Vector3[] createPoints = ItemPostion[Type];

            Vector3 basePos = createPoints[Random.Range( 0, createPoints.Length )];

            Vector3 spawnPos = new Vector3(basePos.x + Random.Range(-2f, 2f), basePos.y, basePos.z + Random.Range(-2f, 2f));

            GameObject g = Instantiate(getmapItem(), spawnPos, Quaternion.identity) as GameObject;
            g.transform.parent = GameManager.GM.ItemManager;
        }

        GameObject getmapItem()
        {
            GameObject item = null;
            int type = 0;

            // The integer Random.Range excludes its upper bound. Above 124 the roll is 0 to 2
            // (heal, speed, hint); from above 64 up to 124 it is 0 to 4, covering all five; at 64
            // or less it is 1 to 4, which leaves out heal.
            if (GameManager.GM.GameTimes > 124f)
            {
                type = Random.Range(0, 3);
            }
            else if (GameManager.GM.GameTimes > 64f)
            {
                type = Random.Range(0, 5);
            }
            else
            {
                type = Random.Range(1, 5);
            }
            

            if (type == 0)
            {
                item = Resources.Load("Object/S_Heal") as GameObject;
            }
            else if (type == 1)
            {
                item = Resources.Load("Object/S_Speed") as GameObject; 
            }
            else if (type == 2)
            {
               
                item = Resources.Load("Object/S_Hint") as GameObject;
            }
            else if (type == 3)
            {
                item = Resources.Load("Object/S_Boom") as GameObject;
            }
            else if (type == 4)
            {
                item = Resources.Load("Object/S_Search") as GameObject; 
            }

            return item;
        }

        /// <summary>
        /// With fewer than 12 players only maps 0 to 3 are picked; with 12 or more, any of
        /// MapCount. A roll equal to LastMap recurses to roll again, so with LastMap 2 a roll of 2
        /// is discarded.
        /// </summary>
        private int PickMap()
        {
            int type = Random.Range( 0, 4);

            if (GameManager.GM.playerList.childCount >= 12)
            {
                type = Random.Range( 0 , Singleton<TableBaseMgr>.singleton.values.MapCount );
            }

            if (type == LastMap)
            {
                type = PickMap();
            }

            return type;
        }

        public void MapGeneration()
        {
            StringBuilder s = new StringBuilder();

            int type = PickMap();

            // The map is loaded on the master before encoding so Relocate[type] exists and its
            // child counts are known.
            Reset( type );

            for (int i = 0; i < Relocate[type].Length; i++)
            {
                int length = Relocate[type][i].transform.childCount;
                for (int n = 0; n < length; n++)
                {
                    // Each child is kept when the roll is 0 or 1 out of 0 to 2, a chance of two in
                    // three.
                    int m = Random.Range( 0, 3 );

                    if (m <= 1)
                    {
                        // Kept indices are joined with ':', groups with ';', then '@' and the map
                        // index follow. For group 0 with 3 children keeping 0 and 1, and group 1
                        // keeping 1 on map 3, the result is "0:1:;1@3". The trailing ':' appears
                        // because the separator is written before knowing whether later children
                        // are kept.
                        s.Append( n );

                        if (n < length - 1)
                        {
                            s.Append(":");
                        }
                    }
                }
                
                if (i < Relocate[type].Length - 1)
                {
                    s.Append(";");
                }
            }

            s.Append("@");
            s.Append(type.ToString());

            object[] data = new object[1];
            data[0] = s.ToString();

            // Spawned as a scene object with the layout string as instantiation data, which is how
            // every client gets the same layout.
            GameObject g = PhotonNetwork.InstantiateSceneObject("MapElement", new Vector3(-24.5f, 0f, -7.5f), Quaternion.identity, 0, data);

            g.transform.parent = GameManager.GM.transform;
        }

        /// <summary>
        /// Destroys every loaded map except the requested one, then loads "Map/" plus the index
        /// under this transform if it is not already present. It places the map by the Relocate
        /// component's Pos and Rot and caches its dynamic groups, hide-point root and item
        /// positions. Finally it hides every dynamic child, so the caller decides exactly which
        /// ones are shown.
        /// </summary>
        public void Reset( int type )
        {
            for (int i = 0; i < Singleton<TableBaseMgr>.singleton.values.MapCount; i++)
            {
                if (Map[i] != null)
                {
                    if (type != i)
                    {
                        Destroy(Map[i].gameObject);
                        Map[i] = null;
                    }
                }
            }

            if (Map[type] == null)
            {
                Map[type] = Instantiate(Resources.Load("Map/" + type), transform) as GameObject;
                Relocate r = Map[type].GetComponent<Relocate>();
                Map[type].transform.localPosition = r.Pos;
                Map[type].transform.localRotation = Quaternion.Euler( r.Rot );
                Relocate[ type ] = new GameObject[2];
                Relocate[ type ][ 0 ] = r.DynamicItem;
                Relocate[ type ][ 1 ] = r.DynamicETC;
                HidePoint[type] = r.HidePoint.transform;


                ItemPostion[type] = new Vector3[r.ItemPos.childCount];

                for (int i = 0; i < r.ItemPos.childCount; i++)
                {
                    // Positions are cached in world space at load time.
                    ItemPostion[type][ i ] = r.ItemPos.GetChild(i).position;
                }

            }

            for (int i = 0; i < Relocate[type].Length; i++)
            {
                int length = Relocate[type][i].transform.childCount;
                for (int n = 0; n < length; n++)
                {
                    Relocate[type][i].transform.GetChild(n).gameObject.SetActive(false);
                }
            }
        }

        void camerapoint()
        {
            // The camera is put 10 units up and 10 units back on z from the current map's
            // HiderPoint and tilted 45 degrees downward.
            GameManager.GM.fcamera.transform.position = new Vector3(HiderPoint[Type].x, 10, HiderPoint[Type].z - 10);
            GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(45, 0, 0));
        }

        public void Recive(string data)
        {
            // parts[0] holds the groups and parts[1] the map index, as written by MapGeneration.
            string[] parts = data.Split(new char[] { '@' });
            string[] groups = parts[0].Split(new char[] { ';' });
            int type = int.Parse(parts[1]);

            LastMap = type;
            Type = type;
            // The camera placement runs 0.1 seconds later through Invoke rather than inline.
            Invoke("camerapoint", 0.1f);
            Reset(type);
            // Each map shows its localized name for 8 seconds and sets the main camera's clear
            // mode; maps 12 to 14 set only the clear mode.
            if (type == 0)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("office"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if ( type == 1)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("house"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 2)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("camp"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 3)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("shop"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 4)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("demol"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 5)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("village"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 6)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("dungeon"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 7)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("cons"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 8)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("street"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 9)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("castle"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 10)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("sewer"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Color;
            }
            else if (type == 11)
            {
                GameViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("school"), 8f);
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 12)
            {
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 13)
            {
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }
            else if (type == 14)
            {
                Camera.main.clearFlags = CameraClearFlags.Skybox;
            }

            AS.clip = SoundManager.SM.getMusic();
            if (AS.isPlaying)
            {
                AS.Stop();
            }
            AS.Play();

            for (int i = 0; i < groups.Length; i++)
            {
                string[] indices = groups[i].Split(new char[] { ':' });
                for (int n = 0; n < indices.Length; n++)
                {
                    try
                    {
                        // Empty tokens from a trailing ':' or an empty group make int.Parse throw;
                        // the catch skips them, so "0:1:" still turns on children 0 and 1.
                        Relocate[type][i].transform.GetChild(int.Parse(indices[n])).gameObject.SetActive(true);
                    }
                    catch (Exception e)
                    {
                        e.GetBaseException();
                    }
                }
            }
        }
    }
}
