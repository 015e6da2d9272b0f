/*
 * Opens a UniWebView that shows either a streaming-asset file named by fileName, turned into a
 * platform file URL by the helper, or the markup in htmlText. Both load methods take their view
 * from CreateWebView, which turns the toolbar on, and then show it.
 */
using UnityEngine;

public class LocalHTMLSceneManager : MonoBehaviour {
    public string fileName;
    public string htmlText;

    public void LoadFromFile() {
        UniWebView webView = CreateWebView();
        webView.url = UniWebViewHelper.streamingAssetURLForPath(fileName);
        webView.Load();
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    public void LoadFromText() {
        UniWebView webView = CreateWebView();
        webView.LoadHTMLString(htmlText, null);
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    /// <summary>
    /// Reuses a GameObject named WebView and its UniWebView component when they exist.
    /// </summary>
    UniWebView CreateWebView()
    {
        // GameObject.Find only sees active objects, so an inactive object named WebView is not
        // reused and a second one is created.
        GameObject go = GameObject.Find("WebView");
        if (go == null)
        {
            go = new GameObject("WebView");
        }

        UniWebView webView = go.GetComponent<UniWebView>();
        if (webView == null)
        {
            webView = go.AddComponent<UniWebView>();
        }
        webView.toolBarShow = true;

        return webView;
    }
}
