// The host's part, which Unity plays in the game: sets each screen up as its Unity scene would hold
// it, runs the scripts' Awake, Start, Update and OnGUI, taps the screen at points and prints what
// the screen and the device show after each step.
// Steps: KEY=N (a saved PlayerPrefs int), click X Y (a frame with a tap at pixel X,Y from the top
// left), frames N (N frames with no tap), screen W H (the screen size, 1024 768 at the start).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Exit code 2 with the message on standard error for an unknown step; any other exception is left
/// to end the process.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		try
		{
			new Host(Console.Out).Run(args);
			return 0;
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
	}
}

public class Host
{
	/// <summary>
	/// These are in the order SetUpSelection assigns them to the boar, bear, pig, stag and rabbit
	/// fields.
	/// </summary>
	static readonly string[] animalNames = { "boar", "bear", "pig", "stag", "rabbit" };
	/// <summary>
	/// Field types that Add fills with a named blank, so drawing and sound calls have a name to
	/// record.
	/// </summary>
	static readonly Type[] artTypes = { typeof(GUISkin), typeof(GUIStyle), typeof(Texture), typeof(AudioClip) };
	readonly TextWriter output;
	readonly Dictionary<string, Action> scenes;
	/// <summary>
	/// Scripts that have already had Awake and Start. The set outlives scene loads, so the kept
	/// music script is never started a second time.
	/// </summary>
	readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	public string screen;
	public bool outside;
	/// <summary>
	/// The text of the last Print, which the tests read.
	/// </summary>
	public string report;
	public GameObject music;
	public GameObject camera;
	public GameObject[] animals;
	public GameObject[] anchors;
	public Light moonlight;
	public GameObject[] spawn;

	public Host(TextWriter output)
	{
		this.output = output;
		// A fresh launch on a fresh device: the engine and the game's statics as they start.
		GameObject.live.Clear();
		PlayerPrefs.ints.Clear();
		Input.multiTouchEnabled = false;
		RenderSettings.ambientLight = new Color();
		LevelSelection.day = true;
		Forget();
		Screen.width = 1024;
		Screen.height = 768;
		// Scene names the game may load. A name missing here stops the run as outside this code.
		scenes = new Dictionary<string, Action>
		{
			{ "Selection", SetUpSelection },
			{ "Levels", () => Add<Levels>(new GameObject("Levels")) },
			{ "Levels1", () => Add<Levels1>(new GameObject("Levels1")) },
			{ "Levels2", () => Add<Levels2>(new GameObject("Levels2")) },
			{ "Levels4", () => Add<Level4>(new GameObject("Level4")) },
		};
		// Each game part has a day scene and a night scene with the _N suffix, and both are set up
		// alike.
		foreach (string game in new[] { "Game_part2", "Game_part3", "Game_part5" })
		{
			scenes[game] = SetUpGame;
			scenes[game + "_N"] = SetUpGame;
		}
		// The main menu scene's music object.
		music = new GameObject("Sound");
		music.tag = "Sound";
		music.AddComponent<AudioSource>();
		Add<Sound>(music);
		// Sound.Awake marks the music object kept, so the Selection load below leaves it live.
		StartScripts();
		Load("Selection");
		Print("start");
	}

	public void Run(params string[] steps)
	{
		for (int i = 0; i < steps.Length && !outside; i++)
		{
			string step = steps[i];
			// How many following arguments the step takes: two for click and screen, one for
			// frames, none otherwise. The i += take below skips them.
			int take = step == "click" || step == "screen" ? 2 : step == "frames" ? 1 : 0;
			string[] values = steps.Skip(i + 1).Take(take).ToArray();
			// Anything containing '=' is a pref write and is checked before the keywords, e.g.
			// LevelB_2=1 saves 1 under LevelB_2.
			if (step.Contains("="))
				PlayerPrefs.SetInt(step.Split('=')[0], int.Parse(step.Split('=')[1]));
			else if (step == "click")
				Frame(new Vector3(float.Parse(values[0], CultureInfo.InvariantCulture), float.Parse(values[1], CultureInfo.InvariantCulture), 0));
			else if (step == "frames")
				for (int frame = 0; frame < int.Parse(values[0]) && !outside; frame++)
					Frame(null);
			else if (step == "screen")
			{
				Screen.width = int.Parse(values[0]);
				Screen.height = int.Parse(values[1]);
			}
			else
				throw new ArgumentException("unknown step: " + step + " (steps: KEY=N, click X Y, frames N, screen W H)");
			// Prints the step with its values, e.g. "click 102 380".
			Print(string.Join(" ", steps.Skip(i).Take(take + 1)));
			i += take;
		}
	}

