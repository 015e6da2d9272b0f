/*
 * Sets an attached UILabel's text once at Start to the string LangManager returns for Key. When
 * there is no label, it logs an error naming the key and the object.
 */
using UnityEngine;
using Game;
namespace lanbevio
{
    public class LangLabel : MonoBehaviour
    {
        void Start()
        {
            var label = GetComponent<UILabel>();
            if (label)
            {
                label.text = LangManager.singleton.getLang(this.Key);
            }
            else
            {
                Debug.LogErrorFormat("not find lang key:{0},name:{1}", this.Key, this.name);
            }
        }

        public string Key;
    }
}
