namespace Game
{
    /// <summary>
    /// What the client keeps of itself in PersonalData.txt (XML, GameMain.LoadPersonalFile): the
    /// major version it last ran and the accepted downloaded-resource version (empty: none).
    /// </summary>
    public class PersonalInfo
    {
        public string BigVersionName;
        public string mVersion;
    }
}
