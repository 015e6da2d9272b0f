/*
 * Reference-counts a shared loading screen. Each Open raises the count, opens the GlobalLoading
 * view if none is shown, and returns a handle whose Close lowers the count at most once. The view
 * closes when the count reaches zero; for example, two Opens and one handle Close leave it
 * showing.
 */
using UnityEngine;
namespace Game.UI
{
    public class LoadHandel
    {
        /// <summary>
        /// Makes a handle lower the count only once, even if Close is called repeatedly.
        /// </summary>
        bool open;

        public LoadHandel()
        {
            open = true;
        }

        public void Close()
        {
            if (open)
            {
                open = false;
                if (Singleton<LoadingUIMgr>.singleton != null)
                {
                    Singleton<LoadingUIMgr>.singleton.Close();
                }

            }
        }
    }

    public class LoadingUIMgr : Singleton<LoadingUIMgr>
    {
        View curLoadUI;
        bool isOpne = false;
        int openUICount = 0;

        public LoadHandel Open()
        {
            ++openUICount;
            if (!curLoadUI)
            {
                curLoadUI = Singleton<UIMgr>.singleton.Open("GlobalLoading", null);
            }

            return new LoadHandel();
        }

        public void Close()
        {
            --openUICount;
            if (curLoadUI != null && openUICount <= 0)
            {
                curLoadUI.Close();
                curLoadUI = null;
            }

            // Clamped at zero so that after surplus Close calls the next Open starts again from
            // one.
            if (openUICount < 0)
            {
                openUICount = 0;
            }
        }

    }
}
