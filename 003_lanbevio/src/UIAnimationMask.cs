/*
 * Drains a cooldown mask over ten seconds after a click. The start time and running flag are
 * static, so a mask created later resumes partway through.
 */
using UnityEngine;
using Game;

/// <summary>
/// UI animation mask.
/// </summary>
public class UIAnimationMask : MonoBehaviour 
{
	public UITexture uiTex;
	private const float cdTime = 10.0f;
	public static bool state = false;
	public static int startTime = 0;
	public float speed = 0.0f;

	void Start()
	{
		// For example, 4 seconds after the click the fill starts at 1 − 4/10 = 0.6.
		if (state == true && TimeMgr.singleton.second - startTime < cdTime) {
						float diff = (TimeMgr.singleton.second - startTime) / cdTime;
						uiTex.fillAmount = 1.0f - diff;
				} 
	}

	public void Onclick()
	{
		state = true;

		uiTex.fillAmount = 1.0f;
		startTime = TimeMgr.singleton.second;
	}

	void Update()
	{
		if (state == true) {
			if (uiTex.fillAmount > 0.0f) {
				//开始到结束用时.
				uiTex.fillAmount -= Time.deltaTime / cdTime;
			} else {
				state = false;
			}
		}
	}
}
