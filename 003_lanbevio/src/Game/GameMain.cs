/*
 * Boots and drives the game client from one persistent component. Awake registers the managers
 * with the singleton manager in a fixed order, loads the locally saved personal data and the login
 * tables, and starts the GameConfig.Init coroutine with InitEnd as its argument. InitEnd checks
 * the downloaded bundle version, may tear everything down through ReLogin, then loads the
 * remaining tables, sets the network keep-alive timing, restores the audio switch and initialises
 * the platform SDK. The SDK login callback sends an HTTP login request and hands the answer to the
 * Logo object. Update ticks the managers every frame, Clear releases them, and Unity log messages
 * are copied to a log file, with a limited number of errors reported to the server.
 */
using Foundation;
using Foundation.Tasks;
using Game;
using Game.Messages;
using Game.NetObject;
using Game.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Game.Platform;
using Game.Data;
using Game.Commands;
namespace Game
{
    /// <summary>
    /// One instance is expected: Awake stores it in s_singleton, and Clear or ClearSingleton set
    /// that back to null.
    /// </summary>
    public class GameMain : MonoBehaviour, ISingleton
    {
        /// <summary>
        /// PlayerPrefs key for a GUID that is generated once per install and then reused as the
        /// custom device id.
        /// </summary>
        private const string EQUIPMENT_ID = "customEquipmentId";
        /// <summary>
        /// PlayerPrefs key for the audio switch, 1 for on and 0 for off; InitEnd treats a missing
        /// key as on and writes 1.
        /// </summary>
        private const string AUDIO__ON_OFF = "audioonoff";
        /// <summary>
        /// InitEnd checks this for null to find out whether ReLogin has already released the game.
        /// </summary>
        public static GameMain s_singleton;
        [System.NonSerialized]
        public TaskMgr taskMgr;
        public GameObject ComLoading;
        AudioSource audio_source;
        //角色个人信息
        public PersonalInfo personalData;
        public bool soundOpen = true;
        public bool audioOpen = true;
        /// <summary>
        /// Round-robin position in asyncLoaders; between calls it stays in the range 0 to 3.
        /// </summary>
        private int asyncLoaderIndex;
        AsyncLoader[] asyncLoaders = new AsyncLoader[4];
        [System.NonSerialized]
        public Invoker invoker = new Invoker();
        public GameObject Nicksetting;
        public global::UI_AlertText Alert;

        public GameObject MsgBox;
        AudioSource mUIAudioSource;
        AudioSource mBackgroundAudioSource;
        [System.NonSerialized]
        public float soundVolume = 1.0f;
        /// <summary>
        /// Countdown value: set by SendHuaJiaoSms and lowered by one on each broadcast.
        /// </summary>
        public int huajiao_sms_send_time;

        /// <summary>
        /// Awake sets this to true and OnApplicationQuit sets it to false before the task manager
        /// is stopped.
        /// </summary>
        public bool isRun = true;
        public bool canConnectLogin;

        /// <summary>
        /// Advanced each frame with the value returned by TimeMgr.Update, and emptied in Clear.
        /// </summary>
        public Game.Commands.CommandSet commands = new Game.Commands.CommandSet(null);

        [DllImport("__Internal")]
        private static extern string getIPv6(string mHost, string mPort);

        /// <summary>
        /// Number of error reports left for the whole process. It is lowered only when
        /// SendClientLog returns true; once it reaches 0, errors are still written to the file but
        /// no longer sent. Clear does not reset it.
        /// </summary>
        static int maxSendErrorCount = 5;

        public GameMain() : base()
        {
        }


        /// <summary>
        /// Subscribers are added through AddChangeVolumeEvent.
        /// </summary>
        event ChangeVolumeFun mOnChangeVolumeEvent;

        /// <summary>
        /// After this call the singleton property returns null until another Awake runs.
        /// </summary>
        public void ClearSingleton()
        {
            s_singleton = null;
        }

