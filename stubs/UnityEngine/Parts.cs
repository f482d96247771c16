// Stand-in for the Unity engine (not Unity itself): audio, animation, sprites, particles, 2D physics
// and UI text, with only the members the game's scripts call. Sound and art are names, not media.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>Seconds.</summary>
		public float length = 1;
	}

	/// <summary>Playing prints the clip's name, unless AudioListener.pause is set.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Sound(clip);
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => Sound(clip);

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Sound(clip);

		static void Sound(AudioClip clip)
		{
			if (clip && !AudioListener.pause) Host.Print("sound " + clip.name);
		}
	}

	/// <summary>Records the triggers and bools set, for the screen; it has no states.</summary>
	public class Animator : Behaviour
	{
		List<string> triggers = new List<string>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetTrigger(string name)
		{
			if (!triggers.Contains(name)) triggers.Add(name);
		}

		public void SetBool(string name, bool value) => bools[name] = value;

		/// <summary>The triggers and bools set, e.g. "silver Show=false".</summary>
		public override string ToString() =>
			string.Join(" ", triggers.Concat(bools.Select(b => b.Key + "=" + (b.Value ? "true" : "false"))));

		internal override Component Copy()
		{
			Animator copy = (Animator)base.Copy();
			copy.triggers = new List<string>(triggers);
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class ParticleEmitter : Component
	{
		public float minEmission, maxEmission;
	}

	/// <summary>Each frame a non-kinematic body falls under gravity and moves by its velocity.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public bool isKinematic;

		public void AddForce(Vector2 force, ForceMode2D mode) =>
			velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Time.deltaTime;
	}

	/// <summary>Marks what collisions and taps reach; contacts come from the host, not from shapes.</summary>
	public class Collider2D : Behaviour { }

	public struct ContactPoint2D
	{
		public Vector2 point;
	}

	public class Collision2D
	{
		public Transform transform;
		public ContactPoint2D[] contacts;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
