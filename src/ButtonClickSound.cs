/*
 * Logs and plays this object's AudioSource when a button is clicked.
 */
using UnityEngine;

public class ButtonClickSound : MonoBehaviour
{

	//按钮点击音效
	public void PlaySound ()
	{
		Debug.Log ("PlaySound");
		GetComponent<AudioSource> ().Play ();
	}
}
