using System.Collections.Generic;
using UnityEngine;

namespace Game.UI
{
    /// <summary>
    /// An open view and its row of the ui table.
    /// </summary>
    public class Window
    {
        public UIItem item;
        public View view;
    }

    /// <summary>
    /// Opens the views named in the ui table (Table/ui) and keeps the open ones.
    /// </summary>
    public class UIMgr : Singleton<UIMgr>
    {
        List<Window> mWindows = new List<Window>();

        /// <summary>
        /// Instantiates the row's prefab (resource) and hands param to the view's CreateImp. A row
        /// that cannot open more than once gives the open view back. A prefab without a view gets
        /// the Game.UI view class named by the last part of the resource path (View when there is
        /// none). Unless the row says changeSceneDestroy, the view outlives scene loads. Null for
        /// a name not in the table.
        /// </summary>
        public View Open(string name, object param = null)
        {
            UIItem item = TableMgr.singleton.ui[name];
            if (item == null)
            {
                MyLog.LogError("UIMgr.Open: no ui {0}", name);
                return null;
            }
            Window open = Find(name);
            if (open != null && item.canOpenMulty == 0)
            {
                return open.view;
            }

            GameObject go = Object.Instantiate(Resources.Load(item.resource), null) as GameObject;
            go.name = item.name;
            View view = go.GetComponent<View>();
            if (view == null)
            {
                string className = "Game.UI." + item.resource.Substring(item.resource.LastIndexOf('/') + 1);
                System.Type type = typeof(View).Assembly.GetType(className);
                view = go.AddComponent(type != null && type.IsSubclassOf(typeof(View)) ? type : typeof(View)) as View;
            }
            if (item.changeSceneDestroy == 0)
            {
                Object.DontDestroyOnLoad(go);
            }

            mWindows.Add(new Window { item = item, view = view });
            view.Create(param);
            return view;
        }

        /// <summary>
        /// The first open window of that name, or null.
        /// </summary>
        public Window Find(string name)
        {
            return mWindows.Find(w => w.item.name == name);
        }

        public T FindView<T>(string name) where T : View
        {
            Window window = Find(name);
            return window == null ? null : window.view as T;
        }

        /// <summary>
        /// Closes every open view of that name.
        /// </summary>
        public void Close(string name)
        {
            foreach (Window window in mWindows.FindAll(w => w.item.name == name))
            {
                window.view.Close();
            }
        }

        /// <summary>
        /// Calls the method named evt, with arg, on every open view's object that has one.
        /// </summary>
        public void BoradCast(string evt, object arg)
        {
            foreach (Window window in mWindows.ToArray())
            {
                window.view.SendMessage(evt, arg);
            }
        }

        /// <summary>
        /// Views update themselves through the engine; nothing is scheduled here.
        /// </summary>
        public void Update(FrameTimer ft)
        {
        }

        internal void Remove(View view)
        {
            mWindows.RemoveAll(w => (object)w.view == view);
        }

        /// <summary>
        /// Closes every open view before the manager goes.
        /// </summary>
        public override void ClearSingleton()
        {
            foreach (Window window in mWindows.ToArray())
            {
                window.view.Close();
            }
            base.ClearSingleton();
        }
    }
}
