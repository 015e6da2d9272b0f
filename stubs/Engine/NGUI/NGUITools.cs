// Stand-in for NGUI's NGUITools (plain: the two helpers the scripts call, done on the Transform hierarchy).
using UnityEngine;

public static class NGUITools
{
	// Puts every object below t (not t itself) on the given layer.
	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}

	// Detaches and destroys every child of t.
	public static void DestroyChildren(Transform t)
	{
		while (t.childCount > 0)
		{
			Transform child = t.GetChild(0);
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}
}
