// Stand-in for the Unity engine (not Unity itself): time, saved settings, the application, input,
// the audio listener and Android's Java bridge, with only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		/// <summary>Scaled seconds since the start.</summary>
		public static float time { get; internal set; }
		/// <summary>Scaled seconds since the last scene load.</summary>
		public static float timeSinceLevelLoad { get; internal set; }
	}

	/// <summary>Kept in memory while the program runs; the example reads and writes them through Host.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene of that name replaces this one at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Host.HasScene(name)) Host.pendingScene = name;
			else Host.Print("error: no scene " + name);
		}

		public static void OpenURL(string url) => Host.Print("url " + url);

		public static void Quit()
		{
			Host.Print("quit");
			Host.Quit = true;
		}
	}

	public static class Input
	{
		/// <summary>True while the host holds the key.</summary>
		public static bool GetKey(KeyCode key) => Host.heldKey == key;
	}

	public static class AudioListener
	{
		/// <summary>While true, no sound plays.</summary>
		public static bool pause;
	}

	/// <summary>Android's Java bridge: prints the Java class and the arguments it is made with.</summary>
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) =>
			Host.Print("android: " + className + "(" + string.Join(", ", args) + ")");
	}
}
