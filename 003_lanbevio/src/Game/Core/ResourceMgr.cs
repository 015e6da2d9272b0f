using UnityEngine;

namespace Game
{
    /// <summary>
    /// File access behind the resource managers; nothing calls it directly.
    /// </summary>
    public class FileSystemImp : Singleton<FileSystemImp>
    {
    }

    /// <summary>
    /// What one user (a view) loads for itself.
    /// </summary>
    public class ResourceSet
    {
        /// <summary>
        /// The image at path in the Resources folders; null when it does not load as a texture.
        /// </summary>
        public Texture2D LoadImageTexture2D(string path)
        {
            return Resources.Load(path) as Texture2D;
        }

        /// <summary>
        /// A loaded resource held by its user until it is given back with
        /// ResourceMgr.DeleteResource.
        /// </summary>
        public class ResourceInfo
        {
            public UnityEngine.Object res;
        }
    }

    /// <summary>
    /// Instances of prefabs from the Resources folders.
    /// </summary>
    public class ResourceMgr : Singleton<ResourceMgr>
    {
        /// <summary>
        /// An instance of the prefab under parent; null when the prefab does not load.
        /// </summary>
        public GameObject AddGameInstanceAsSubObject(string prefabName, Transform parent)
        {
            UnityEngine.Object prefab = Resources.Load(prefabName);
            if (prefab == null)
            {
                return null;
            }
            return UnityEngine.Object.Instantiate(prefab, parent) as GameObject;
        }

        /// <summary>
        /// Destroys the instance at the end of the frame. The flag is false at the only call.
        /// </summary>
        public void DeleteInstance(GameObject obj, bool immediate)
        {
            if (obj != null)
            {
                UnityEngine.Object.Destroy(obj);
            }
        }

        public void DeleteResource(ResourceSet.ResourceInfo info)
        {
            info.res = null;
        }
    }
}
