namespace Game.UI
{
    /// <summary>
    /// Message boxes open directly through MessageBox.Create, so there is nothing to run per frame.
    /// </summary>
    public class MessageBoxMgr : Singleton<MessageBoxMgr>
    {
        public void Update()
        {
        }
    }
}
