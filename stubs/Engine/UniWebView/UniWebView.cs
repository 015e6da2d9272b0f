// Stand-in for UniWebView 2 (plain: a web view cannot be shown here; the component keeps its settings,
// loads nothing and raises no page events).
using System;
using UnityEngine;

public enum UniWebViewTransitionEdge
{
	None
}

public class UniWebView : MonoBehaviour
{
	public bool toolBarShow;
	public string url { get; set; }

	public void Load()
	{
	}

	public void LoadHTMLString(string htmlString, string baseUrl)
	{
	}

	// Showing is instant here, so the transition is finished at once.
	public void Show(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
	{
		if (finishAction != null)
			finishAction();
	}
}
