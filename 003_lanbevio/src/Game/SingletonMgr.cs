/*
 * Keeps registered singletons on a stack; ClearAddReleases pops each one and calls its
 * ClearSingleton, so they are cleared in reverse order of registration, last added first.
 */
using System.Collections.Generic;

namespace Game
{
    public class SingletonMgr : Singleton<SingletonMgr>
    {
        public Stack<ISingleton> singletons = new Stack<ISingleton>();

        public void AddSingleton(ISingleton singleton)
        {
            singletons.Push(singleton);
        }

        public void ClearAddReleases()
        {
            while (singletons.Count > 0)
            {
                singletons.Pop().ClearSingleton();
            }
        }
    }
}