        public static GameMain singleton
        {
            get
            {
                return s_singleton;
            }
        }
        /// <summary>
        /// Order matters here. Every AddSingleton call below goes through
        /// Singleton&lt;SingletonMgr&gt;.singleton, so that manager is created first.
        /// GameRemotingTypeMgr must be registered before RegAssembly uses it. TimeMgr must exist
        /// before AddFrameUpdate. LoadPersonalFile must run before _ResourceMgr is built, because
        /// the constructor reads personalData.BigVersionName.
        /// </summary>
        void Awake()
        {
            // Default language value 5 is used when no key is stored; writing it back means the
            // key exists from the first launch onwards.
            lanbevio.LangManager.LangType = PlayerPrefs.GetInt("LangType", 5);
            PlayerPrefs.SetInt("LangType", lanbevio.LangManager.LangType);
            s_singleton = this;
            isRun = true;
            new SingletonMgr();
            // Installs file logging unless a log creator already exists; see InitLog.
            InitLog();


            // Stops the screen from dimming while the game runs.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // Keeps this object alive across the Logo and Main scene loads, until Clear destroys
            // it.
            DontDestroyOnLoad(gameObject);

            // Adds one AsyncLoader component per array slot (four), which AddCoroutine uses in
            // turn.
            for (int wLoop = 0; wLoop < asyncLoaders.Length; ++wLoop)
            {
                asyncLoaders[wLoop] = gameObject.AddComponent<AsyncLoader>();
            }
            taskMgr = new TaskMgr(null, 1, 4);
            Singleton<SingletonMgr>.singleton.AddSingleton(new TimeMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new GameConfig());
            Singleton<SingletonMgr>.singleton.AddSingleton(new FileSystemImp());
            Singleton<SingletonMgr>.singleton.AddSingleton(new ResourceMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new MainLogic(10000));
            Singleton<SingletonMgr>.singleton.AddSingleton(new TableMgr());

            Singleton<SingletonMgr>.singleton.AddSingleton(new NameCheckMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new ChatCheckMgr());


            Singleton<SingletonMgr>.singleton.AddSingleton(new PlatformMgr());

            Singleton<SingletonMgr>.singleton.AddSingleton(new GameRemotingTypeMgr());

            Singleton<SingletonMgr>.singleton.AddSingleton(new global::LangManager());
            Singleton<SingletonMgr>.singleton.AddSingleton(new lanbevio.LangManager());
            Singleton<SingletonMgr>.singleton.AddSingleton(new UnityLogMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new NotifiSDKMgr());


            // Needs GameRemotingTypeMgr, registered a few lines above, and runs before
            // ClientNetMgr is registered.
            GameRemotingTypeMgr.singleton.RegAssembly(typeof(IPlayer).Assembly);
            Singleton<SingletonMgr>.singleton.AddSingleton(new ClientNetMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new ClientString());
            Singleton<SingletonMgr>.singleton.AddSingleton(new AudioManager());

            Singleton<SingletonMgr>.singleton.AddSingleton(new BackgroundAudioManager());

            AndroidMgr.ChackOrCreate();
            // When the file cannot be read, this sets personalData to a new PersonalInfo, so the
            // next line has an object to read.
            LoadPersonalFile();
            // Built from the big version saved on the previous run; LoadBundleFileList later
            // compares that value with the config.
            Singleton<SingletonMgr>.singleton.AddSingleton(new _ResourceMgr(personalData.BigVersionName));
            Singleton<SingletonMgr>.singleton.AddSingleton(new UIMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new LoadingUIMgr());
            Singleton<SingletonMgr>.singleton.AddSingleton(new MessageBoxMgr());
            // Registers the per-frame tick that drives invoker.
            TimeMgr.singleton.AddFrameUpdate(ft => { invoker.TryUpdate(ft); });
            // Loads only the tables that login needs here; InitEnd loads the full client set once
            // the config is ready.
            TableMgr.singleton.LoadTables(TableMgr.singleton.CollectClientLoginTables(new List<TableBaseMgr.TableLoader>()));

            TableMgr.singleton.InitUnInitTables(TableInitType.GameTables);
            // The rest of startup continues in InitEnd, which is passed to the GameConfig.Init
            // coroutine.
            StartCoroutine(GameConfig.singleton.Init(InitEnd));
            // Started only after every manager above is registered.
            taskMgr.Start();

            audio_source = GetComponent<AudioSource>();
        }
        /// <summary>
        /// Spreads coroutines over the four loaders. Example: with index 3, the routine runs on
        /// loader 3, the index becomes 4 and is reset to 0. All loaders sit on this GameObject, so
        /// Clear's Destroy ends them all.
        /// </summary>
        public void AddCoroutine(System.Collections.IEnumerator routine)
        {
            asyncLoaders[asyncLoaderIndex++].StartCoroutine(routine);

            if (asyncLoaderIndex >= asyncLoaders.Length)
            {
                asyncLoaderIndex = 0;
            }
        }

