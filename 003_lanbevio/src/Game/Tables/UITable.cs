/*
 * Describes UI entries loaded from a table: UIItem maps each column onto a field by name, and
 * UITable adds a lookup by the name column on top of the base table's id-keyed dictionary. The
 * name index is filled in Init, after the base class has loaded the items, so lookups by name find
 * nothing until Init has run.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class UIItem : _TableItem
    {
        public int id;
        public string name;
        public string resource;

        public int depthType;
        public int fixDepth;
        public int canOpenMulty;

        public int group;

        public int changeSceneDestroy;

        /// <summary>
        /// Each field is paired with the column of the same name.
        /// </summary>
        public override void CollectFields(FieldPairTable fields)
        {
            fields.addField(this, "id", "id");
            fields.addField(this, "name", "name");
            fields.addField(this, "depthType", "depthType");
            fields.addField(this, "fixDepth", "fixDepth");
            fields.addField(this, "canOpenMulty", "canOpenMulty");
            fields.addField(this, "group", "group");
            fields.addField(this, "resource", "resource");
            fields.addField(this, "changeSceneDestroy", "changeSceneDestroy");
        }
    }

    public class UITable : _Table<UIItem>
    {
        Dictionary<string, UIItem> mDic = new Dictionary<string, UIItem>();

        public UITable()
            : base(new Dictionary<int, UIItem>())
        {

        }

        /// <summary>
        /// Returns null instead of throwing when no row has this name.
        /// </summary>
        public UIItem this[string name]
        {
            get
            {
                UIItem item;
                if (mDic.TryGetValue(name, out item))
                {
                    return item;
                }

                return null;
            }
        }

        public override void Init(TableInitType type)
        {
            base.Init(type);
            // Each row's name must be unique, since Dictionary.Add throws on a repeated key.
            foreach (var item in items)
            {
                mDic.Add(item.name, item);
            }
        }
    }
}
