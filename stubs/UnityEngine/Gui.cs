// A stand-in for the Unity engine (part: immediate-mode GUI: GUI, GUILayout, GUIStyle, GUISkin, GUIText,
// TextAlignment), written from the game's calls. Not Unity's code. Nothing is drawn: buttons are recorded in
// EngineLoop.Buttons, and a label clicked through EngineLoop.Click makes its first button return true once.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

	public class GUIStyle
	{
		public int fontSize;
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public sealed class GUILayoutOption
	{
		internal GUILayoutOption() { }
	}

	public static class GUI
	{
		static readonly Stack<string> groups = new Stack<string>();

		public static bool Button(Rect position, string text) => Press(text);
		public static bool Button(Rect position, string text, GUIStyle style) => Press(text);
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Box(Rect position, string text) { }
		public static void Box(Rect position, string text, GUIStyle style) { }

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

		internal static void Push(string group) => groups.Push(group);

		// An End without its Begin, or a Begin left open, is logged as Unity reports it (as an error).
		internal static void Pop(string group)
		{
			if (groups.Count == 0 || groups.Peek() != group)
				Debug.LogError("GUI Error: End" + group + " without a matching Begin" + group);
			else
				groups.Pop();
		}

		internal static void BeginPass() => groups.Clear();

		internal static void EndPass(MonoBehaviour b)
		{
			if (groups.Count > 0)
				Debug.LogError("GUI Error: Begin" + groups.Peek() + " without End" + groups.Peek() + " in " + b.GetType().Name + ".OnGUI");
			groups.Clear();
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Press(text);
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static void Space(float pixels) { }
		public static void BeginArea(Rect screenRect) => GUI.Push("Area");
		public static void EndArea() => GUI.Pop("Area");
		public static void BeginHorizontal(params GUILayoutOption[] options) => GUI.Push("Horizontal");
		public static void EndHorizontal() => GUI.Pop("Horizontal");
		public static void BeginVertical(params GUILayoutOption[] options) => GUI.Push("Vertical");
		public static void EndVertical() => GUI.Pop("Vertical");
	}

	// Legacy on-screen text (gone from later Unity versions).
	public class GUIText : Behaviour { }
}