        /// <summary>
        /// Tears the game down and restarts from the Logo scene. Unity carries out Destroy at the
        /// end of the frame, so the scene load below is still reached after Clear.
        /// </summary>
        public void ReLogin()
        {
            MyLog.Log("gamemain ReLogin");
            Clear();
            MyLog.Log("gamemain load login scene");
            SceneManager.LoadScene("Logo");
        }
        /// <summary>
        /// Closes the connection and sets the reconnect interval to 0 before the singletons are
        /// released, so the network manager does not try to connect again. The static reference is
        /// nulled next, and then the singleton manager is cleared. Memory and unused assets are
        /// freed last.
        /// </summary>
        public void Clear()
        {
            if (ClientNetMgr.singleton != null)
            {
                ClientNetMgr.singleton.Close();
                ClientNetMgr.singleton.SetReConnectInterval(0);
            }
            commands.Clear();
            if (Singleton<SingletonMgr>.singleton != null)
            {
                Singleton<SingletonMgr>.singleton.ClearAddReleases();
            }
            Player.ClearMe();
            if (singleton != null)
            {
                // Destroy is deferred, so ClearSingleton on the next line can still be called on
                // this reference.
                DestroyObject(singleton);
                singleton.ClearSingleton();
            }
            if (Singleton<SingletonMgr>.singleton != null)
            {
                Singleton<SingletonMgr>.singleton.ClearSingleton();
            }
            GC.Collect();
            Resources.UnloadUnusedAssets();
            Destroy(gameObject);
        }
        /// <summary>
        /// Loads the Main scene one second later. Invoke finds the method by its string name, so
        /// renaming scene() breaks this without any compile error.
        /// </summary>
        public void ToMainScene()
        {
            Invoke("scene", 1);
        }
        void scene()
        {
            SceneManager.LoadScene("Main");
        }
        /// <summary>
        /// Tells the SDK about the exit, stops the tasks, releases everything, and stops the logger
        /// last so that the earlier steps can still log. Setting LogCreater to null lets a later
        /// InitLog install logging again.
        /// </summary>
        void OnApplicationQuit()
        {
            if (PlatformMgr.singleton != null && PlatformMgr.singleton.curSDK != null)
            {
                PlatformMgr.singleton.curSDK.OnEvent("sceneName", "exitServer");
                PlatformMgr.singleton.curSDK.OnEvent("getuserinfo", string.Empty);
            }
            isRun = false;
            taskMgr.NotifyStop();
            taskMgr.Stop(false);
            MyLog.Log("exit");
            Clear();
            Logger.Stop();
            Logger.LogCreater = null;
        }

        /// <summary>
        /// The login handler is attached inside the init callback, because curSDK is only read once
        /// PlatformMgr.Init calls back.
        /// </summary>
        public void InitPlatform(int platform)
        {
            PlatformMgr.singleton.Init(platform, () =>
            {
                PlatformMgr.singleton.curSDK.onLoginCallback += CurSDK_onLoginCallback;
            });
        }

