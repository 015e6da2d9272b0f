using System.Collections.Generic;

namespace Game
{
    public enum TableInitType
    {
        GameTables,
    }

    /// <summary>
    /// Registry of the tables. LoadTables reads each loader's file; InitUnInitTables then builds
    /// every table read since the last call, so a table is built once however often the two run.
    /// Singleton&lt;TableBaseMgr&gt;.singleton is the TableMgr built on this class.
    /// </summary>
    public abstract class TableBaseMgr : Singleton<TableBaseMgr>
    {
        /// <summary>
        /// A table and the Resources path of its file.
        /// </summary>
        public class TableLoader
        {
            public string path;
            public BaseTable table;

            /// <summary>
            /// The callers do not say what the flag means; the loader does not use it.
            /// </summary>
            public TableLoader(string path, BaseTable table, bool flag)
            {
                this.path = path;
                this.table = table;
            }
        }

        public Value_Table values = new Value_Table();

        public _Table<Platform_TableItem> platform = new _Table<Platform_TableItem>();

        /// <summary>
        /// The shared client strings behind ClientString.
        /// </summary>
        public _Table<ClientString_TableItem> clientString = new _Table<ClientString_TableItem>();

        List<BaseTable> mUnInit = new List<BaseTable>();

        /// <summary>
        /// Folder of the language dependent tables, ending with '/'.
        /// </summary>
        protected abstract string languagePath { get; }

        /// <summary>
        /// Adds the tables shared by every client.
        /// </summary>
        public void CollectPublicTables(List<TableLoader> loaders)
        {
            loaders.Add(new TableLoader(@"Table/clientstring", clientString, true));
        }

        public void LoadTables(IEnumerable<TableLoader> loaders)
        {
            foreach (TableLoader loader in loaders)
            {
                loader.table.Load(loader.path);
                mUnInit.Add(loader.table);
            }
        }

        public void InitUnInitTables(TableInitType type)
        {
            foreach (BaseTable table in mUnInit)
            {
                table.Init(type);
            }
            mUnInit.Clear();
        }
    }
}
