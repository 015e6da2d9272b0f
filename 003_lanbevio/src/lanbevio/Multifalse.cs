/*
 * On start, forces the UILabel on this object to a single line.
 */
using UnityEngine;

namespace lanbevio
{
    public class Multifalse : MonoBehaviour 
    {
        void Start()
        {
            GetComponent<UILabel>().multiLine = false;
            GetComponent<UILabel>().maxLineCount = 1; 
        }       
    }
}
