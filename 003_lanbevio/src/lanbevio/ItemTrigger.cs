/*
 * Drives a scrolling preview of the items for each map. The left and right buttons cycle Type from
 * 1 to StaticManager.MapCount, reset the list scroll and ask CharacterManager to show that map's
 * items. While a list entry tagged ItemList stays inside this trigger, its model is loaded from
 * Resources once, scaled from the item config table and given mat if the item is not owned.
 * Leaving the trigger resets the flag so that the next entry loads. setLabelText writes the
 * numbered map name.
 */
using UnityEngine;

namespace lanbevio
{
    public class ItemTrigger : MonoBehaviour
    {
        

        public int LabelTypeText = 1;
        public Transform Item;
        public Material mat;
        public UITexture UT;
        public UILabel UL;
        public Texture Type0,Type1, Type2, Type3, Type4,Type5, Type6, Type7, Type8,Type9,Type10,Type11,Type12,Type13,Type14;
        /// <summary>
        /// True once the current entry's model is shown; it stops OnTriggerStay from reloading the
        /// model every physics step.
        /// </summary>
        public bool it;
        public int Type;
        public UIScrollView US;
        public GameObject Retry, New, Delete;
        int view;

        public void ItemTriggerScrollItem(int scroll)
        {
            // Resets the panel to the top, then shifts it by 40 units per step; for example, 2
            // gives 80.
            US.transform.localPosition = new Vector3(US.transform.localPosition.x, 0, US.transform.localPosition.z);
            US.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            US.MoveRelative(new Vector3(0, 40 * scroll, 0));
        }

        public void OnLhsClicked()
        {
            ItemTriggerScrollItem(2);
            Type--;
            // Wraps from below 1 to the last map.
            if (Type < 1)
            {
                Type = StaticManager.MapCount;
            }
            CharacterManager.CM.ViewItem(Type);
        }

        public void OnRhsClicked()
        {
            ItemTriggerScrollItem(2);
            Type++;
            // Wraps past the last map back to 1.
            if (Type > StaticManager.MapCount)
            {
                Type = 1;
            }
            CharacterManager.CM.ViewItem(Type);
        }

        public void OnClicked()
        {

        }

       
        /// <summary>
        /// Writes "number." plus the localized map name and object word for ids 1 to 15; any other
        /// id leaves the label as it was.
        /// </summary>
        public void setLabelText(int nMapId)
        {
            int itemCount = Game.Singleton<Game.TableBaseMgr>.singleton.values.getItemCount(nMapId);
            if (nMapId == 2)//房子
            {
                UL.text = "2." + Game.Singleton<LangManager>.singleton.getLang("house") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 3)//军营
            {
                UL.text = "3." + Game.Singleton<LangManager>.singleton.getLang("camp") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 4)//商店
            {
                UL.text = "4."+ Game.Singleton<LangManager>.singleton.getLang("shop")+" "+Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 5)//废墟
            {
                UL.text = "5."+ Game.Singleton<LangManager>.singleton.getLang("demol") + " "+ Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 6)//村庄
            {
                UL.text = "6."+ Game.Singleton<LangManager>.singleton.getLang("village") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 7)//地牢
            {
                UL.text = "7."+ Game.Singleton<LangManager>.singleton.getLang("dungeon") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 8)//工地
            {
                UL.text = "8."+ Game.Singleton<LangManager>.singleton.getLang("cons") + " " +Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 9)//街道
            {
                UL.text = "9."+ Game.Singleton<LangManager>.singleton.getLang("street") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 10)//城堡
            {
                UL.text = "10."+ Game.Singleton<LangManager>.singleton.getLang("castle") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 11)//地下
            {
                UL.text = "11."+ Game.Singleton<LangManager>.singleton.getLang("sewer") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 12)//校園
            {
                UL.text = "12."+ Game.Singleton<LangManager>.singleton.getLang("school") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 13)//空中
            {
                UL.text = "13."+ Game.Singleton<LangManager>.singleton.getLang("air") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 14)//庄園
            {
                UL.text = "14."+ Game.Singleton<LangManager>.singleton.getLang("farm") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 15)//海灘
            {
                UL.text = "15."+ Game.Singleton<LangManager>.singleton.getLang("beach") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            else if (nMapId == 1)//辦公
            {
                UL.text = "1."+ Game.Singleton<LangManager>.singleton.getLang("office") + " " + Game.Singleton<LangManager>.singleton.getLang("object");
            }
            Game.MyLog.Log("devtest map id is {0} ", nMapId);
            Game.MyLog.Log("devtest map id is {0} ", "1." + Game.Singleton<LangManager>.singleton.getLang("office") + " " + Game.Singleton<LangManager>.singleton.getLang("object"));
        }

        



        /// <summary>
        /// Selects map i and clears it so that the entry inside the trigger loads on the next stay.
        /// </summary>
        public void setObjectPanel(int i)
        {
            Type = i;
            it = false;
        }

        public void DeleteItem()
        {


        }

        public void OnTriggerStay(Collider coll)
        {

            if (coll.CompareTag("ItemList"))
            {
                if (!it)
                {
                    // Clears the previous model before the new one is spawned under Item.
                    NGUITools.DestroyChildren(Item);
                    GameObject model;
                    int item = coll.GetComponent<ItemLabel>().Item;
                    // Resource folders count from 0 while Type counts from 1; for example, Type 3
                    // and item 5 load Player/Item/2/Item 5.
                    int folder = Type-1;

                    model = Instantiate(Resources.Load("Player/Item/" + folder + "/Item " + item), Item) as GameObject;
                    // Scale is looked up by the key "Type_item", for example 3_5, and a negative
                    // result falls back to 75.
                    int size = Game.TableMgr.singleton._ConfigItem_Table.getValue(Type + "_" + item);
                    if(size<0)
                    {
                        size = 75;
                    }
                    model.transform.localScale = new Vector3(size, size, size);
                    model.transform.localPosition = new Vector3(0, 0, 0);
                    // An item that is not owned gets mat when its model has a MeshRenderer.
                    if (!coll.GetComponent<ItemLabel>().Have)
                    {
                        if (model.GetComponent<MeshRenderer>() != null)
                        {
                            model.GetComponent<MeshRenderer>().material = mat;
                        }
                    }
                    it = true;
                }
            }
        }

        public void OnTriggerExit(Collider coll)
        {
            if (coll.CompareTag("ItemList"))
            {
                // Clearing the flag lets the next entry that enters load its model; Retry and New
                // are hidden too.
                it = false;
                Retry.SetActive(false);
                New.SetActive(false);
            }
        }
    }
}
