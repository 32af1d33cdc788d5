/*
 * On Start, sets this object's RectTransform sizeDelta to the screen size in pixels, if it has a
 * RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMaskLayer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		int screenW = Screen.width;
		int screenH = Screen.height;
		int newW = 1280;
		int newH = 720;
		float designAspect = (float)newW / newH;
		float screenAspect = (float)screenW / screenH;
		// A wider screen widens the width: 2560x1080 gives newW = floor(720 * 2.370) = 1706.
		if (designAspect < screenAspect) {
			newW = Mathf.FloorToInt (newH * screenAspect);

		} else if (designAspect > screenAspect) {

			newH = Mathf.FloorToInt (newW / screenAspect);
		}
		float w = (float)newW / screenW;
		RectTransform rectTran = transform as RectTransform;
		if (rectTran != null) {
			rectTran.sizeDelta = new Vector2 (screenW, screenH);
		}
	}
}
