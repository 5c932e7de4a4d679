// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, debug output,
// resources, 2D physics queries, layers and the yield instructions. The host (Host) drives them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
		internal static float realtime;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		static bool down, held, up;
		static Vector3 delta;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }

		internal static void NewFrame(Vector3 last, bool pressNow, bool holding, bool releaseNow)
		{
			down = pressNow; held = holding; up = releaseNow;
			delta = mousePosition - last;
			keys = pending; pending = new HashSet<KeyCode>();
		}
		static HashSet<KeyCode> pending = new HashSet<KeyCode>();

		/// <summary>Presses a key (the host's part); GetKeyDown answers true in the next frame.</summary>
		public static void PressKey(KeyCode key) { pending.Add(key); }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>"Mouse X": the pointer's move in this frame, a tenth of its pixels as in the engine's default.</summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? delta.x * 0.1f : 0; }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Hungarian, Unknown }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static string persistentDataPath { get { return Host.DataPath; } }
		public static string dataPath { get { return Host.DataPath; } }
		public static SystemLanguage systemLanguage { get { return Host.Language; } }

		/// <summary>Ends the current scene at the end of the frame and has the host build the new one.</summary>
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static void LoadLevel(int index)
		{
			Host.RequestLoad(index < Host.SceneNames.Length ? Host.SceneNames[index] : index.ToString());
		}
	}

	public static class Debug
	{
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.WriteLine(message); }
	}

	public static class Resources
	{
		/// <summary>What the host registered under this path, or null.</summary>
		public static T Load<T>(string path) where T : Object { return Host.Load(path) as T; }
	}

	public static class Physics2D
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return Host.Cast(origin, direction, float.MaxValue, DefaultRaycastLayers);
		}
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			return Host.Cast(origin, direction, distance, layerMask);
		}
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			Vector2 d = end - start;
			float length = d.magnitude;
			return Host.Cast(start, length == 0 ? d : d * (1 / length), length, layerMask);
		}
	}

	public struct LayerMask
	{
		/// <summary>The project's layers, by number (the tag manager's settings).</summary>
		public static string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
}
