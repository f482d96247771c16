// Test helpers: each test starts afresh and plays the game as the example does, scene by scene.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	static Game() => Scenes.Register();

	/// <summary>Starts afresh with these saved settings, loads the scene and runs its first frame.</summary>
	protected static void Start(string scene, params (string key, int value)[] prefs)
	{
		Host.Reset();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Host.Load(scene);
		Host.Frame();
	}

	/// <summary>Plays commands as typed into the example.</summary>
	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Player.Do(command);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static string Text(string name) => Find(name).GetComponent<Text>().text;

	protected static string Anim(string name) => Find(name).GetComponent<Animator>().ToString();

	/// <summary>Visible on the screen that `show` prints.</summary>
	protected static bool Shown(string name) => Host.Screen().Any(line => line == name || line.StartsWith(name + " "));

	protected static int Count(string line) => Host.Events.Count(e => e == line);
}
