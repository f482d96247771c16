// The player's part of the example: turns a typed command into a button press, a tap, a key, an
// arrow hit or shot, or a wait, then runs a frame. It adds no game rule; the scripts keep score.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player
{
	static readonly Assembly[] scripts = { typeof(score).Assembly, typeof(AdmobMIRETRA).Assembly };

	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "click": Click(words[1]); break;
				case "tap": Send(Named(words[1]), "OnMouseDown", null); break;
				case "key":
					if (Enum.TryParse(words[1], out KeyCode key)) Host.Hold(key);
					else Host.Print("error: no key " + words[1]);
					break;
				case "hit": Hit(words[1]); break;
				case "shoot":
					GameObject[] targets = words.Skip(1).Select(Named).ToArray();
					Collider2D arrowHead = Shot(targets.FirstOrDefault(t => t != null));
					foreach (GameObject target in targets) Send(target, "OnTriggerEnter2D", arrowHead);
					break;
				case "touch": Send(Named(words[1]), "OnTriggerEnter2D", Collider(Named(words[2]))); break;
				case "wait":
					Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
					return;
				case "show":
					foreach (string shown in Host.Screen()) Console.WriteLine(shown);
					break;
				default: Host.Print("error: no command " + words[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Host.Print("error: " + line + ": " + e.Message);
		}
		if (!Host.Quit) Host.Frame();
	}

	/// <summary>A public static method is called directly, else the method of the first active component of that type.</summary>
	static void Click(string name)
	{
		int dot = name.LastIndexOf('.');
		Type type = dot < 0 ? null : scripts.Select(a => a.GetType(name.Substring(0, dot))).FirstOrDefault(t => t != null);
		MethodInfo method = type?.GetMethod(name.Substring(dot + 1), Type.EmptyTypes);
		if (method == null)
		{
			Host.Print("error: no method " + name);
			return;
		}
		if (method.IsStatic)
		{
			method.Invoke(null, null);
			return;
		}
		Component target = (Component)Object.FindObjectOfType(type);
		if (target == null) Host.Print("error: no active " + type.Name);
		else Host.Call(target, method.Name);
	}

	/// <summary>An arrow lands in the ring: its head gets OnCollisionEnter2D with the ring as the contact.</summary>
	static void Hit(string ringName)
	{
		GameObject ring = Named(ringName);
		Collider2D head = Shot(ring);
		if (head == null) return;
		ContactPoint2D contact = new ContactPoint2D { point = ring.transform.position };
		Host.Send(head.gameObject, "OnCollisionEnter2D", new Collision2D { transform = ring.transform, contacts = new[] { contact } });
	}

	/// <summary>Makes an arrow from the scene's prefab at the object; returns its head's collider.</summary>
	static Collider2D Shot(GameObject at)
	{
		if (at == null) return null;
		if (Scenes.Arrow == null)
		{
			Host.Print("error: no Arrow in scene " + Application.loadedLevelName);
			return null;
		}
		GameObject arrow = (GameObject)Object.Instantiate(Scenes.Arrow, at.transform.position, Quaternion.identity);
		return arrow.transform.Find("ArrowHead").GetComponent<Collider2D>();
	}

	static Collider2D Collider(GameObject other)
	{
		Collider2D collider = other?.GetComponent<Collider2D>();
		if (other != null && collider == null) Host.Print("error: no Collider2D on " + other.name);
		return collider;
	}

	static void Send(GameObject target, string message, Collider2D other)
	{
		if (target != null && (message == "OnMouseDown" || other != null)) Host.Send(target, message, other);
	}

	static GameObject Named(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null) Host.Print("error: no object " + name);
		return found;
	}
}
