// Stand-in for Unity's UI (namespace UnityEngine.UI): only the members that src/ and the player call.
namespace UnityEngine.UI
{
	/// <summary>
	/// This stub button has no onClick event, unlike Unity's.
	/// </summary>
	public class Button : Component
	{
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}
