namespace Game
{
    /// <summary>
    /// Anything SingletonMgr can release at teardown.
    /// </summary>
    public interface ISingleton
    {
        void ClearSingleton();
    }

    /// <summary>
    /// The constructor stores the new object as the instance, ClearSingleton releases it. There is
    /// no lazy creation: GameMain.Awake creates and registers the singletons. A base class can be
    /// the type argument, so Singleton&lt;TableBaseMgr&gt;.singleton returns the TableMgr built on it.
    /// </summary>
    public class Singleton<T> : ISingleton where T : class
    {
        static T s_singleton;

        public static T singleton
        {
            get
            {
                return s_singleton;
            }
        }

        protected Singleton()
        {
            s_singleton = this as T;
        }

        public virtual void ClearSingleton()
        {
            s_singleton = null;
        }
    }
}
