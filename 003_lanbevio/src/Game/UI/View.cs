using UnityEngine;

namespace Game.UI
{
    /// <summary>
    /// A screen. UIMgr opens it (CreateImp gets the open parameter); it also works as a plain scene
    /// component that UIMgr never saw. DestroyImp runs once, whether the view is closed or
    /// destroyed with its scene.
    /// </summary>
    public class View : MonoBehaviour
    {
        /// <summary>
        /// What the view loads for itself.
        /// </summary>
        public ResourceSet resources = new ResourceSet();

        bool mClosed;

        internal void Create(object param)
        {
            CreateImp(param);
        }

        protected virtual void CreateImp(object param)
        {
        }

        protected virtual void DestroyImp()
        {
        }

        public void Close()
        {
            if (!mClosed)
            {
                Release();
                Destroy(gameObject);
            }
        }

        void OnDestroy()
        {
            if (!mClosed)
            {
                Release();
            }
        }

        void Release()
        {
            mClosed = true;
            if (UIMgr.singleton != null)
            {
                UIMgr.singleton.Remove(this);
            }
            DestroyImp();
        }
    }

    /// <summary>
    /// Base of behaviours that belong to a screen.
    /// </summary>
    public class UIItemWidget : MonoBehaviour
    {
    }
}
