// Stand-in for NGUI's controls: UIButtonColor, UIButton, UIProgressBar, UISlider, UIInput, UIPopupList,
// UIScrollView, UIGrid, UITextList, TweenRotation (plain: they keep their values and lists; nothing is drawn,
// no input arrives, nothing animates).
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public Color defaultColor { get; set; }
}

public class UIButton : UIButtonColor
{
	public bool isEnabled { get; set; } = true;
}

public class UIProgressBar : MonoBehaviour
{
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = System.Math.Clamp(value, 0f, 1f); }
	}
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
	public string value { get; set; }
	public bool isSelected { get; set; }

	// No onChange listeners are used, so notify has nothing to call.
	public void Set(string value, bool notify = true)
	{
		this.value = value;
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();

	public void AddItem(string text)
	{
		items.Add(text);
	}

	public void Clear()
	{
		items.Clear();
	}

	// Opening the list only draws it.
	public void Show()
	{
	}
}

public class UIScrollView : MonoBehaviour
{
	// Moves the content and shifts the panel's clipping the other way, so the view scrolls.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition = transform.localPosition + relative;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
			panel.clipOffset = new Vector2(panel.clipOffset.x - relative.x, panel.clipOffset.y - relative.y);
	}
}

public class UIGrid : MonoBehaviour
{
}

public class UITextList : MonoBehaviour
{
	const int paragraphHistory = 100;

	// The lines added, oldest first; the oldest go once there are more than paragraphHistory.
	public readonly List<string> lines = new List<string>();

	public void Add(string text)
	{
		lines.Add(text);
		if (lines.Count > paragraphHistory)
			lines.RemoveAt(0);
	}

	public void Clear()
	{
		lines.Clear();
	}
}

public class TweenRotation : MonoBehaviour
{
}
