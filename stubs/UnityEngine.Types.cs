// Stand-in for the Unity engine's value types, time, input, logging and built-in components, which
// cannot be had here. Only the members that the program, its start and its tests call; no sound is
// made and nothing is drawn: an Animation remembers the clip it last played, an AudioSource tells
// whether it is playing.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get
			{
				return new Color(1f, 1f, 1f, 1f);
			}
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	/// <summary>
	/// Game time and real time move together, by a fixed 1/60 s each frame.
	/// </summary>
	public static class Time
	{
		public static float time
		{
			get
			{
				return PlayerLoop.frame / 60f;
			}
		}

		public static float deltaTime
		{
			get
			{
				return 1f / 60f;
			}
		}

		public static float realtimeSinceStartup
		{
			get
			{
				return time;
			}
		}
	}

	public static class Input
	{
		/// <summary>
		/// True during the one frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return PlayerLoop.keysUp.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel = Environment.MachineName;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip last played.
		/// </summary>
		public string played;

		public void Play()
		{
			this.Play("default");
		}

		public void Play(string clip)
		{
			this.played = clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public float pitch = 1f;

		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			this.isPlaying = true;
		}

		public void Stop()
		{
			this.isPlaying = false;
		}
	}
}
