using UnityEngine;
using UnityEngine.UI;

public class GiftOK : MonoBehaviour {
    public Image OK;
    public Text okt;
    public float time = 3;
	// Use this for initialization
	void Start () {
        Invoke("ZaldelorDestroy",time);
	}
    public void ZaldelorDestroy()
    {
        Destroy(gameObject);
    }
	// Update is called once per frame
	void Update () {
        Color co = OK.color;
        // Drops alpha by 1/time per second, so from full alpha it reaches zero about when the
        // object is destroyed. The text copies the image's colour.
        co.a-=Time.deltaTime*1/time;
        OK.color = co;
        okt.color = co;
    }
}
