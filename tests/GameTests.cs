/*
 * xUnit tests that drive the game through Player one key per frame. Each instance points
 * PlayerPrefs at a fresh temp file and builds a new scene. The helpers read text, positions and
 * animator values through GameObject.Find, which returns null for inactive objects, so the Null
 * and NotNull asserts check what is visible. The tests cover page flow, the wrapping highlight and
 * selector, scoring and its persistence, the three game modes, and the lexicon pickers.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the game as the player loads it, driven by keys; each test on a new scene with a score file of its own
public class GameTests
{
	private Player player;

	public GameTests ()
	{
		// Each test gets its own score file, so a score saved by one test cannot change what
		// another reads.
		PlayerPrefs.file = Path.GetTempFileName ();
		start ();
	}

	void start ()
	{
		player = new Player ();
		// The empty press runs the first frame, so Start opens the home page before any key the
		// test sends.
		player.press (string.Empty);
	}

	void press (params string[] keys)
	{
		foreach (string key in keys) {
			player.press (key);
		}
	}

	static string text (string name)
	{
		// Throws if the object is inactive, because Find then returns null.
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static Vector3 position (string name)
	{
		return GameObject.Find (name).transform.localPosition;
	}

	static int animation (string name)
	{
		return GameObject.Find (name).GetComponent<Animator> ().value;
	}

	//moves the selector onto answer index with the key that steps it forward
	void select (int index, string forward)
	{
		// Four answers mean four forward steps cover every position, so the loop stops even if the
		// index is never reached.
		for (int i = 0; i < 4 && !position ("changeA").Equals (position ("imageA_" + index)); i++) {
			press (forward);
		}
	}

	//the one answer of the chain game that starts with the question's last character
	static int chainAnswer ()
	{
		int right = -1;
		for (int i = 0; i < 4; i++) {
			// Index 3 is the last character of a four-character idiom; the inner assert fails if
			// two answers chain, so the test expects exactly one right choice.
			if (text ("answer_" + i) [0] == text ("question") [3]) {
				Assert.Equal (-1, right);
				right = i;
			}
		}
		Assert.NotEqual (-1, right);
		return right;
	}

	[Fact]
	public void startShowsHomePageWithMusicOnCanvasOfScreenSize ()
	{
		// Screen.width is a static read while the scene is built, so it is changed only around
		// start and put back to the stub's 1280 for later tests.
		Screen.width = 1920;
		start ();
		Screen.width = 1280;
		Assert.NotNull (GameObject.Find ("HomePage"));
		Assert.Null (GameObject.Find ("ChangePage"));
		// AudioSource.started is cleared every frame, so it lists only the sounds of the last
		// frame.
		Assert.Equal (new[] { "kaiji" }, AudioSource.started);
		Assert.Equal (1920, ((RectTransform)GameObject.Find ("canvas").transform).sizeDelta.x);
	}

	[Fact]
	public void homePageOpensLevelSelectOnEnterOrMenuAndQuitsOnEsc ()
	{
		press ("enter");
		Assert.NotNull (GameObject.Find ("ChangePage"));
		Assert.Null (GameObject.Find ("HomePage"));
		press ("esc", "menu");
		Assert.NotNull (GameObject.Find ("ChangePage"));
		press ("esc");
		Assert.False (Application.quit);
		press ("esc");
		Assert.True (Application.quit);
	}

	[Fact]
	public void levelSelectMovesHighlightWrappingBothWaysAndOpensChosenMode ()
	{
		press ("enter");
		Assert.Equal (position ("level_0"), position ("image"));
		press ("left");
		// From level_0, left wraps to level_2, and the only active marker is the one under it.
		Assert.Equal ("level_2", GameObject.Find ("selected").transform.parent.gameObject.name);
		Assert.Equal (position ("level_2"), position ("image"));
		// From level_2, the first right wraps to level_0 and the second reaches level_1.
		press ("right", "right");
		Assert.Equal ("level_1", GameObject.Find ("selected").transform.parent.gameObject.name);
		press ("enter");
		Assert.NotNull (GameObject.Find ("gameType_1"));
		Assert.Null (GameObject.Find ("gameType_0"));
		Assert.NotNull (GameObject.Find ("tishiPage"));
	}

	[Fact]
	public void gamePageScoresAnswersNeverBelowZeroAndKeepsScoreAfterRestart ()
	{
		// Mode 0 keeps its score under type0, which the game page shows in fen when it opens.
		PlayerPrefs.SetInt ("type0", 1);
		press ("enter", "enter");
		Assert.Equal ("1", text ("fen"));
		Assert.Equal (new[] { "click", "game" }, AudioSource.started);
		press ("enter");
		Assert.Null (GameObject.Find ("tishiPage"));
		string question = text ("question");
		// (right + 1) % 4 is always a wrong choice; for example, right 3 gives 0.
		select ((chainAnswer () + 1) % 4, "down");
		press ("enter");
		// A wrong answer takes the score from 1 to 0.
		Assert.Equal ("0", text ("fen"));
		Assert.Equal (1, animation ("lost"));
		Assert.Equal (new[] { "click", "lose" }, AudioSource.started);
		press ("enter", "enter");
		// After a loss the same question comes back, and the score stays at 0.
		Assert.Equal (question, text ("question"));
		Assert.Equal ("0", text ("fen"));
		press ("enter");
		select (chainAnswer (), "down");
		press ("enter");
		Assert.Equal ("1", text ("fen"));
		Assert.Equal (1, animation ("win"));
		Assert.Equal (new[] { "click", "win" }, AudioSource.started);
		press ("menu");
		Assert.NotNull (GameObject.Find ("ChangePage"));
		Assert.Equal (new[] { "click", "kaiji" }, AudioSource.started);
		// The new scene reads the same file, so the score of 1 saved during play is still there.
		start ();
		press ("enter", "enter");
		Assert.Equal ("1", text ("fen"));
	}

	[Fact]
	public void chainModeMovesSelectorWrappingAndRightAnswerBecomesNextQuestion ()
	{
		// Enter three times goes from home to level select to mode 0 and past the hint; up from
		// answer 0 wraps to answer 3.
		press ("enter", "enter", "enter", "up");
		Assert.Equal (position ("imageA_3"), position ("changeA"));
		press ("down");
		Assert.Equal (position ("imageA_0"), position ("changeA"));
		int right = chainAnswer ();
		string answer = text ("answer_" + right);
		select (right, "down");
		press ("enter", "enter");
		Assert.Equal (answer, text ("question"));
		// The win animator is back at 0 once the answer has become the next question.
		Assert.Equal (0, animation ("win"));
	}

	[Fact]
	public void missingCharacterModeHidesSelectorWhileBubblePlaysAndAsksForTheCharacter ()
	{
		press ("enter", "right", "enter");
		Assert.Null (GameObject.Find ("changeA"));
		press ("enter");
		Assert.NotNull (GameObject.Find ("changeA"));
		Assert.Contains ("()", text ("question"));
		// rightA is private, so it is read through reflection.
		int right = (int)typeof (GameType1).GetField ("rightA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (GameObject.Find ("gameType_1").GetComponent<GameType1> ());
		for (int i = 0; i < 4; i++) {
			// Only the right index shows the right text, so no wrong choice repeats it.
			Assert.Equal (i == right, text ("answer_" + i) == text ("answer_" + right));
		}
		press ("left");
		Assert.Equal (position ("imageA_3"), position ("changeA"));
		select (right, "right");
		press ("enter", "enter");
		Assert.Equal ("1", text ("fen"));
		Assert.Null (GameObject.Find ("changeA"));
	}

	[Fact]
	public void pictureModeShowsEachPictureAndAsksForItsIdiom ()
	{
		for (int i = 0; i < LexIconAll.lexAndPics.Length; i++) {
			Assert.Equal (8, ((Texture2D)Resources.Load ("pic/level_1_t_" + i, typeof (Texture2D))).width);
		}
		press ("enter", "left", "enter", "enter");
		string picture = GameObject.Find ("question").GetComponent<Image> ().sprite.texture.name;
		// The texture name is its load path, so the number after the prefix indexes lexAndPics.
		string answer = LexIconAll.getTuAnswer (int.Parse (picture.Substring ("pic/level_1_t_".Length)));
		int right = -1;
		for (int i = 0; i < 4; i++) {
			if (text ("answer_" + i) == answer) {
				Assert.Equal (-1, right);
				right = i;
			}
		}
		press ("up");
		Assert.Equal (position ("imageA_3"), position ("changeA"));
		select (right, "down");
		press ("enter");
		Assert.Equal ("1", text ("fen"));
	}

	[Fact]
	public void lexiconChainsOnRoundAfterRoundAndWrongAnswersDifferFromRightOnes ()
	{
		string question = LexIconAll.getQuestion ();
		// Forty rounds succeed only because every idiom in the pool has a successor.
		for (int i = 0; i < 40; i++) {
			string next = LexIconAll.getJielong (question);
			Assert.Equal (question [3], next [0]);
			Assert.NotEqual (question [3], LexIconAll.getJielongAther (question) [0]);
			Assert.NotEqual (next, LexIconAll.getCaituCuoA (next));
			Assert.NotEqual (next.Substring (1, 1), LexIconAll.getHanzi (next.Substring (1, 1)));
			question = next;
		}
		// No idiom in the pool starts with 四, so getJielong finds no match and returns the empty
		// string.
		Assert.Equal (string.Empty, LexIconAll.getJielong ("一二三四"));
	}
}
