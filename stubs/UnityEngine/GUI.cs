// A stand-in for the Unity engine: the held keys, the screen, and the buttons drawn and clicked.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		// The key that the host holds this frame.
		public static string held;

		public static bool GetKey(string name)
		{
			return name == held;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed in this stub; Unity reports the real screen size.
		/// </summary>
		public const int width = 800;
		public const int height = 600;
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
		public GUIStyle button;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		// The host's click this frame, if any, and the text of each button drawn.
		public static Vector3? click;
		public static List<string> buttons = new List<string>();
		static Vector3 corner;
		static Stack<Vector3> groups = new Stack<Vector3>();

		public static void BeginGroup(Rect position)
		{
			groups.Push(corner);
			corner = new Vector3(corner.x + position.x, corner.y + position.y, 0);
		}

		public static void EndGroup()
		{
			corner = groups.Pop();
		}

		public static bool Button(Rect position, string text)
		{
			buttons.Add(text);
			if(click == null)
				return false;
			var x = click.Value.x - corner.x - position.x;
			var y = click.Value.y - corner.y - position.y;
			if(x < 0 || y < 0 || x >= position.width || y >= position.height)
				return false;
			click = null;
			return true;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
			GUI.BeginGroup(screenRect);
		}

		public static void EndArea()
		{
			GUI.EndGroup();
		}
	}
}