        /// <summary>
        /// Continues startup after GameConfig.Init. The bundle list has to be checked before the
        /// full tables load, since a big version change restarts the game.
        /// </summary>
        public void InitEnd()
        {
            LoadBundleFileList();
            // A new major version has run ReLogin, which released this object and the
            // singletons; the Logo scene starts the game again.
            if (singleton == null)
            {
                return;
            }
            // Loads the full client tables now that the config is available.
            TableMgr.singleton.LoadTables(TableMgr.singleton.CollectClientTables(new List<TableBaseMgr.TableLoader>()));
            TableMgr.singleton.InitUnInitTables(TableInitType.GameTables);
            NameCheckMgr.singleton.Init();
            ChatCheckMgr.singleton.Init();

            // The receive timeout is twice the keep-alive cycle. Example: a cycle value of 30
            // gives a timeout of 60, so one missed keep-alive is tolerated.
            ClientNetMgr.singleton.SetReciveActiveTimeOut(TableBaseMgr.singleton.values.game_client_alive_cycle_time * 2);
            ClientNetMgr.singleton.SetActiveCycleTime(TableBaseMgr.singleton.values.game_client_alive_cycle_time);

            // Audio counts as on when no preference has been saved yet.
            int audioOnOff = 1;
            if (PlayerPrefs.HasKey(AUDIO__ON_OFF))
            {
                audioOnOff = PlayerPrefs.GetInt(AUDIO__ON_OFF);
            }
            else
            {
                PlayerPrefs.SetInt(AUDIO__ON_OFF, 1);
            }
            // Both flags come from the one saved value; AudioToggle flips both, so they stay
            // equal.
            singleton.audioOpen = audioOnOff == 1;
            singleton.soundOpen = audioOnOff == 1;

            MyLog.Log("game init end");
            singleton.InitPlatform(GameConfig.singleton.config.platformid);
        }
        /// <summary>
        /// File logging is installed only once. The log creator maps a log name to
        /// persistentDataPath/log/&lt;name&gt;.log. An existing file of that name is first moved to
        /// log/lastlog.log. That one backup name is shared by every log, so each rotation replaces
        /// the previous backup.
        /// </summary>
        public static void InitLog()
        {
            if (Logger.LogCreater != null) return;//GameShell会设置

            // Read once when InitLog runs; the creator lambda reuses the captured value.
            var wPath = UnityEngine.Application.persistentDataPath;
            Logger.LogCreater = (name) =>
            {
                string path = wPath + "/log/";
                string filePath = path + name + ".log";
                // A failure while rotating is only reported on the Unity console; the new log file
                // is still created.
                try
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                    if (fi.Exists)
                    {
                        string lastFileName = string.Format("{0}lastlog.log", path);
                        System.IO.File.Delete(lastFileName);
                        fi.MoveTo(lastFileName);
                    }
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogFormat("create log:{0},msg:{1}", name, e);
                }
                return new FileLog(filePath, false) { console = false, errorOutAssert = true };
            };

            // Made thread-safe because logMessageReceivedThreaded can call _Log from any thread.
            MyLog._log = Logger.Get("MyLog").ToThreadSafe();
            // MyLog calls go to the Unity console. The handler subscribed below then copies them
            // into the file logger, so the file receives them through _Log.
            MyLog.Log = UnityEngine.Debug.LogFormat;
            MyLog.LogError = UnityEngine.Debug.LogErrorFormat;
            MyLog.LogWarning = UnityEngine.Debug.LogWarningFormat;
            // The file is flushed at warning level and above.
            MyLog._log.flushLevel = eLogFlushLevel.WARNNING;
            // SafeLog writes through the same logger and delegates as MyLog.
            SafeLog._log = MyLog._log;
            SafeLog.Log = MyLog.Log;
            SafeLog.LogError = MyLog.LogError;
            SafeLog.LogWarning = MyLog.LogWarning;
            SafeLog._log.flushLevel = eLogFlushLevel.WARNNING;
            Application.logMessageReceivedThreaded += _Log;
        }


        void FixedUpdate()
        {
        }

        /// <summary>
        /// Order matters: TimeMgr.Update returns the frame value that commands and UIMgr receive,
        /// and the network manager gets the updated curTime. Only ClientNetMgr and UIMgr are
        /// checked for null here.
        /// </summary>
        void Update()
        {
            MainLogic.singleton.UpdateRun();
            var f = TimeMgr.singleton.Update();
            MessageBoxMgr.singleton.Update();
            commands.Update(f);
            if (ClientNetMgr.singleton != null)
            {
                ClientNetMgr.singleton.Update(TimeMgr.singleton.curTime);
            }
            taskMgr.Update();
            if (UIMgr.singleton != null)
            {
                UIMgr.singleton.Update(f);
            }
        }
        /// <summary>
        /// Unity log types are mapped to the file logger. Plain logs are written as they are.
        /// Errors are written without the stack and, while the budget lasts, sent with account and
        /// stack. Exceptions are sent the same way and written together with their stack. Every
        /// other type, such as warnings and asserts, is written as a warning with its stack.
        /// </summary>
        static void _Log(string condition, string stackTrace, LogType type)
        {
            if(type == LogType.Log)
            {
                MyLog._log.Log(condition);
            }
            else if(type == LogType.Error)
            {
                MyLog._log.LogError(condition);
                if (ClientNetMgr.singleton != null && maxSendErrorCount > 0)
                {
                    string err = string.Format("Account:{0},log:{1}\nstack:{2}", ClientNetMgr.GetRegAccount(), condition, stackTrace);
                    if (ClientNetMgr.singleton.SendClientLog(LogLevel.WARNNING, err))
                    {
                        // Uses up the budget only when the send is accepted.
                        maxSendErrorCount--;
                    }
                }
            }
            else if(type == LogType.Exception)
            {
                string err = string.Format("msg:{0}.stackTrace:{1}", condition, stackTrace);

                if (ClientNetMgr.singleton != null && maxSendErrorCount > 0)
                {
                    string report = string.Format("Account:{0},log:{1}\nstack:{2}", ClientNetMgr.GetRegAccount(), condition, stackTrace);
                    if (ClientNetMgr.singleton.SendClientLog(LogLevel.WARNNING, report))
                    {
                        maxSendErrorCount--;
                    }
                }
                MyLog._log.LogError(err);
            }
            else
            {
                MyLog._log.LogWarning("{0}\nstack:{1}", condition, stackTrace);
            }
        }



