// The host's part of the engine: starts in Scene1, builds each scene by name, runs frames and
// hands on typed commands (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Scene names as Application.LoadLevel gives them; Load reads this with the indexer, so an
	/// unknown name throws KeyNotFoundException.
	/// </summary>
	public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		{ "Scene1", Scenes.Scene1 }, { "luongruoi", Scenes.Luongruoi }, { "shop", Scenes.Shop } };
	public string scene;
	public bool ended;

	static void Main ()
	{
		Host host = new Host ();
		string line;
		while (!host.ended && (line = Console.ReadLine ()) != null) {
			host.Run (line);
		}
	}

	public Host ()
	{
		// These statics outlive any one Host, so each new Host resets them before building Scene1,
		// and every test starts on a fresh game.
		PlayerPrefs.values.Clear ();
		Time.time = 0;
		Time.timeScale = 1;
		Application.levelToLoad = null;
		Application.quit = false;
		Load ("Scene1");
	}

	void Load (string name)
	{
		// Old objects and pending invokes go first, so the Awake calls that the builder's
		// AddComponent makes see only the new scene.
		Engine.Clear ();
		scene = name;
		Console.WriteLine ("scene " + name);
		scenes[name] ();
	}

	// events: the click or contact handed on in the first frame.
	public void Frames (int n, Action events = null)
	{
		for (int i = 0; i < n && !ended; i++) {
			// Only the first frame gets the events, so a click or contact happens exactly once
			// however many frames run.
			Engine.Frame (i == 0 ? events : null);
			ended = Application.quit;
			string level = Application.levelToLoad;
			// Cleared before Load, so a level the new scene asks for while it is built is kept for
			// a later frame.
			Application.levelToLoad = null;
			if (level != null && !ended) {
				Load (level);
			}
		}
	}

	// A touch at (x, y) in the next frame; that frame runs.
	void TouchFrame (TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 (x, y) } };
		Frames (1);
	}

	GameObject Named (string name, bool activeOnly = true)
	{
		// With activeOnly false, inactive objects are found too; prefabs still are not, as they
		// are kept out of Engine.objects.
		GameObject go = activeOnly ? GameObject.Find (name) : Engine.objects.FirstOrDefault (o => o.name == name);
		if (go == null) {
			Console.WriteLine ("no object " + name);
		}
		return go;
	}

	static Collider ColliderOf (GameObject go)
	{
		return go.GetComponent<Collider> () ?? go.AddComponent<BoxCollider> ();
	}

	public void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (w.Length == 0 || w[0].StartsWith ("#")) {
			return;
		}
		string rest = string.Join (" ", w.Skip (1));
		GameObject a, b;
		switch (w[0]) {
		case "frames":
			Frames (int.Parse (w[1]));
			break;
		case "key":
			Input.keysDown.Add (Enum.Parse<KeyCode> (w[1]));
			Frames (1);
			break;
		case "swipe":
			// Seven frames in all: the touch begins at (400, 300), holds there for five frames and
			// ends offset by the two given numbers.
			TouchFrame (TouchPhase.Began, 400, 300);
			for (int i = 0; i < 5; i++) {
				TouchFrame (TouchPhase.Stationary, 400, 300);
			}
			TouchFrame (TouchPhase.Ended, 400 + float.Parse (w[1]), 300 + float.Parse (w[2]));
			break;
		case "cancel":
			TouchFrame (TouchPhase.Began, 400, 300);
			TouchFrame (TouchPhase.Canceled, 400, 300);
			break;
		case "click":
			// The object is looked up inside the event, after this frame's Start calls; a missing
			// name prints a notice and nothing is sent.
			Frames (1, () => Named (w[1])?.SendMessage (w[2]));
			break;
		case "hit":
		case "bump":
			Frames (1, () => {
				// The second name defaults to Player; each side gets the message with the other as
				// its argument, a collider for hit and a Collision for bump.
				if ((a = Named (w[1])) != null && (b = Named (w.Length > 2 ? w[2] : "Player")) != null) {
					if (w[0] == "hit") {
						a.SendMessage ("OnTriggerEnter", ColliderOf (b));
						b.SendMessage ("OnTriggerEnter", ColliderOf (a));
					} else {
						a.SendMessage ("OnCollisionEnter", new Collision { gameObject = b });
						b.SendMessage ("OnCollisionEnter", new Collision { gameObject = a });
					}
				}
			});
			break;
		case "show":
			if (rest == "") {
				Console.WriteLine ("scene " + scene + ", timeScale " + Time.timeScale);
				foreach (var pref in PlayerPrefs.values) {
					Console.WriteLine ("  " + pref.Key + " " + pref.Value);
				}
			} else if ((a = Named (rest, false)) != null) {
				Console.WriteLine (a.name + ": tag " + a.tag + ", active " + a.activeInHierarchy + ", position " + a.transform.position + ", rotation " + Heading (a));
				foreach (Component c in a.Components) {
					Console.WriteLine ("  " + (c is MonoBehaviour ? Fields (c) : c.ToString ()));
				}
			}
			break;
		default:
			Console.WriteLine ("unknown command " + w[0]);
			break;
		}
	}

	// The y rotation in whole degrees, 0 to 359.
	public static double Heading (GameObject o)
	{
		// Example: a forward of (1, 0, 0) gives atan2 90, plus 360 is 450, mod 360 is 90; (-1, 0,
		// 0) gives 270 and (0, 0, 1) gives 0.
		Vector3 f = o.transform.rotation * Vector3.forward;
		return Math.Round (Math.Atan2 (f.x, f.z) * 180 / Math.PI + 360) % 360;
	}

	// The public fields of one of the game's own scripts.
	static string Fields (Component script)
	{
		// DeclaredOnly leaves out inherited fields; Unity objects print by name, arrays by item
		// count, other values as text.
		return script.GetType ().Name + string.Concat (script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select (f => {
			object v = f.GetValue (script);
			return ", " + f.Name + " " + (v is UnityEngine.Object o ? o.name : v is Array arr ? arr.Length + " items" : v);
		}));
	}
}
