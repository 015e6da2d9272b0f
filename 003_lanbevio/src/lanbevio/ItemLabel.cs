using UnityEngine;

namespace lanbevio
{
    public class  ItemLabel : MonoBehaviour
    {
        public int Item;
        public bool Have;
        public UILabel UL;
        public GameObject UICheckTexture;

        public void Setting(int i, string n, bool have)
        {
            // Entry 0 gets no collider, so ItemTrigger can never preview it.
            if (i == 0)
            {
                GetComponent<BoxCollider>().enabled = false;
            }
            Item = i;
            Have = have;
            UL.text = i + "." + n;
            if (have)
            {
                UICheckTexture.SetActive(true);
            }
            else
            {
                UICheckTexture.SetActive(false);
            }
            // Scale is reset in case the parent changed it when the label was attached.
            transform.localScale = new Vector3(1f, 1f, 1f);
        }

    }
}
