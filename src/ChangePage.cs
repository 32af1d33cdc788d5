/*
 * Level-select page: static currentNum holds which of three level buttons is chosen, and GamePage
 * reads it to pick a game type. Left and right wrap the choice around the three buttons, move the
 * image highlight onto the chosen button and show only that button's children. Enter and Esc hide
 * the page and ask GameMain for the game or home view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangePage : Windows {

	public Button level_0;
	public Button level_1;
	public Button level_2;
	public Button[] levels;
	public Image image;
	/// <summary>
	/// Static so GamePage.resetInfo can still read the choice after this page is hidden; its range
	/// is 0 to 2.
	/// </summary>
	static public int currentNum = 0;
	// Use this for initialization
	void Start ()
	{
		levels = new Button[3];
		levels [0] = level_0;
		levels [1] = level_1;
		levels [2] = level_2;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public void setCurrentNum (int num)
	{
		currentNum = num;
	}

	public override void show ()
	{
		base.show ();
		// Rebuilds the array when it is empty, such as when show runs before Start has filled it.
		if (levels.Length == 0) {
			levels = new Button[3];
			levels [0] = level_0;
			levels [1] = level_1;
			levels [2] = level_2;
		}
		foreach (Button item in levels) {
			foreach (Transform child in item.transform) {
				child.gameObject.SetActive (false);
			}
		}
		// Every show resets the choice to the first level.
		currentNum = 0;
		image.transform.localPosition = levels [currentNum].transform.localPosition;

		foreach (Transform item in levels [currentNum].transform) {
			item.gameObject.SetActive (true);
		}
	}

	public override void addEventEscBtn ()
	{
		base.addEventEscBtn ();
		hide ();
		GameObject.Find ("GameMain").GetComponent<GameMain> ().HomePageView ();
	}

	public override void addEventEnterBtn ()
	{
		base.addEventEnterBtn ();
		hide ();
		GameObject.Find ("GameMain").GetComponent<GameMain> ().GamePageView ();
	}

	public override void addEventdirectionBtn (string str)
	{
		base.addEventdirectionBtn (str);
		foreach (Button item in levels) {
			foreach (Transform child in item.transform) {
				child.gameObject.SetActive (false);
			}
		}
		switch (str) {
		case "left":
			if (currentNum == 0) {
				currentNum = 2;
			} else {
				currentNum--;
			}
			image.transform.localPosition = levels [currentNum].transform.localPosition;
			foreach (Transform item in levels [currentNum].transform) {
				item.gameObject.SetActive (true);
			}
			break;
		case "right":
			if (currentNum == 2) {
				currentNum = 0;
			} else {
				currentNum++;
			}
			image.transform.localPosition = levels [currentNum].transform.localPosition;

			foreach (Transform item in levels [currentNum].transform) {
				item.gameObject.SetActive (true);
			}
			break;
		default:
			break;
		}
	}
}