        /// <summary>
        /// GetEquipmentId calls this only when the key is missing, so on that path it stores and
        /// returns a new GUID.
        /// </summary>
        private string SetEquipmentId()
        {
            string devices = string.Empty;
            if (!PlayerPrefs.HasKey(EQUIPMENT_ID))
            {
                devices = Guid.NewGuid().ToString();
                PlayerPrefs.SetString(EQUIPMENT_ID, devices);
            }
            return devices;
        }

        /// <summary>
        /// Adds a listener to the volume change event.
        /// </summary>
        public void AddChangeVolumeEvent(ChangeVolumeFun fun)
        {
            mOnChangeVolumeEvent += fun;
        }

        /// <summary>
        /// The AudioSource is added on first access. It is separate from the background source, so
        /// UI sounds and background audio do not share one source.
        /// </summary>
        public AudioSource uiAudioSource
        {
            get
            {
                if (mUIAudioSource == null)
                {
                    mUIAudioSource = gameObject.AddComponent<AudioSource>();
                }
                return mUIAudioSource;
            }
        }

        public AudioSource backgroundAudioSource
        {
            get
            {
                if (mBackgroundAudioSource == null)
                {
                    mBackgroundAudioSource = gameObject.AddComponent<AudioSource>();
                }
                return mBackgroundAudioSource;
            }
        }

        /// <summary>
        /// Gives back the same GUID on every call for this install, creating it the first time.
        /// </summary>
        public string GetEquipmentId()
        {
            if (!PlayerPrefs.HasKey(EQUIPMENT_ID))
            {
                return SetEquipmentId();
            }
            return PlayerPrefs.GetString(EQUIPMENT_ID);
        }
        /// <summary>
        /// Combines Unity's device identifier with the GUID stored in PlayerPrefs.
        /// </summary>
        public DevicesData GetDevice()
        {
            return new DevicesData()
            {
                devices = SystemInfo.deviceUniqueIdentifier,
                cusdevices = singleton.GetEquipmentId()
            };
        }

        /// <summary>
        /// XML file holding PersonalInfo in the app's persistent data folder.
        /// </summary>
        private static string serverFilePath
        {
            get
            {
                return Application.persistentDataPath + "/PersonalData.txt";
            }
        }

