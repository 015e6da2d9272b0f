using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// A table read from a text file under Resources: tab separated, the first line holds the
    /// column names. "\n" and "\t" in a cell stand for a line break and a tab. A missing file logs
    /// an error and leaves the table empty.
    /// </summary>
    public abstract class BaseTable
    {
        protected List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

        public void Load(string path)
        {
            rows = new List<Dictionary<string, string>>();
            TextAsset text = Resources.Load(path) as TextAsset;
            if (text == null)
            {
                MyLog.LogError("table {0} not found", path);
                return;
            }
            string[] lines = text.text.Split('\n');
            string[] columns = lines[0].TrimEnd('\r').Split('\t');
            for (int i = 1; i < lines.Length; ++i)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Length == 0)
                {
                    continue;
                }
                string[] cells = line.Split('\t');
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int c = 0; c < columns.Length && c < cells.Length; ++c)
                {
                    row[columns[c]] = cells[c].Replace("\\t", "\t").Replace("\\n", "\n");
                }
                rows.Add(row);
            }
        }

        /// <summary>
        /// Builds the table from the rows Load read.
        /// </summary>
        public abstract void Init(TableInitType type);
    }

    public abstract class _TableItem
    {
        /// <summary>
        /// Names, through fields.addField, the column each field is read from.
        /// </summary>
        public virtual void CollectFields(FieldPairTable fields)
        {
        }
    }

    /// <summary>
    /// Sets the fields of a row's item from the row's cells, converted to the field's type. A column
    /// the file lacks leaves the field as it is.
    /// </summary>
    public class FieldPairTable
    {
        Dictionary<string, string> mRow;

        public FieldPairTable(Dictionary<string, string> row)
        {
            mRow = row;
        }

        public void addField(_TableItem owner, string fieldName, string columnName)
        {
            string cell;
            if (mRow.TryGetValue(columnName, out cell))
            {
                var field = owner.GetType().GetField(fieldName);
                field.SetValue(owner, Convert.ChangeType(cell, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>
    /// Rows keyed by their "id" column. An unknown id gives null.
    /// </summary>
    public class _Table<T> : BaseTable where T : _TableItem, new()
    {
        Dictionary<int, T> mItems;

        public _Table()
            : this(new Dictionary<int, T>())
        {
        }

        public _Table(Dictionary<int, T> items)
        {
            mItems = items;
        }

        public IEnumerable<T> items { get { return mItems.Values; } }

        public T GetItemByID(int id)
        {
            T item;
            mItems.TryGetValue(id, out item);
            return item;
        }

        public T this[int id] { get { return GetItemByID(id); } }

        public override void Init(TableInitType type)
        {
            foreach (Dictionary<string, string> row in rows)
            {
                T item = new T();
                item.CollectFields(new FieldPairTable(row));
                mItems[int.Parse(row["id"])] = item;
            }
        }
    }

    public class Msgbox_TableItem : _TableItem
    {
        public int id;
        public string m_title;
        public string m_msg;
        public string m_ccstring;
        public string m_okstring;

        public override void CollectFields(FieldPairTable fields)
        {
            fields.addField(this, "id", "id");
            fields.addField(this, "m_title", "m_title");
            fields.addField(this, "m_msg", "m_msg");
            fields.addField(this, "m_ccstring", "m_ccstring");
            fields.addField(this, "m_okstring", "m_okstring");
        }
    }

    /// <summary>
    /// plat_type 0 is the desktop SDK; language_path is the folder of the language tables.
    /// </summary>
    public class Platform_TableItem : _TableItem
    {
        public int id;
        public int plat_type;
        public string language_path;

        public override void CollectFields(FieldPairTable fields)
        {
            fields.addField(this, "id", "id");
            fields.addField(this, "plat_type", "plat_type");
            fields.addField(this, "language_path", "language_path");
        }
    }

    public class ClientString_TableItem : _TableItem
    {
        public int id;
        public string text;

        public override void CollectFields(FieldPairTable fields)
        {
            fields.addField(this, "id", "id");
            fields.addField(this, "text", "text");
        }
    }

    /// <summary>
    /// Texts by key, one column per language index ("0" to "5").
    /// </summary>
    public class LangData_Table : BaseTable
    {
        Dictionary<string, Dictionary<string, string>> mTexts = new Dictionary<string, Dictionary<string, string>>();

        public override void Init(TableInitType type)
        {
            foreach (Dictionary<string, string> row in rows)
            {
                mTexts[row["key"]] = row;
            }
        }

        /// <summary>
        /// The text of key in language langType; "" when either is unknown.
        /// </summary>
        public string getLang(string key, int langType)
        {
            Dictionary<string, string> row;
            string text;
            if (mTexts.TryGetValue(key, out row) && row.TryGetValue(langType.ToString(), out text))
            {
                return text;
            }
            return "";
        }
    }

    /// <summary>
    /// Object names; the key is the item index plus 100 times the 0-based map index.
    /// </summary>
    public class LangItemData_Table : LangData_Table
    {
    }

    /// <summary>
    /// Bot names, one row per name with its language index ("lang", "name").
    /// </summary>
    public class LangAiData_Table : BaseTable
    {
        Dictionary<int, List<string>> mNames = new Dictionary<int, List<string>>();

        public override void Init(TableInitType type)
        {
            foreach (Dictionary<string, string> row in rows)
            {
                int lang = int.Parse(row["lang"]);
                if (!mNames.ContainsKey(lang))
                {
                    mNames[lang] = new List<string>();
                }
                mNames[lang].Add(row["name"]);
            }
        }

        /// <summary>
        /// A random name of the language; "" when it has none.
        /// </summary>
        public string getAiLang(int langType)
        {
            List<string> names;
            if (!mNames.TryGetValue(langType, out names))
            {
                return "";
            }
            return names[UnityEngine.Random.Range(0, names.Count)];
        }
    }

    /// <summary>
    /// Whole numbers by key ("key", "value").
    /// </summary>
    public abstract class KeyValue_Table : BaseTable
    {
        protected Dictionary<string, int> mValues = new Dictionary<string, int>();

        public override void Init(TableInitType type)
        {
            foreach (Dictionary<string, string> row in rows)
            {
                mValues[row["key"]] = int.Parse(row["value"]);
            }
        }

        /// <summary>
        /// The value of key, or missing when the table lacks it.
        /// </summary>
        protected int Get(string key, int missing)
        {
            int value;
            return mValues.TryGetValue(key, out value) ? value : missing;
        }
    }

    /// <summary>
    /// Display size of an object, by "&lt;map 1-based&gt;_&lt;item&gt;".
    /// </summary>
    public class ItemConfig_Table : KeyValue_Table
    {
        /// <summary>
        /// -1 when no size is configured.
        /// </summary>
        public int getValue(string key)
        {
            return Get(key, -1);
        }
    }

    /// <summary>
    /// Gold price of the next skin slot, by the number of slots owned.
    /// </summary>
    public class SkinPrice_Table : KeyValue_Table
    {
        /// <summary>
        /// -1 when the table has no price for that count.
        /// </summary>
        public int getValue(int ownedSlotCount)
        {
            return Get(ownedSlotCount.ToString(), -1);
        }
    }

    /// <summary>
    /// The game's settings (Table/value); a setting the file lacks reads as 0.
    /// </summary>
    public class Value_Table : KeyValue_Table
    {
        /// <summary>Keep-alive cycle of the connection, in seconds.</summary>
        public int game_client_alive_cycle_time { get { return Get("game_client_alive_cycle_time", 0); } }

        /// <summary>Start of the SMS login countdown, in seconds.</summary>
        public int huajiao_sms_login_time { get { return Get("huajiao_sms_login_time", 0); } }

        /// <summary>Timeout of a command waiting on the server, in seconds.</summary>
        public int client_max_connec_timeout { get { return Get("client_max_connec_timeout", 0); } }

        public int SkinCount { get { return Get("SkinCount", 0); } }

        public int MapCount { get { return Get("MapCount", 0); } }

        /// <summary>
        /// Number of objects of a map; mapId is 1-based.
        /// </summary>
        public int getItemCount(int mapId)
        {
            return Get("ItemCount" + mapId, 0);
        }
    }

    /// <summary>
    /// Shared client strings by id (Table/clientstring); "" for an unknown id.
    /// </summary>
    public class ClientString : Singleton<ClientString>
    {
        public string GetClientString(int id)
        {
            ClientString_TableItem item = TableBaseMgr.singleton.clientString[id];
            return item == null ? "" : item.text;
        }
    }
}
