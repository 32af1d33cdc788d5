/*
 * Plays the win AudioSource for 0 or the lose one for 1; any other value plays nothing.
 */
using UnityEngine;

public class WinOrLoseMusic : MonoBehaviour
{

	public GameObject win;
	public GameObject lose;

	public void playMusic (int num)
	{
		switch (num) {
		case 0:
			win.GetComponent<AudioSource> ().Play ();
			break;
		case 1:
			lose.GetComponent<AudioSource> ().Play ();
			break;

		}
	}
}
