namespace Game
{
    /// <summary>
    /// Delayed calls for one owner, run by TryUpdate on the owner's frames. Nothing in the game
    /// queues a call on it yet, so TryUpdate has nothing to run.
    /// </summary>
    public class Invoker
    {
        public void TryUpdate(FrameTimer ft)
        {
        }
    }
}
