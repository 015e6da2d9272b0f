/*
 * Greys a UITexture while the UIButton on the same GameObject is disabled (or enabled, with
 * isOpposite). It does this by swapping in a grayscale shader loaded on demand.
 */
using UnityEngine;

namespace lanbevio
{
public class DisableImage : MonoBehaviour {
	
	public bool isOpposite = false;
	
	bool lastGray = false;
	UIButton bt;
	
	UnityEngine.Shader mShader;
	/// <summary>
	/// Loads "Shader/UIGrayScale" through the resource manager on first use and caches it. If
	/// loading fails it stays null and is retried on the next access.
	/// </summary>
	UnityEngine.Shader MShader {
		get {
			if (!mShader) {
				Game.BaseLoadInfo loadInfo = Game.Singleton<Game._ResourceMgr>.singleton.ResourceLoad("Shader/UIGrayScale");
				if (loadInfo != null) {
					mShader = loadInfo.GetResObject() as UnityEngine.Shader;
				}
					
			}
			return mShader;
		}
	}
	
	void Awake () {
		bt = GetComponent<UIButton>();
		if(bt){
			// Sets the first state from !isEnabled alone; Update then applies isOpposite.
			SetGray(!bt.isEnabled);
		}
	}
	
	public void SetGray(bool bGray){
		var imgItem = GetComponent<UITexture> ();
		// Without a UITexture nothing visual changes, but lastGray is still updated below.
		if (imgItem) {
			if(bGray){
				imgItem.shader=MShader;
			}else{
				imgItem.shader=null;
			}
		}
		
		lastGray = bGray;
	}
	
	void Update () {
		if(bt){
			// SetGray runs only when the computed state differs from lastGray, so the shader is
			// not reassigned every frame.
			var bGray = isOpposite ? bt.isEnabled : !bt.isEnabled;
			
			if (lastGray != bGray) {
				SetGray(bGray);
			}
		}
	}
}
}
