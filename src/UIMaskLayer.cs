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
		float iphoneW = (float)newW / (float)newH;
		float iphoneH = (float)screenW / (float)screenH;
		if (iphoneW < iphoneH) {
			newW = Mathf.FloorToInt (newH * iphoneH);

		} else if (iphoneW > iphoneH) {

			newH = Mathf.FloorToInt (newW / iphoneH);
		}
		float w = (float)newW / (float)screenW;
		RectTransform rectTran = transform as RectTransform;
		if (rectTran != null) {
			rectTran.sizeDelta = new Vector2 (screenW, screenH);
		}
	}
}
