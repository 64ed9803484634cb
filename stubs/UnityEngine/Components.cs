// Stands in for the Unity engine: lights, text, particles, animation, materials, sound, resources and the application.
using System;

namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
	}

	public class Animation : Behaviour
	{
		internal string last;

		public bool Play(string animation)
		{
			last = animation;
			return true;
		}
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;

		public void Play() => Host.Print("sound " + (clip == null ? "(no clip)" : clip.name));
		public void Stop() { }
	}

	public static class Resources
	{
		// the game's sounds and art are not here: a blank placeholder named after the path
		public static Object Load(string path) => new AudioClip { name = path };
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60f;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Print("log " + message);
	}

	public static class Application
	{
		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(int index) => Host.pendingLevel = index;

		public static void Quit()
		{
			Host.Print("quit");
			Host.quit = true;
		}
	}
}
