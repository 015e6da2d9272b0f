/*
 * Owns the client's data tables and tells a loader which resource path fills which table. The
 * constructor publishes the instance through the static singleton property, and ClearSingleton
 * sets it back to null. CollectClientTables and CollectClientLoginTables append TableLoader
 * entries to the caller's list and return that same list. The first of them does so only after the
 * base class has added its public tables. Message box text comes from a language folder chosen by
 * the current platform SDK.
 */
using System.Collections.Generic;

namespace Game
{
    public class TableMgr : TableBaseMgr
    {
        /// <summary>
        /// Set by the constructor and reset to null by ClearSingleton, so singleton returns null
        /// before construction and after clearing.
        /// </summary>
        public static TableMgr s_singleton;

        public _Table<Msgbox_TableItem> _Msgbox = new _Table<Msgbox_TableItem> { };

        public LangData_Table _LangData_Table = new LangData_Table();

        public LangItemData_Table _LangItemData_Table = new LangItemData_Table();

        public LangAiData_Table _LangAiData_Table = new LangAiData_Table();

        public ItemConfig_Table _ConfigItem_Table = new ItemConfig_Table();

        public SkinPrice_Table _SkinPrice_Table = new SkinPrice_Table();

        public UITable ui = new UITable();

        public TableMgr()
        {
            s_singleton = this;
        }

        public override void ClearSingleton()
        {
            base.ClearSingleton();
            s_singleton = null;
        }

        public static TableMgr singleton { get { return s_singleton; } }

 

        /// <summary>
        /// CollectPublicTables runs first, so the base tables come ahead of these entries in the
        /// list; the list passed in is filled and returned, and no new list is made.
        /// </summary>
        public IEnumerable<TableLoader> CollectClientTables(List<TableLoader> loaders)
        {
            //local tables
            CollectPublicTables(loaders);
            loaders.Add(new TableLoader(@"Table/ui", ui, false));
            // Only this path depends on languagePath; for example, with no SDK set it resolves to
            // Table/zh_ch/Msgbox.
            loaders.Add(new TableLoader(languagePath + "Msgbox", _Msgbox, true));
            loaders.Add(new TableLoader(@"Table/langdata", _LangData_Table, true));
            loaders.Add(new TableLoader(@"Table/langitemdata", _LangItemData_Table, true));
            loaders.Add(new TableLoader(@"Table/langaidata", _LangAiData_Table, true));
            loaders.Add(new TableLoader(@"Table/itemconfig", _ConfigItem_Table, true));
            loaders.Add(new TableLoader(@"Table/skinprice", _SkinPrice_Table, true));

            return loaders;
        }

        public IEnumerable<TableLoader> CollectClientLoginTables(List<TableLoader> loaders)
        {
            loaders.Add(new TableLoader(@"Table/value", values, false));
            loaders.Add(new TableLoader(@"Table/platform", platform, false));
            return loaders;
        }

        /// <summary>
        /// Uses the current SDK platform's language_path when an SDK is set, else the fixed
        /// Table/zh_ch/ folder; the value is used as a plain prefix, so it has to end with a slash.
        /// </summary>
        protected override string languagePath
        {
            get
            {
                if (Singleton<Platform.PlatformMgr>.singleton.curSDK != null)
                {
                    return Singleton<Platform.PlatformMgr>.singleton.curSDK.platform.language_path;
                }
                return @"Table/zh_ch/";
            }
        }
    }
}
