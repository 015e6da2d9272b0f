// Stand-in for NGUI's widgets: UIRect, UIWidget, UIBasicSprite, UITexture, UILabel, UIPanel
// (plain: components that keep the values set on them; nothing is drawn).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public Color color = Color.white;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UIBasicSprite : UIWidget
{
	float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = System.Math.Clamp(value, 0f, 1f); }
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture { get; set; }
	public Shader shader { get; set; }
}

public class UILabel : UIWidget
{
	public string text { get; set; }
	public int maxLineCount { get; set; }

	// One line at most when off; no limit when on.
	public bool multiLine
	{
		get { return maxLineCount != 1; }
		set { maxLineCount = value ? 0 : 1; }
	}
}

public class UIPanel : UIRect
{
	public override float alpha { get; set; } = 1f;
	public Vector2 clipOffset { get; set; }
}
