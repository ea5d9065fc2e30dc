// A stand-in for the Unity engine (part: immediate-mode GUI: GUI, GUILayout, GUIStyle, GUISkin, GUIText,
// TextAlignment), written from the game's calls. Not Unity's code. Nothing is drawn: buttons are recorded in
// EngineLoop.Buttons, and a label clicked through EngineLoop.Click makes its first button return true once.
namespace UnityEngine
{
	public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

	public class GUIStyle
	{
		public int fontSize;
	}

	public sealed class GUISkin : Object { }

	public sealed class GUILayoutOption
	{
		internal GUILayoutOption() { }
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) => Press(text);
		public static bool Button(Rect position, string text, GUIStyle style) => Press(text);

		internal static bool Press(string text)
		{
			if (string.IsNullOrEmpty(text))
				return false;
			EngineLoop.Buttons.Add(text);
			if (EngineLoop.pendingClick != text)
				return false;
			EngineLoop.pendingClick = null;
			return true;
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Press(text);
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static void Space(float pixels) { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
	}

	// Legacy on-screen text (gone from later Unity versions).
	public class GUIText : Behaviour { }
}
