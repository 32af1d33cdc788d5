// Stand-in for the Unity player, which cannot run here: it builds the scene in code, runs one frame per key
// read from standard input (up, down, left, right, enter, esc, menu; one a line) and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	private static Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode> {
		{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow },
		{ "enter", KeyCode.Return }, { "esc", KeyCode.Escape }, { "menu", KeyCode.Menu }
	};
	private HashSet<GameObject> started = new HashSet<GameObject> ();
	private HashSet<GameObject> selectors = new HashSet<GameObject> ();
	private List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

	/// <summary>
	/// Unlike the Unity player, which renders the scene and runs frames on its own clock, this
	/// reads one key name per line from standard input, runs exactly one frame per line and prints
	/// the screen as text.
	/// </summary>
	static void Main ()
	{
		Player player = new Player ();
		player.press (string.Empty);
		Console.Write (player.screen ());
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			player.press (line.Trim ());
			Console.Write (player.screen ());
		}
	}

	//loads the scene: objects named as the scripts' fields read them, the pages closed until GameMain opens them
	public Player ()
	{
		GameObject.all.Clear ();
		Application.quit = false;
		GameObject canvas = node ("canvas", null, typeof (UIMaskLayer));
		GameObject main = node ("GameMain", canvas, typeof (GameMain), typeof (BgMusicPlay));
		node ("kaiji", main, typeof (AudioSource));
		node ("game", main, typeof (AudioSource));
		node ("click", main, typeof (ButtonClickSound), typeof (AudioSource));
		GameObject home = node ("HomePage", canvas, typeof (HomePage));
		text ("btn", home, "开始游戏", typeof (Button));
		GameObject change = node ("ChangePage", canvas, typeof (ChangePage));
		string[] modes = { "成语接龙", "看字填成语", "看图猜成语" };
		for (int i = 0; i < 3; i++) {
			text ("selected", at (text ("level_" + i, change, modes [i], typeof (Button)), i * 400 - 400, 0), "<");
		}
		selector ("image", change);
		GameObject game = node ("GamePage", canvas, typeof (GamePage));
		text ("fen", game, "0");
		at (node ("win", game, typeof (Image), typeof (Animator)), 0, 416);
		at (node ("lost", game, typeof (Image), typeof (Animator)), 0, 416);
		GameObject music = node ("music", game, typeof (WinOrLoseMusic));
		node ("win", music, typeof (AudioSource));
		node ("lose", music, typeof (AudioSource));
		gameType ("gameType_0", game, typeof (GameType0), true, typeof (Text));
		GameObject type1 = gameType ("gameType_1", game, typeof (GameType1), false, typeof (Text));
		node ("paopao", type1, typeof (Animation), typeof (AnimatorKey)).GetComponent<Animation> ().clipEvent = "animOver";
		gameType ("gameType_2", game, typeof (GameType2), true, typeof (Image));
		text ("tishiPage", game, "提示：方向键选答案，确定键作答。按确定键开始");
		foreach (MonoBehaviour script in scripts) {
			wire (script);
			if (script is Windows || script is GameType) {
				script.gameObject.SetActive (false);
			}
		}
	}

	private GameObject gameType (string name, GameObject page, Type script, bool upDown, Type question)
	{
		GameObject root = node (name, page, script);
		node ("question", root, question);
		for (int i = 0; i < 4; i++) {
			node ("answer_" + i, at (node ("imageA_" + i, root, typeof (Image)), upDown ? 0 : i * 200 - 300, upDown ? -100 - i * 100 : -200), typeof (Text));
		}
		selector ("changeA", root);
		return root;
	}

	private void selector (string name, GameObject parent)
	{
		selectors.Add (node (name, parent, typeof (Image)));
	}

	private GameObject node (string name, GameObject parent, params Type[] types)
	{
		GameObject item = new GameObject (name);
		if (parent != null) {
			item.transform.SetParent (parent.transform);
		}
		foreach (Type type in types) {
			if (item.AddComponent (type) is MonoBehaviour script) {
				scripts.Add (script);
			}
		}
		return item;
	}

	private GameObject text (string name, GameObject parent, string value, params Type[] types)
	{
		GameObject item = node (name, parent, types);
		((Text)item.AddComponent (typeof (Text))).text = value;
		return item;
	}

	private static GameObject at (GameObject item, float x, float y)
	{
		item.transform.localPosition = new Vector3 (x, y, 0);
		return item;
	}

	//as the scene file does: each field of a script gets the nearest object of its name, or that object's component
	private static void wire (MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			GameObject found = null;
			for (Transform scope = script.transform; scope != null && found == null; scope = scope.parent) {
				found = find (scope, field);
			}
			if (found != null) {
				field.SetValue (script, field.FieldType == typeof (GameObject) ? found : (object)found.GetComponent (field.FieldType));
			}
		}
	}

	private static GameObject find (Transform scope, FieldInfo field)
	{
		foreach (Transform child in scope) {
			GameObject item = child.gameObject;
			if (item.name.ToLower () == field.Name.ToLower () && (field.FieldType == typeof (GameObject) || item.GetComponent (field.FieldType) != null)) {
				return item;
			}
			item = find (child, field);
			if (item != null) {
				return item;
			}
		}
		return null;
	}

	//one frame: Start once for objects that have just become active, then Update for all that are
	public void press (string key)
	{
		KeyCode code;
		// A name not in keys leaves code as KeyCode.None, so an unknown or empty line still runs a
		// frame in which no key is down.
		keys.TryGetValue (key, out code);
		Input.pressed = code;
		AudioSource.started.Clear ();
		Time.frameCount++;
		List<GameObject> active = GameObject.all.FindAll (item => item.activeInHierarchy);
		foreach (GameObject item in active) {
			if (started.Add (item)) {
				// Start goes out through SendMessage to the whole object rather than to each
				// script, once, in the object's first active frame; an object activated during
				// this frame's Update gets Start on the next press.
				item.SendMessage ("Start");
			}
		}
		foreach (GameObject item in active) {
			if (item.activeInHierarchy) {
				item.SendMessage ("Update");
			}
		}
	}

	//each active object that shows something: its text, its picture, its animator state, where a selector stands
	public string screen ()
	{
		StringBuilder screen = new StringBuilder ("---- frame " + Time.frameCount + "\n");
		foreach (GameObject item in GameObject.all.FindAll (item => item.activeInHierarchy)) {
			Text text = item.GetComponent<Text> ();
			Image image = item.GetComponent<Image> ();
			Animator anim = item.GetComponent<Animator> ();
			if (text != null) {
				screen.AppendLine (item.name + ": " + text.text);
			}
			if (image != null && image.sprite != null) {
				Texture2D picture = image.sprite.texture;
				screen.AppendLine (item.name + ": picture " + picture.name + " (" + picture.width + "x" + picture.height + ")");
			}
			if (anim != null && anim.value != 0) {
				string state = anim.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1 ? "ended" : "playing";
				screen.AppendLine (item.name + ": animation " + anim.parameter + "=" + anim.value + ", " + state);
			}
			if (selectors.Contains (item)) {
				foreach (Transform other in item.transform.parent) {
					if (other != item.transform && other.localPosition.Equals (item.transform.localPosition)) {
						screen.AppendLine (item.name + " on " + other.gameObject.name);
					}
				}
			}
		}
		if (AudioSource.started.Count > 0) {
			screen.AppendLine ("sounds: " + string.Join (", ", AudioSource.started));
		}
		if (Application.quit) {
			screen.AppendLine ("quit");
		}
		return screen.ToString ();
	}
}
