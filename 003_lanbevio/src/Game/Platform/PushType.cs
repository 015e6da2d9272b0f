namespace Game.Platform
{
    /// <summary>
    /// The kinds of scheduled notification; the code names none yet.
    /// </summary>
    public enum PushType
    {
    }
}