        /// <summary>
        /// Reads PersonalInfo as XML with DTDs ignored and no resolver, so the reader does not
        /// fetch external resources. Any failure, including a missing file on first launch,
        /// replaces the data with a new PersonalInfo, deletes the file and writes a fresh one.
        /// </summary>
        public void LoadPersonalFile()
        {

            try
            {
                using (FileStream fs = new FileStream(serverFilePath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(PersonalInfo));
                    personalData = xs.Deserialize(XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })) as PersonalInfo;
                }
            }
            catch (Exception e)
            {
                MyLog.LogError("read LoadPersonalFile error!path[{0}],msg:{1}", serverFilePath, e.Message);
                try
                {
                    personalData = new PersonalInfo();
                    System.IO.File.Delete(serverFilePath);
                    MyLog.Log("remove and will create {0}", serverFilePath);
                    SavePersonalFile();
                }
                catch (Exception error)
                {
                    MyLog.LogError("write LoadPersonalFile error!path[{0}],msg:{1}", serverFilePath, error.Message);
                }
            }

        }
        /// <summary>
        /// Writes the current big version from the config into the data before saving, so every
        /// save records it. FileMode.Create replaces any earlier contents.
        /// </summary>
        public void SavePersonalFile()
        {
            try
            {
                personalData.BigVersionName = GameConfig.singleton.config.BigVersionName;

                using (FileStream fs = new FileStream(serverFilePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(PersonalInfo));
                    xs.Serialize(fs, personalData);
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                MyLog.LogError("write LoadPersonalFile error!path[{0}],msg:{1}", serverFilePath, e.Message);
            }
        }



        /// <summary>
        /// Flips both flags together. Background sound stops when sound turns off, and effects stop
        /// when audio turns off. Only the audio flag is saved, and InitEnd later restores both
        /// flags from it.
        /// </summary>
        public void AudioToggle()
        {
            soundOpen = !soundOpen;
            audioOpen = !audioOpen;

            if (soundOpen)
            {
            }
            else
            {
                Singleton<BackgroundAudioManager>.singleton.StopSound();
            }

            if (!audioOpen)
            {
                Singleton<AudioManager>.singleton.StopAudio();
            }

            PlayerPrefs.SetInt(AUDIO__ON_OFF, audioOpen ? 1 : 0);
        }

        /// <summary>
        /// Picks which resources to use. A change of big version deletes the bundle root, saves the
        /// new version and calls ReLogin. With no saved resource version, the packaged resources
        /// are used. Otherwise the saved version's file list is read and checked against the
        /// minimum version.
        /// </summary>
        void LoadBundleFileList()
        {
            Config config = GameConfig.singleton.config;
            Singleton<_ResourceMgr>.singleton.SetBigVersionName(config.BigVersionName);


            // An empty saved big version skips the wipe, so the bundle folder is only removed when
            // two non-empty versions differ.
            if (!string.IsNullOrEmpty(personalData.BigVersionName) && personalData.BigVersionName != config.BigVersionName)
            {
                try
                {
                    System.IO.Directory.Delete(Singleton<_ResourceMgr>.singleton.bundleRootPath, true);
                }
                catch (Exception e)
                {
                    MyLog.Log("delete Directory {0} error!{1}", Singleton<_ResourceMgr>.singleton.bundleRootPath, e);
                }
                personalData.BigVersionName = config.BigVersionName;
                SavePersonalFile();
                // ReLogin nulls the singleton, and InitEnd returns as soon as this method ends.
                ReLogin();
                return;
            }


            // An empty version means no downloaded resources are in use.
            string curVertion = personalData.mVersion;
            if (string.IsNullOrEmpty(curVertion))
            {
                MyLog.Log("Use resources in exe pakage");
                return;
            }

            // Path of the file list inside the bundle folder for the saved resource version.
            string filePath = Singleton<_ResourceMgr>.singleton.ProductBundlePathByVersion(curVertion) + AssetBundleDatas.cAllFileListName;
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    MyLog.LogError("Use resources not find:{0}", filePath);
                    // Falls back to the packaged resources and saves that choice.
                    personalData.mVersion = string.Empty;
                    SavePersonalFile();

                    return;
                }
                using (FileStream fs = System.IO.File.OpenRead(filePath))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(AssetBundleDatas));
                    AssetBundleDatas val = xs.Deserialize(XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })) as AssetBundleDatas;

                    // Example: if the saved version has index 2 and the minimum version has index
                    // 4, then 2 < 4 and the packaged resources are used. A minimum version not
                    // found in the list gives lowIndex < 0 and takes the same path.
                    int curIndex = val.GetVertionIndex(curVertion);
                    int lowIndex = val.GetVertionIndex(GameConfig.singleton.config.MinResourceVersion);
                    if (lowIndex < 0 || curIndex < lowIndex)
                    {
                        personalData.mVersion = string.Empty;
                        MyLog.LogError("CurResVersion too lower ,will use exe res init , curVertion:{0},minVersion:{1}", curVertion, GameConfig.singleton.config.MinResourceVersion);
                        return;
                    }


                    // Only reached when the saved version is at or above the minimum.
                    Singleton<_ResourceMgr>.singleton.Init(val);
                    MyLog.Log("Use Resource in download Path :{0}", filePath);
                }
            }
            catch (Exception e)
            {
                // Any read or parse error also clears the saved version and saves it, so the next
                // start uses the packaged resources.
                MyLog.LogError("LoadBundleFileList error!path:{0}:error:{1}", filePath, e);
                personalData.mVersion = string.Empty;
                SavePersonalFile();

            }



        }


        /// <summary>
        /// Writes the device and graphics capabilities to the log, one line each.
        /// </summary>
        void ShowSysInfo()
        {
            MyLog.Log("deviceModel:{0}", SystemInfo.deviceModel);
            MyLog.Log("deviceName:{0}", SystemInfo.deviceName);
            MyLog.Log("deviceType:{0}", SystemInfo.deviceType);
            MyLog.Log("deviceUniqueIdentifier:{0}", SystemInfo.deviceUniqueIdentifier);
            MyLog.Log("systemMemorySize:{0}", SystemInfo.systemMemorySize);
            MyLog.Log("graphicsMemorySize:{0}", SystemInfo.graphicsMemorySize);
            MyLog.Log("graphicsDeviceID:{0}", SystemInfo.graphicsDeviceID);
            MyLog.Log("graphicsDeviceName:{0}", SystemInfo.graphicsDeviceName);
            MyLog.Log("graphicsDeviceVendor:{0}", SystemInfo.graphicsDeviceVendor);
            MyLog.Log("graphicsDeviceVendorID:{0}", SystemInfo.graphicsDeviceVendorID);
            MyLog.Log("graphicsDeviceVersion:{0}", SystemInfo.graphicsDeviceVersion);
            MyLog.Log("graphicsMultiThreaded:{0}", SystemInfo.graphicsMultiThreaded);
            MyLog.Log("graphicsShaderLevel:{0}", SystemInfo.graphicsShaderLevel);
            MyLog.Log("maxTextureSize:{0}", SystemInfo.maxTextureSize);
            MyLog.Log("npotSupport:{0}", SystemInfo.npotSupport);
            MyLog.Log("operatingSystem:{0}", SystemInfo.operatingSystem);
            MyLog.Log("processorFrequency:{0}", SystemInfo.processorFrequency);
            MyLog.Log("processorCount:{0}", SystemInfo.processorCount);
            MyLog.Log("processorType:{0}", SystemInfo.processorType);
            MyLog.Log("supportedRenderTargetCount:{0}", SystemInfo.supportedRenderTargetCount);
            MyLog.Log("supports3DTextures:{0}", SystemInfo.supports3DTextures);
            MyLog.Log("supportsAccelerometer:{0}", SystemInfo.supportsAccelerometer);
            MyLog.Log("supportsComputeShaders:{0}", SystemInfo.supportsComputeShaders);
            MyLog.Log("supportsGyroscope:{0}", SystemInfo.supportsGyroscope);
            MyLog.Log("supportsImageEffects:{0}", SystemInfo.supportsImageEffects);
            MyLog.Log("supportsInstancing:{0}", SystemInfo.supportsInstancing);
            MyLog.Log("supportsLocationService:{0}", SystemInfo.supportsLocationService);
            MyLog.Log("supportsRenderTextures:{0}", SystemInfo.supportsRenderTextures);
            MyLog.Log("supportsRenderToCubemap:{0}", SystemInfo.supportsRenderToCubemap);
            MyLog.Log("supportsShadows:{0}", SystemInfo.supportsShadows);
            MyLog.Log("supportsSparseTextures:{0}", SystemInfo.supportsSparseTextures);
            MyLog.Log("supportsStencil:{0}", SystemInfo.supportsStencil);
            MyLog.Log("supportsVibration:{0}", SystemInfo.supportsVibration);
        }

        public void PlaySound(int id)
        {
        }

        /// <summary>
        /// Starts a countdown from the table value. Each time the event fires, the UI receives the
        /// current value and the field drops by one. Example: a start value of 60 broadcasts 60
        /// first and leaves 59.
        /// </summary>
        public void SendHuaJiaoSms()
        {
            huajiao_sms_send_time = TableMgr.singleton.values.huajiao_sms_login_time;
            TimeMgr.singleton.AddEvent(1, t => { UIMgr.singleton.BoradCast("HuaJiaoSmsLogin", huajiao_sms_send_time--); });
        }

        /// <summary>
        /// loginLoading is the loading UI handle for the current login request.
        /// </summary>
        private LoadHandel loginLoading, loadHand;


        /// <summary>
        /// Only refused when both account and token are empty; either one alone is enough to
        /// continue. Builds the login data from the SDK, platform, executable version and saved
        /// resource version. The loading UI is opened only when none is open, so repeated callbacks
        /// do not stack loaders.
        /// </summary>
        public void CurSDK_onLoginCallback(IPlatformSDK obj)
        {
            MyLog.Log("sdk login callback CurSDK_onLoginCallback");
            if (obj == null)
            {
                MyLog.LogError("CurSDK_onLoginCallback obj");
                return;
            }
            string account;
            obj.loginParams.TryGetValue("account", out account);
            string token;
            obj.loginParams.TryGetValue("token", out token);

            if (string.IsNullOrEmpty(account) && string.IsNullOrEmpty(token))
            {
                MyLog.LogError("LoginCallBack account={0},token={1}", account, token);
                return;
            }

            MyLog.Log("sdk login callback account={0}", account);

            GameToLoginData170421 data = new GameToLoginData170421();
            data.account = account;
            data.token = token;
            data.platformid = Singleton<PlatformMgr>.singleton.curSDK.platform.id;
            data.systemType = _ResourceMgr.GetPlatformName();
            data.exeVersion = GameConfig.singleton.config.ExeVersion;
            data.resVersion = singleton.personalData.mVersion;
            string json = JsonUtility.ToJson(data);
            if (loginLoading == null)
                loginLoading = Singleton<LoadingUIMgr>.singleton.Open();

            // The login request carries the JSON as a query argument, escaped as data, so the
            // braces, quotes and any '+', '&' or '#' in the account or token are percent-encoded.
            string url = string.Format(Singleton<GameConfig>.singleton.config.LoginUrl + "api/Login?arg={0}", Uri.EscapeDataString(json));
            // Logs only the base login URL, so the account and token in the query do not appear in
            // the log.
            MyLog.Log("Login:{0}", Singleton<GameConfig>.singleton.config.LoginUrl);
            ConnectLogin(url);
        }

        /// <summary>
        /// Closes the loading UI and clears the handle, so the next login attempt can open a new
        /// one.
        /// </summary>
        private void CloseLoading()
        {
            if (loginLoading != null)
            {
                MyLog.Log("GameMain  -> devtest CloseLoading");
                loginLoading.Close();
                loginLoading = null;
            }
        }

        /// <summary>
        /// Sends a GET request and expects LoginData back. The loading UI is closed on both paths.
        /// An empty addr only logs; a non-empty one is passed to the Logo object, if one exists in
        /// the scene.
        /// </summary>
        private void ConnectLogin(string url)
        {
            HttpTool.RequestGetHttp<LoginData>(url, (data =>
            {
                if (string.IsNullOrEmpty(data.addr))
                {
                    MyLog.Log("login RequestHttp return addr={0}", data.addr);
                    CloseLoading();
                }
                else
                {
                    MyLog.Log("login return addr={0}", data.addr);
                    CloseLoading();
                    MyLog.Log("login return :{0}", JsonUtility.ToJson(data));
                    var mLogo = FindObjectOfType<global::Logo>();
                    if (mLogo != null)
                        mLogo.SetLogin(data);
                }


            }));
        }


        /// <summary>
        /// Returns the host with "&amp;&amp;ipv4" appended, in the "address&amp;&amp;type" form
        /// that getIPType parses; for example, "host" becomes "host&amp;&amp;ipv4".
        /// </summary>
        public static string GetIPv6(string mHost, string mPort)
        {
            return mHost + "&&ipv4";
        }

        /// <summary>
        /// Starts from the given address with IPv4, and switches to the first part and IPv6 only
        /// when the second part is "ipv6". With "host&amp;&amp;ipv4" from GetIPv6, the outputs stay
        /// "host" and InterNetwork.
        /// </summary>
        void getIPType(string serverIp, string serverPorts, out string newServerIp, out AddressFamily mIPType)
        {

            mIPType = AddressFamily.InterNetwork;
            newServerIp = serverIp;

            try
            {

                var mIpv6Str = GetIPv6(serverIp, serverPorts);
                if (!string.IsNullOrEmpty(mIpv6Str))
                {
                    // "&" has no special meaning in a regex, so this splits on the literal "&&".
                    string[] mSplit = Regex.Split(mIpv6Str, "&&");
                    if (mSplit != null && mSplit.Length >= 2)
                    {
                        var type = mSplit[1];
                        if (type == "ipv6")
                        {
                            newServerIp = mSplit[0];
                            mIPType = AddressFamily.InterNetworkV6;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.Log("GetIPv6 error:" + ex);
            }
        }
        /// <summary>
        /// Gets the old and the new volume.
        /// </summary>
        public delegate void ChangeVolumeFun(float old, float _new);

        /// <summary>
        /// Passes the click on to the Logo object, if the current scene has one.
        /// </summary>
        public void onDownClick()
        {
            var mLogo = FindObjectOfType<global::Logo>();
            if (mLogo != null)
            {
                mLogo.DownNewVersion();
            }

        }

    }
}
