/*
 * Fill-in question with four answers, chosen with left and right. refresh plays the paopao
 * Animation, hides changeA and takes a question from LexIconAll.getQuestion. It picks one of the
 * question's first four characters and replaces it with "()". That character goes into a random
 * slot as the right answer, and the other slots are filled from getHanzi. getROrW compares the
 * highlighted slot with that slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameType1 : GameType {

	public Text question;
	public Text answer_0;
	public Text answer_1;
	public Text answer_2;
	public Text answer_3;
	public Image imageA_0;
	public Image imageA_1;
	public Image imageA_2;
	public Image imageA_3;
	public Text[] answers;
	public Image[] imageAs;
	public Image changeA;
	public GameObject paopao;
	private int currentA;
	private int rightA;
	// Use this for initialization
	void Start ()
	{
		answers = new Text[4];
		imageAs = new Image[4];
		answers [0] = answer_0;
		answers [1] = answer_1;
		answers [2] = answer_2;
		answers [3] = answer_3;
	
		imageAs [0] = imageA_0;
		imageAs [1] = imageA_1;
		imageAs [2] = imageA_2;
		imageAs [3] = imageA_3;
	}

	void resetTAI ()
	{
		if (answers.Length == 0) {
			answers = new Text[4];
			answers [0] = answer_0;
			answers [1] = answer_1;
			answers [2] = answer_2;
			answers [3] = answer_3;
		}
		if (imageAs.Length == 0) {
			imageAs = new Image[4];
			imageAs [0] = imageA_0;
			imageAs [1] = imageA_1;
			imageAs [2] = imageA_2;
			imageAs [3] = imageA_3;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		
	}

	public override void addEventdirectionBtn (string str)
	{
		base.addEventdirectionBtn (str);
		switch (str) {
		case "left":
			// Left from 0 wraps to 3, and right from 3 wraps to 0.
			if (currentA == 0) {
				currentA = 3;
			} else {
				currentA--;
			}
			changeA.transform.localPosition = imageAs [currentA].transform.localPosition;
			break;
		case "right":
			if (currentA == 3) {
				currentA = 0;
			} else {
				currentA++;
			}
			changeA.transform.localPosition = imageAs [currentA].transform.localPosition;
			break;
		default:
			break;
		}
	}

	public override bool getROrW ()
	{
		if (currentA == rightA) {
			return true;
		}
		// Any wrong choice falls back to GameType.getROrW, which returns false.
		return base.getROrW ();
	}

	public override void refresh ()
	{
		paopao.GetComponent<Animation> ().Play ();
		changeA.gameObject.SetActive (false);
		base.refresh ();
		resetTAI ();
		foreach (Text item in answers) {
			item.text = string.Empty;
		}
		currentA = 0;
		changeA.transform.localPosition = imageA_0.transform.localPosition;
		int index = Random.Range (0, 4);
		string currentQ = LexIconAll.getQuestion ();
		// Substring(index, 1) needs the question to have at least index+1 characters; index is 0
		// to 3 here.
		string currentAs = currentQ.Substring (index, 1);
		Debug.Log (currentAs);
		// Replace swaps every occurrence of the character, so a repeated character leaves more
		// than one blank.
		currentQ = currentQ.Replace (currentAs, "()");
		question.text = currentQ;
		index = Random.Range (0, 4);
		rightA = index;
		answers [index].text = currentAs;
		foreach (Text item in answers) {
			if (item.text == string.Empty) {
				item.text = LexIconAll.getHanzi (currentAs);
			}
		}
	}
}
