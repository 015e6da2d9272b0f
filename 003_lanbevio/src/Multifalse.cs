/*
 * Forces this object's UILabel to a single line on start.
 */
using UnityEngine;

public class Multifalse : MonoBehaviour
{

    void Start()
    {
        GetComponent<UILabel>().multiLine = false;
        GetComponent<UILabel>().maxLineCount = 1;
    }
}
