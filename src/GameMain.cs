/*
 * Routes key presses to whichever page was opened last: each Update turns one key-down into a call
 * on that page's handler, after pressKey plays the click sound. Opening a page stores it as
 * current, shows it (which resets it) and plays music 0 for home and level select or 1 for the
 * game. Start opens the home page.
 */
using UnityEngine;

public class GameMain : MonoBehaviour
{

	public HomePage homePage;
	public ChangePage changePage;
	public GamePage gamePage;
	public ButtonClickSound click;
	private Windows currentPage;

	// Use this for initialization
	void Start ()
	{
		HomePageView ();
	}

	// Update is called once per frame
	//遥控器按键交给当前页面
	void Update ()
	{
		// The else-if chain handles at most one key per frame.
		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			pressKey ().addEventdirectionBtn ("up");
		} else if (Input.GetKeyDown (KeyCode.DownArrow)) {
			pressKey ().addEventdirectionBtn ("down");
		} else if (Input.GetKeyDown (KeyCode.LeftArrow)) {
			pressKey ().addEventdirectionBtn ("left");
		} else if (Input.GetKeyDown (KeyCode.RightArrow)) {
			pressKey ().addEventdirectionBtn ("right");
		} else if (Input.GetKeyDown (KeyCode.Return)) {
			pressKey ().addEventEnterBtn ();
		} else if (Input.GetKeyDown (KeyCode.Escape)) {
			pressKey ().addEventEscBtn ();
		} else if (Input.GetKeyDown (KeyCode.Menu)) {
			pressKey ().addEventMenuBtn ();
		}
	}

	//按键音效，返回当前页面
	Windows pressKey ()
	{
		click.PlaySound ();
		return currentPage;
	}

	public void HomePageView ()
	{
		openPage (homePage, 0);
	}

	public void ChangePageView ()
	{
		openPage (changePage, 0);
	}

	public void GamePageView ()
	{
		openPage (gamePage, 1);
	}

	//music: 0 开机音乐, 1 游戏音乐
	void openPage (Windows page, int music)
	{
		currentPage = page;
		page.show ();
		GetComponent<BgMusicPlay> ().PlayMusic (music);
	}
}
