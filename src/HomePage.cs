using UnityEngine;
using UnityEngine.UI;

public class HomePage : Windows {

	public Button btn;
	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public override void addEventEnterBtn ()
	{
		// Does not call base.addEventEnterBtn, unlike the other handlers.
		hide ();
		GameObject.Find ("GameMain").GetComponent<GameMain> ().ChangePageView ();
	}

	public override void addEventEscBtn ()
	{
		base.addEventEscBtn ();
		// Application.Quit has no effect inside the editor.
		Application.Quit ();
	}

	/// <summary>
	/// Menu acts like Enter and opens level selection.
	/// </summary>
	public override void addEventMenuBtn ()
	{
		base.addEventMenuBtn ();
		addEventEnterBtn ();
	}
}
