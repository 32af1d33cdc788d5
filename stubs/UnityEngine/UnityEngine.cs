// Stand-in for the Unity engine (namespace UnityEngine), which cannot run here. Not the engine:
// only the members that the scripts in src/ and the player in stubs/Player call.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> all = new List<GameObject> ();
		public string name;
		public Transform transform;
		private List<Component> components = new List<Component> ();
		private bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			// Every object gets a RectTransform here. In Unity a plain new GameObject gets a
			// Transform.
			transform = (Transform)AddComponent (typeof (RectTransform));
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		//active objects only, as in Unity
		public static GameObject Find (string name)
		{
			return all.Find (item => item.name == name && item.activeInHierarchy);
		}

		//a script's public arrays start empty, not null, as Unity's serializer leaves them
		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			foreach (FieldInfo field in type.GetFields ()) {
				if (field.FieldType.IsArray && field.GetValue (component) == null) {
					field.SetValue (component, Array.CreateInstance (field.FieldType.GetElementType (), 0));
				}
			}
			components.Add (component);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof (T));
		}

		//calls the method of that name, private or not, on each component of this object
		public void SendMessage (string methodName)
		{
			foreach (Component item in components) {
				MethodInfo method = item.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A missing method is skipped silently here. Unity's SendMessage reports an error
				// by default when nothing receives it.
				if (method != null) {
					method.Invoke (item, null);
				}
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Transform parent;
		private List<Transform> children = new List<Transform> ();

		/// <summary>
		/// The child is not removed from its old parent's children here, unlike Unity, which moves
		/// it.
		/// </summary>
		public void SetParent (Transform parent)
		{
			this.parent = parent;
			parent.children.Add (this);
		}

		public List<Transform>.Enumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	//only constructed: Sprite.Create keeps the whole texture
	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, unlike Unity, where it follows the real display. Tests may set
		/// it.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Mathf
	{
		public static int FloorToInt (float f)
		{
			return (int)Math.Floor (f);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class Time
	{
		public static int frameCount;
	}

	public static class Application
	{
		public static bool quit;

		public static void Quit ()
		{
			quit = true;
		}
	}

	public enum KeyCode { None, UpArrow, DownArrow, LeftArrow, RightArrow, Return, Escape, Menu }

	public static class Input
	{
		//the key pressed in this frame, set by the player
		public static KeyCode pressed;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == pressed;
		}
	}

	public static class PlayerPrefs
	{
		//the file that keeps the values; tests point it at one of their own
		public static string file = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".idioms-playerprefs");

		private static Dictionary<string, int> read ()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int> ();
			if (File.Exists (file)) {
				foreach (string line in File.ReadAllLines (file)) {
					string[] pair = line.Split ('=');
					prefs [pair [0]] = int.Parse (pair [1]);
				}
			}
			return prefs;
		}

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return read ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = read ();
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public class Texture2D
	{
		public string name;
		public int width;
		public int height;
	}

	public class Sprite
	{
		public Texture2D texture;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite sprite = new Sprite ();
			sprite.texture = texture;
			return sprite;
		}
	}

	public static class Resources
	{
		//reads the PNG at that path in the project's Resources folder, which the build copies beside it
		public static object Load (string path, Type type)
		{
			// A missing file throws here. Unity's Resources.Load returns null instead.
			byte[] png = File.ReadAllBytes (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png"));
			Texture2D texture = new Texture2D ();
			texture.name = path;
			texture.width = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16));
			texture.height = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20));
			return texture;
		}
	}

	public class AudioSource : Component
	{
		//the sounds started in this frame, by their object's name, for the player to show
		public static List<string> started = new List<string> ();
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			started.Add (gameObject.name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	//setting a parameter restarts the state, which has played once a frame has passed
	public class Animator : Component
	{
		public string parameter;
		public int value;
		private int frame;

		public void SetInteger (string name, int value)
		{
			parameter = name;
			this.value = value;
			frame = Time.frameCount;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer)
		{
			AnimatorStateInfo info = new AnimatorStateInfo ();
			info.normalizedTime = Time.frameCount > frame ? 1 : 0;
			return info;
		}
	}

	//the clip ends a frame after Play, and its animation event calls clipEvent on the object's scripts
	public class Animation : Component
	{
		public string clipEvent;
		private int frame = int.MaxValue;

		public void Play ()
		{
			frame = Time.frameCount;
		}

		void Update ()
		{
			if (Time.frameCount > frame) {
				frame = int.MaxValue;
				gameObject.SendMessage (clipEvent);
			}
		}
	}
}
