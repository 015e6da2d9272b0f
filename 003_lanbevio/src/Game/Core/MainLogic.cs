using System;
using System.Collections.Concurrent;

namespace Game
{
    /// <summary>
    /// The settings of a pool of byte buffers (block size and how many are kept), handed to the
    /// network objects; nothing draws buffers from it.
    /// </summary>
    public class MemoryPool
    {
        public readonly int blockSize;
        public readonly int maxCount;

        public MemoryPool(int blockSize, int maxCount)
        {
            this.blockSize = blockSize;
            this.maxCount = maxCount;
        }
    }

    /// <summary>
    /// The main thread's work: calls posted from any thread run in order in UpdateRun, which
    /// GameMain calls at the start of each frame. pool_2K describes the 2 KB network buffers, up
    /// to the count given to the constructor.
    /// </summary>
    public class MainLogic : Singleton<MainLogic>
    {
        public readonly MemoryPool pool_2K;
        readonly ConcurrentQueue<Action> mPosted = new ConcurrentQueue<Action>();

        public MainLogic(int maxBuffers)
        {
            pool_2K = new MemoryPool(2048, maxBuffers);
        }

        public void Post(Action fun)
        {
            mPosted.Enqueue(fun);
        }

        public void UpdateRun()
        {
            Action fun;
            while (mPosted.TryDequeue(out fun))
            {
                fun();
            }
        }
    }
}
