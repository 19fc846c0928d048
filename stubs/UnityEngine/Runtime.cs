// Stand-in for the Unity engine: time, input, saved settings, the application, and the built-in
// components that src/ calls. Each records its state; ToString shows it to the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets what is down for the next frame; the frame clears it.
	public static class Input
	{
		public static readonly List<KeyCode> keysDown = new List<KeyCode> ();
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
	}

	// In memory for the life of the process.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();
		public static int GetInt (string key) { return values.TryGetValue (key, out int v) ? v : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	// The host loads levelToLoad at the end of the frame, and ends on quit.
	public static class Application
	{
		public static string levelToLoad;
		public static bool quit;
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void Quit () { quit = true; }
	}

	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine (message); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public override string ToString () { return "Rigidbody velocity " + velocity; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Animator : Component
	{
		public string trigger;
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetTrigger (string name) { trigger = name; }
		public void SetBool (string name, bool value) { bools[name] = value; }
		public override string ToString () { return "Animator trigger " + trigger + string.Concat (bools.Select (b => ", " + b.Key + " " + b.Value)); }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public AudioClip lastClip;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volumeScale) { lastClip = clip; }
		public override string ToString () { return "AudioSource playing " + isPlaying + ", last clip " + lastClip?.name; }
	}

	public class Sprite : Object
	{
	}

	public class GUIStyle
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public override string ToString () { return "Text " + text; }
	}

	public class Image : Component
	{
		public Sprite sprite;
		public override string ToString () { return "Image " + sprite?.name; }
	}
}
