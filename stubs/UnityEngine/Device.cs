// Stand-in for the Unity engine: saved preferences, scene loading, the device's activity spinner,
// the scene's lighting and the coroutine wait, with only the members that src/ and the example call.
// The device parts record what reached them, for the example to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		// Each key=value written since the example last looked.
		internal static readonly List<string> written = new List<string>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			written.Add(key + "=" + value);
		}
	}

	public static class Application
	{
		// The scene asked for; the host loads it once the frame is over.
		internal static string levelToLoad;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;
		// The device's spinner: the style of each one started.
		internal static readonly List<string> started = new List<string>();

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator()
		{
			started.Add(style.ToString());
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
