/*
 * One entry in the item list. Setting stores the item number and ownership, labels the entry
 * "number.name" and shows the check mark only when the item is owned.
 */
using UnityEngine;

namespace lanbevio
{
    public class  ItemLabel : MonoBehaviour
    {
        public int Item;
        public bool Have;
        public UILabel UL;
        public GameObject UICheckTexture;

        public void Setting(int item, string itemName, bool have)
        {
            // ItemTrigger reads ItemLabel from colliders it touches, so item 0 has its collider
            // disabled and never gets previewed.
            if (item == 0)
            {
                GetComponent<BoxCollider>().enabled = false;
            }
            Item = item;
            Have = have;
            UL.text = item + "." + itemName;
            if (have)
            {
                UICheckTexture.SetActive(true);
            }
            else
            {
                UICheckTexture.SetActive(false);
            }
            transform.localScale = new Vector3(1f, 1f, 1f);
        }

    }
}
