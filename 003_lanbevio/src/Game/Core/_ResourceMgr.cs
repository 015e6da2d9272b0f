using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// A loaded resource.
    /// </summary>
    public class BaseLoadInfo
    {
        readonly UnityEngine.Object mRes;

        public BaseLoadInfo(UnityEngine.Object res)
        {
            mRes = res;
        }

        public UnityEngine.Object GetResObject()
        {
            return mRes;
        }
    }

    /// <summary>
    /// A downloaded resource list, stored as XML in each version folder under the name
    /// cAllFileListName. versions holds the resource versions, oldest first.
    /// </summary>
    public class AssetBundleDatas
    {
        public const string cAllFileListName = "AllFileList.xml";

        public List<string> versions = new List<string>();

        /// <summary>
        /// The position of version in versions, -1 when unknown.
        /// </summary>
        public int GetVertionIndex(string version)
        {
            return versions.IndexOf(version);
        }
    }

    /// <summary>
    /// Resource loading and the downloaded-resource folders: bundleRootPath holds one folder per
    /// major version, each with one folder per resource version. Loading goes through the
    /// Resources folders; Init records the accepted download list.
    /// </summary>
    public class _ResourceMgr : Singleton<_ResourceMgr>
    {
        string mBigVersionName;
        AssetBundleDatas mBundleDatas;

        public _ResourceMgr(string bigVersionName)
        {
            mBigVersionName = bigVersionName;
        }

        public static string GetPlatformName()
        {
#if UNITY_ANDROID
            return SystemData.ANDROID_NAME;
#elif UNITY_IOS
            return SystemData.IOS_NAME;
#else
            return SystemData.PC_NAME;
#endif
        }

        public string bundleRootPath
        {
            get
            {
                return Application.persistentDataPath + "/bundle/";
            }
        }

        public void SetBigVersionName(string name)
        {
            mBigVersionName = name;
        }

        public string ProductBundlePathByVersion(string version)
        {
            return bundleRootPath + mBigVersionName + "/" + version + "/";
        }

        public void Init(AssetBundleDatas list)
        {
            mBundleDatas = list;
        }

        /// <summary>
        /// null when the resource does not load.
        /// </summary>
        public BaseLoadInfo ResourceLoad(string path)
        {
            UnityEngine.Object res = Resources.Load(path);
            return res == null ? null : new BaseLoadInfo(res);
        }
    }
}
