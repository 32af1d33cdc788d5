/*
 * Switches background music between the kaiji and game AudioSources: 0 plays kaiji, 1 plays game,
 * and the other one is stopped first.
 */
using UnityEngine;

public class BgMusicPlay : MonoBehaviour
{

	public GameObject kaiji;
	public GameObject game;

	public void PlayMusic (int num)
	{
		switch (num) {
		case 0:
			// Returning early keeps a repeated request from restarting a track that is already
			// playing.
			if (kaiji.GetComponent<AudioSource> ().isPlaying) {
				return;
			}
			game.GetComponent<AudioSource> ().Stop ();
			kaiji.GetComponent<AudioSource> ().Play ();
			break;
		case 1:
			if (game.GetComponent<AudioSource> ().isPlaying) {
				return;
			}
			kaiji.GetComponent<AudioSource> ().Stop ();
			game.GetComponent<AudioSource> ().Play ();
			break;
		}
	}
}
