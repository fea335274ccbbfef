// Stand-in for the smaller parts of the Unity engine: Color, Debug, Screen, Application, SystemInfo,
// SleepTimeout, Input (the host sets the mouse button), Sprite (a blank placeholder), renderers,
// Camera, Canvas, and the namespaces UnityEngine.Advertisements and UnityEngine.Audio that scripts import.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
	}

	public static class Screen
	{
		public static int width = 720, height = 1280;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>Env var GAME_DATA_DIR, else a folder under the home directory.</summary>
		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-save");
				System.IO.Directory.CreateDirectory(dir);
				return dir;
			}
		}
	}

	public static class SystemInfo
	{
		public static string operatingSystem => Environment.OSVersion.ToString();
	}

	public static class Input
	{
		static readonly bool[] held = new bool[3];
		public static Vector3 mousePosition;
		/// <summary>Presses or releases a mouse button (the host's "touch").</summary>
		public static void SetMouseButton(int button, bool down) => held[button] = down;
		public static bool GetMouseButton(int button) => held[button];
	}

	public class Sprite : Object
	{
		public Sprite() { name = "Sprite"; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5f, startWidth = 1f, endWidth = 1f;
		public void Clear() { }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.Advertisements
{
	// Imported by two scripts and never called; a type so that the namespace exists.
	internal static class Advertisement { }
}

namespace UnityEngine.Audio
{
	// Imported by SettingScript1 and never called; a type so that the namespace exists.
	internal static class AudioMixer { }
}
