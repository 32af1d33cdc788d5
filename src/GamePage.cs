/*
 * Runs one quiz screen. resetInfo picks the GameType object that matches ChangePage.currentNum,
 * loads its saved score from PlayerPrefs under the key type0, type1 or type2, and shows tishiPage
 * first. The first Enter only closes tishiPage. Each later Enter asks the current type whether the
 * answer is right, plays the win or lose sound, changes and saves the score, and starts the win or
 * lost Animator. While currentWL is set, direction input is ignored, and Enter only clears it once
 * the animation has finished; a new question is drawn only after a win.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePage : Windows {

	public Text fen;
	public GameObject gameType_0;
	public GameObject gameType_1;
	public GameObject gameType_2;
	private GameType currentType;
	private Image currentWL;
	public Image win;
	public Image lost;
	public GameObject music;
	private int currentFen;
	public GameObject tishiPage;
	public bool isTiShi;
	private string strType = string.Empty;
	private Animator anim;
	private bool isRefres;

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public override void resetInfo ()
	{
		base.resetInfo ();
		isTiShi = true;
		tishiPage.SetActive (true);
		switch (ChangePage.currentNum) {
		case 0:
			gameType_0.SetActive (true);
			currentType = gameType_0.GetComponent<GameType0> ();
			strType = "type0";
			break;
		case 1:
			gameType_1.SetActive (true);
			currentType = gameType_1.GetComponent<GameType1> ();
			strType = "type1";
			break;
		case 2:
			gameType_2.SetActive (true);
			currentType = gameType_2.GetComponent<GameType2> ();
			strType = "type2";
			break;
		default:
			break;
		}
		if (currentWL != null) {
			currentWL = null;
		}
		currentFen = PlayerPrefs.GetInt (strType, 0);
		fen.text = currentFen + string.Empty;
		currentType.refresh ();
	}

	public override void addEventdirectionBtn (string str)
	{
		base.addEventdirectionBtn (str);

		if (isTiShi) {
			return;
		}
		if (currentWL == null) {
			currentType.addEventdirectionBtn (str);
		}
	}

	public override void addEventEnterBtn ()
	{
		base.addEventEnterBtn ();

		if (isTiShi) {
			tishiPage.SetActive (false);
			isTiShi = false;
			return;
		}
		if (currentWL != null) {
			// A normalizedTime of 1 or more means the state has played through once, so an Enter
			// pressed during the animation is ignored.
			if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.0f) {
				anim.SetInteger ("type", 0);
				currentWL = null;
				if (isRefres) {
					currentType.refresh ();
				}
			}
		} else {
			if (currentType.getROrW ()) {
				currentWL = win;
				isRefres = true;
				music.GetComponent<WinOrLoseMusic> ().playMusic (0);
				currentFen++;
			} else {
				currentWL = lost;
				isRefres = false;
				music.GetComponent<WinOrLoseMusic> ().playMusic (1);
				// A loss takes one point away but never goes below 0: a score of 0 stays 0.
				currentFen--;
				if(currentFen < 0){
					currentFen = 0;
				}
			}
			fen.text = currentFen + string.Empty;
			PlayerPrefs.SetInt (strType, currentFen);
			anim = currentWL.GetComponent<Animator> ();
			anim.SetInteger ("type", 1);
		}
	}

	public override void addEventEscBtn ()
	{
		base.addEventEscBtn ();
		// Moves both result images back to local y 416 before the page is left.
		win.transform.localPosition = new Vector3 (0, 416, 0);
		lost.transform.localPosition = new Vector3 (0, 416, 0);
		gameType_0.SetActive (false);
		gameType_1.SetActive (false);
		gameType_2.SetActive (false);
		hide ();
		GameObject.Find ("GameMain").GetComponent<GameMain> ().ChangePageView ();
	}

	public override void addEventMenuBtn ()
	{
		base.addEventMenuBtn ();
		addEventEscBtn ();
	}
}