	void Frame(Vector3? tap)
	{
		// Cleared so the report shows only this frame's drawing.
		GUI.drawn.Clear();
		Input.tap = tap;
		// Every active script's Update runs before any OnGUI. Each pass takes a fresh snapshot, so
		// objects added during Update also get OnGUI this frame.
		foreach (MonoBehaviour script in Scripts())
			script.Receive("Update");
		foreach (MonoBehaviour script in Scripts())
			script.Receive("OnGUI");
		// Cleared so a tap never carries into a later frame.
		Input.tap = null;
		// LoadLevel only records the name, so the switch waits until the whole frame is over.
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	void Load(string name)
	{
		// Cleared first so the next frame does not load the same scene again.
		Application.levelToLoad = null;
		screen = name;
		Action setUp;
		// An unknown scene stops the run. The screen keeps the asked-for name, the old objects
		// stay, and Run ends its loop.
		if (!scenes.TryGetValue(name, out setUp))
		{
			outside = true;
			return;
		}
		GUI.drawn.Clear();
		// Objects marked by DontDestroyOnLoad, such as the music, survive the load.
		GameObject.live.RemoveAll(gameObject => !gameObject.kept);
		camera = null;
		// Reset so Print shows no stale references from the previous scene.
		animals = anchors = spawn = null;
		moonlight = null;
		setUp();
		// Only scripts that are new in this scene get Awake and Start.
		StartScripts();
	}

	void SetUpSelection()
	{
		LevelSelection selection = Add<LevelSelection>(new GameObject("LevelSelection"));
		animals = new GameObject[5];
		anchors = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			animals[i] = new GameObject(animalNames[i]);
			anchors[i] = new GameObject("anchor " + i);
			anchors[i].tag = i.ToString();
			// Anchor i sits at (20i, i, 0), e.g. anchor 3 at (60, 3, 0). Its tag is the index the
			// report shows as the camera target.
			anchors[i].transform.position = new Vector3(20 * i, i, 0);
		}
		selection.boar = animals[0];
		selection.bear = animals[1];
		selection.pig = animals[2];
		selection.stag = animals[3];
		selection.rabbit = animals[4];
		moonlight = selection.moonlight = new GameObject("moonlight").AddComponent<Light>();
		camera = new GameObject("camera");
		Add<Cameramove>(camera);
	}

	void SetUpGame()
	{
		// Seven spawn points, all of them inactive.
		spawn = new GameObject[7];
		for (int i = 0; i < spawn.Length; i++)
		{
			spawn[i] = new GameObject("spawn " + i);
			spawn[i].SetActive(false);
		}
		Add<Level_Handler>(new GameObject("Level_Handler")).spawn = spawn;
		Add<mobilebuttons>(new GameObject("mobilebuttons")).forMobile = true;
	}

	// Adds the script with its missing art: a blank placeholder named after each field.
	static T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		T script = gameObject.AddComponent<T>();
		// Only fields of exactly these types are filled. The field's name is what GUI's record
		// then shows for that look.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (artTypes.Contains(field.FieldType))
			{
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		return script;
	}

	static MonoBehaviour[] Scripts()
	{
		// Lists active objects in creation order, each with its components in the order they were
		// added. The array is a snapshot, so scripts may add or destroy objects while it is
		// walked.
		return GameObject.live.Where(gameObject => gameObject.activeSelf)
			.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToArray();
	}

	// Awake, then Start, once for each script that has not had them.
	void StartScripts()
	{
		// started.Add is false for a script seen before, so each script runs these once. Every
		// Awake in the batch runs before any Start.
		MonoBehaviour[] fresh = Scripts().Where(script => started.Add(script)).ToArray();
		foreach (MonoBehaviour script in fresh)
			script.Receive("Awake");
		foreach (MonoBehaviour script in fresh)
			script.Receive("Start");
	}

	void Print(string step)
	{
		StringWriter text = new StringWriter();
		text.WriteLine("== " + step);
		text.WriteLine("screen: " + screen + (outside ? " (outside this code: stopped)" : ""));
		text.WriteLine("drawn:" + (GUI.drawn.Count == 0 ? " -" : ""));
		foreach (string drawn in GUI.drawn)
			text.WriteLine("  " + drawn);
		// The music counts as playing while its object is live. Clicks are the clips played since
		// the last report.
		text.WriteLine("speaker: music " + (GameObject.live.Contains(music) ? "playing" : "gone")
			+ "; clicks: " + List(AudioSource.played));
		text.WriteLine("spinner: " + List(Handheld.started));
		text.WriteLine("prefs written: " + List(PlayerPrefs.written));
		// Only the Selection scene has animals and a camera.
		if (animals != null)
			text.WriteLine("animal: " + List(animals.Where(animal => animal.activeSelf).Select(animal => animal.name))
				+ "; camera target: " + (Cameramove.target == null ? "-" : Cameramove.target.gameObject.tag
				+ " at " + Format(Cameramove.target.position)) + "; camera at " + Format(camera.transform.position));
		text.WriteLine("day: " + LevelSelection.day + "; moonlight: "
			+ (moonlight == null ? "-" : moonlight.enabled ? "on" : "off") + "; ambient: "
			+ Format(RenderSettings.ambientLight.r, RenderSettings.ambientLight.g, RenderSettings.ambientLight.b, RenderSettings.ambientLight.a));
		if (spawn != null)
			text.WriteLine("spawn points active: " + List(spawn.Where(point => point.activeSelf).Select(point => point.name)));
		text.WriteLine("multi-touch: " + (Input.multiTouchEnabled ? "on" : "off"));
		// The text is kept for the tests. The recorders are then cleared so each report covers
		// only its own step.
		report = text.ToString();
		output.Write(report);
		Forget();
	}

	static void Forget()
	{
		AudioSource.played.Clear();
		Handheld.started.Clear();
		PlayerPrefs.written.Clear();
	}

	static string List(IEnumerable<string> items)
	{
		// An empty list prints as "-".
		return items.Any() ? string.Join(", ", items) : "-";
	}

	static string Format(Vector3 v)
	{
		return Format(v.x, v.y, v.z);
	}

	static string Format(params float[] values)
	{
		// Two decimals in the invariant culture, e.g. (60.00, 3.00, 0.00).
		return "(" + string.Join(", ", values.Select(value => value.ToString("0.00", CultureInfo.InvariantCulture))) + ")";
	}
}
