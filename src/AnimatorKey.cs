using UnityEngine;
using UnityEngine.UI;

public class AnimatorKey : MonoBehaviour {

	public Image changeA;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Only ever turns changeA on; nothing in this class hides it again.
	/// </summary>
	public void animOver ()
	{
		changeA.gameObject.SetActive (true);
	}
}
