// Stand-in for EasyTouch Controls' ETCButton (plain: keeps its sprites; no touch input arrives).
using UnityEngine;

public class ETCButton : MonoBehaviour
{
	public Sprite normalSprite;
	public Sprite pressedSprite;
}
