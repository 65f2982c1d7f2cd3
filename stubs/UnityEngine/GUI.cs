// Stand-in for the Unity engine: the immediate-mode GUI, the screen and the touch input, with only
// the members that src/ and the example call. What OnGUI draws is kept for the example to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin;
		// What this frame drew: kind, rect on the screen in pixels, and the skin, style or texture.
		internal static readonly List<string> drawn = new List<string>();

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, skin);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("Texture", position, image);
		}

		public static bool Button(Rect position, string text)
		{
			return Press(position, skin);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Press(position, style);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Press(position, image);
		}

		// True when this frame's tap, mapped back through the matrix, lies in the rect.
		static bool Press(Rect position, Object look)
		{
			Draw("Button", position, look);
			if (Input.tap == null)
				return false;
			Vector3 p = matrix.InversePoint(Input.tap.Value);
			return p.x >= position.x && p.x < position.x + position.width
				&& p.y >= position.y && p.y < position.y + position.height;
		}

		static void Draw(string kind, Rect position, Object look)
		{
			Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			drawn.Add(string.Format("{0} {1},{2} {3}x{4} {5}", kind, min.x, min.y, max.x - min.x, max.y - min.y, look.name));
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Input
	{
		// This frame's tap, a screen point in pixels from the top left; null when there is none.
		internal static Vector3? tap;
		public static bool multiTouchEnabled;

		public static Touch[] touches { get { return tap == null ? new Touch[0] : new Touch[1]; } }
	}

	public struct Touch
	{
	}
}
