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
        /// The image at path in the Resources folders.
        /// </summary>
        public Texture2D LoadImageTexture2D(string path)
        {
            return Resources.Load<Texture2D>(path);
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
    /// Takes back the resources that their users give up.
    /// </summary>
    public class ResourceMgr : Singleton<ResourceMgr>
    {
        public void DeleteResource(ResourceSet.ResourceInfo info)
        {
            info.res = null;
        }
    }
}
