// Stand-in for the Unity engine: objects, their components and hierarchy, and the frame loop that
// the host runs (Engine).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// No equality operator here, so a destroyed object is still not null, whereas Unity's objects
	/// compare equal to null once destroyed.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Takes only a GameObject; a component throws InvalidCastException here, where Unity
			// clones its whole object.
			GameObject copy = ((GameObject)original).Copy (null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			if (obj != null) {
				Engine.destroying.Add ((GameObject)obj);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public bool destroyed;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public IEnumerable<Component> Components { get { return components; } }

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new()
		{
			// Awake runs at once even on an inactive object; Unity waits until the object is
			// active.
			T c = new T { gameObject = this };
			components.Add (c);
			Engine.Call (c, "Awake");
			return c;
		}

		// Calls the method, private too, on each script of the object.
		public void SendMessage (string methodName, object value = null)
		{
			// A method no script has is skipped silently, where Unity's default options log an
			// error for a missing receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				Engine.Call (script, methodName, value);
			}
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components) {
				copy.components.Add (c.CopyTo (copy));
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy (copy.transform);
			}
			foreach (Component c in copy.components) {
				Engine.Call (c, "Awake");
			}
			return copy;
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component CopyTo (GameObject owner)
		{
			// A shallow copy: fields that point into the copied hierarchy still point at the
			// originals, where Unity's Instantiate points them at the clones.
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// On scaled game time.
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.script == this && i.method == methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return _parent; }
			set {
				_parent?.children.Remove (this);
				_parent = value;
				_parent?.children.Add (this);
			}
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}
		public Transform Find (string name) { return children.FirstOrDefault (c => c.name == name); }
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler (new Vector3 (x, y, z)); }
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
	}

	// What the host calls: the scene's objects and the frame loop.
	public static class Engine
	{
		public const float frameTime = 1f / 60;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly List<GameObject> destroying = new List<GameObject> ();

		// A prefab is kept out of the scene: Find does not see it and it gets no Start or Update.
		public static GameObject Prefab (GameObject go)
		{
			foreach (GameObject o in Hierarchy (go)) {
				objects.Remove (o);
			}
			return go;
		}

		static IEnumerable<GameObject> Hierarchy (GameObject go)
		{
			return new[] { go }.Concat (go.transform.children.SelectMany (c => Hierarchy (c.gameObject)));
		}

		// Every object of the scene goes; statics stay.
		public static void Clear ()
		{
			objects.Clear ();
			invokes.Clear ();
			destroying.Clear ();
		}

		// events: what the host hands on in this frame (clicks, triggers), after Start and before
		// Update, as the engine's input and physics steps do.
		public static void Frame (System.Action events = null)
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour s in scripts) {
				// Start waits for activity but not for enabled, where Unity skips Start on a
				// disabled script.
				if (!s.started && s.gameObject.activeInHierarchy && !s.gameObject.destroyed) {
					s.started = true;
					Call (s, "Start");
				}
			}
			events?.Invoke ();
			foreach (MonoBehaviour s in scripts) {
				if (s.started && s.enabled && s.gameObject.activeInHierarchy && !s.gameObject.destroyed) {
					Call (s, "Update");
				}
			}
			foreach (var due in invokes.Where (i => i.time <= Time.time).OrderBy (i => i.time).ToList ()) {
				invokes.Remove (due);
				if (!due.script.gameObject.destroyed) {
					Call (due.script, due.method);
				}
			}
			foreach (GameObject o in objects.Where (o => o.activeInHierarchy)) {
				Rigidbody body = o.GetComponent<Rigidbody> ();
				if (body != null) {
					// Velocity alone moves a body, with no gravity or collisions, unlike Unity's
					// physics.
					o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
				}
			}
			foreach (GameObject o in destroying.SelectMany (Hierarchy).ToList ()) {
				o.destroyed = true;
				objects.Remove (o);
			}
			foreach (GameObject o in destroying) {
				o.transform.parent = null;
			}
			destroying.Clear ();
			Input.keysDown.Clear ();
			Input.touches = new Touch[0];
		}

		// Calls a method by name, private too, if the object has it; an error is printed, as the
		// engine logs it, and the frame goes on.
		public static void Call (object target, string method, object arg = null)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (target, m.GetParameters ().Length == 1 ? new[] { arg } : null);
			} catch (TargetInvocationException e) {
				Debug.Log ("error in " + target.GetType ().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}
