// Stand-in for the Unity engine's player (not Unity itself): the host side that the example and the
// tests call. It loads scenes from registered builders, runs frames, hands scripts their messages
// and keeps PlayerPrefs in a file for the example.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		public const int FramesPerSecond = 50;
		static readonly Vector2 gravity = new Vector2(0, -9.81f);

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float due)> doomed = new List<(Object, float)>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingScene;
		internal static KeyCode? heldKey;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		/// <summary>Every line printed since the last Reset.</summary>
		public static readonly List<string> Events = new List<string>();
		/// <summary>Set once Application.Quit is called.</summary>
		public static bool Quit { get; internal set; }

		public static void Register(string name, Action build) => builders[name] = build;

		public static bool HasScene(string name) => builders.ContainsKey(name);

		public static void Print(string line)
		{
			Events.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>No objects, empty PlayerPrefs, time 0.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.ints.Clear();
			Time.time = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Application.loadedLevelName = null;
			heldKey = null;
			Quit = false;
			Events.Clear();
		}

		static void Clear()
		{
			foreach (GameObject g in scene) Mark(g);
			scene.Clear();
			doomed.Clear();
			invokes.Clear();
			pendingScene = null;
		}

		/// <summary>Builds the scene of that name in place of this one; its scripts Awake, then Start.</summary>
		public static void Load(string name)
		{
			if (!builders.TryGetValue(name, out Action build))
			{
				Print("error: no scene " + name);
				return;
			}
			Clear();
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevelName = name;
			Print("scene " + name);
			build();
			Begin();
		}

		/// <summary>Keeps an object and its children out of the scene, as a template for Instantiate.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (Transform t in Tree(root.transform)) scene.Remove(t.gameObject);
			return root;
		}

		public static void Hold(KeyCode key) => heldKey = key;

		/// <summary>Runs that many real seconds of frames, at least one.</summary>
		public static void Run(float seconds)
		{
			for (int n = Math.Max(1, (int)Math.Round(seconds * FramesPerSecond)); n > 0 && !Quit; n--) Frame();
		}

		public static void Frame()
		{
			float dt = Time.deltaTime = Time.timeScale / FramesPerSecond;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			Begin();
			foreach (Rigidbody2D body in Active<Rigidbody2D>().Where(b => !b.isKinematic))
			{
				body.velocity += gravity * dt;
				body.transform.position += (Vector3)(body.velocity * dt);
			}
			foreach (Invocation call in invokes.ToList())
			{
				if (!call.target) invokes.Remove(call);
				else if (call.due <= Time.time)
				{
					if (call.rate > 0) call.due += call.rate;
					else invokes.Remove(call);
					Call(call.target, call.method);
				}
			}
			foreach (MonoBehaviour b in Active<MonoBehaviour>())
				if (b.started && b && b.gameObject.activeInHierarchy) Call(b, "Update");
			heldKey = null;
			foreach (var d in doomed.ToList())
			{
				if (d.due > Time.time) continue;
				doomed.Remove(d);
				Kill(d.obj);
			}
			if (pendingScene == null) return;
			Load(pendingScene);
			Frame(); // the new scene's first frame, so that the screen shows it
		}

		/// <summary>Hands OnTriggerEnter2D, OnCollisionEnter2D or OnMouseDown (only with a Collider2D) to the object's scripts.</summary>
		public static void Send(GameObject go, string message, object argument = null)
		{
			if (message == "OnMouseDown" && !go.GetComponent<Collider2D>()) return;
			Begin();
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, message, argument);
		}

		/// <summary>Calls a method by name, private ones too. As in Unity, an exception is printed and the frame goes on.</summary>
		public static void Call(Component target, string method, object argument = null)
		{
			MethodInfo info = null;
			for (Type t = target.GetType(); info == null && t != null; t = t.BaseType)
				info = t.GetMethod(method, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) return;
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Print($"error: {target.GetType().Name}.{method}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
			}
		}

		/// <summary>The screen: the scene's name, then each visible object with its Text, its Animator's state,
		/// its place when not at the origin and its Text's or SpriteRenderer's colour when not white.</summary>
		public static IEnumerable<string> Screen()
		{
			yield return "scene " + Application.loadedLevelName;
			foreach (GameObject g in scene.Where(Visible).ToList())
			{
				string line = g.name;
				Text text = g.GetComponent<Text>();
				if (text) line += " \"" + text.text.Replace("\n", "\\n") + "\"";
				string state = g.GetComponent<Animator>()?.ToString();
				if (!string.IsNullOrEmpty(state)) line += " [" + state + "]";
				string place = Number(g.transform.position.x) + "," + Number(g.transform.position.y);
				if (place != "0,0") line += " at " + place;
				Color? color = text ? text.color : g.GetComponent<SpriteRenderer>()?.color;
				string rgb = color is Color c ? Hex(c.r) + Hex(c.g) + Hex(c.b) : "FFFFFF";
				if (rgb != "FFFFFF") line += " #" + rgb;
				yield return line;
			}
		}

		/// <summary>At most two decimals, invariant culture, no "-0".</summary>
		static string Number(float value) => (Math.Round(value, 2) + 0.0).ToString(CultureInfo.InvariantCulture);

		static string Hex(float channel) => ((int)Math.Round(channel * 255)).ToString("X2");

		/// <summary>Reads PlayerPrefs from a file of KEY=VALUE lines, when it is there.</summary>
		public static void ReadPrefs(string path)
		{
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int equals = line.LastIndexOf('=');
				PlayerPrefs.ints[line.Substring(0, equals)] = int.Parse(line.Substring(equals + 1));
			}
		}

		public static void WritePrefs(string path) => File.WriteAllLines(path, PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value));

		/// <summary>Active, and no zero scale on it or a parent.</summary>
		static bool Visible(GameObject g)
		{
			if (!g.activeInHierarchy) return false;
			for (Transform t = g.transform; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0) return false;
			return true;
		}

		static List<T> Active<T>() where T : Component =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

		static IEnumerable<Transform> Tree(Transform root) => new[] { root }.Concat(root.children.ToList().SelectMany(Tree));

		static void Begin()
		{
			foreach (MonoBehaviour b in Active<MonoBehaviour>()) Wake(b);
			foreach (MonoBehaviour b in Active<MonoBehaviour>())
			{
				if (b.started || !b || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.awoken || !b || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		internal static void Awaken(GameObject root)
		{
			foreach (Transform t in Tree(root.transform))
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Wake(b);
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.parent?.children.Remove(go.transform);
			foreach (Transform t in Tree(go.transform))
			{
				Mark(t.gameObject);
				scene.Remove(t.gameObject);
			}
		}

		static void Mark(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
		}
	}
}
