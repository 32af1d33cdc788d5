/*
 * Picture question with four answers, chosen with up and down. refresh picks a random index into
 * LexIconAll.lexAndPics, gets its answer from getTuAnswer and loads the Texture2D at Resources
 * path pic/level_1_t_ plus that index as the question sprite. The answer goes into a random slot,
 * and the other slots are filled from getCaituCuoA. getROrW is true only when the highlighted slot
 * is that slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameType2 : GameType {

	public Image question;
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
		case "up":
			if (currentA == 0) {
				currentA = 3;
			} else {
				currentA--;
			}
			changeA.transform.localPosition = imageAs [currentA].transform.localPosition;
			break;
		case "down":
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
		return base.getROrW ();
	}

	public override void refresh ()
	{
		base.refresh ();
		resetTAI ();
		foreach (Text item in answers) {
			item.text = string.Empty;
		}
		currentA = 0;
		changeA.transform.localPosition = imageA_0.transform.localPosition;
		// The same index chooses both the answer and the picture, so picture resources must be
		// numbered in lexAndPics order.
		int index = Random.Range (0, LexIconAll.lexAndPics.Length);
		string currentAs = LexIconAll.getTuAnswer (index);

		Texture2D tempPic = Resources.Load ("pic/level_1_t_" + index, typeof(Texture2D)) as Texture2D;
		// If no texture is found, tempPic is null and reading its width throws; the sprite covers
		// the whole texture with its pivot at (0,0).
		question.sprite = Sprite.Create (tempPic, new Rect (0, 0, tempPic.width, tempPic.height), new Vector2 (0, 0));

		// The second draw reuses index for the answer slot, from 0 to 3.
		index = Random.Range (0, 4);
		rightA = index;
		answers [index].text = currentAs;
		foreach (Text item in answers) {
			if (item.text == string.Empty) {
				item.text = LexIconAll.getCaituCuoA (currentAs);
			}
		}
	}
}
