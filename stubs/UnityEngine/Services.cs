// Stand-in for the game engine (UnityEngine): time, input, screen, application, resources,
// PlayerPrefs and the log. The host sets the input for each frame; PlayerPrefs live in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>One frame is 1/60 s of real time, scaled by timeScale.</summary>
	public static class Time
	{
		internal const float FrameSeconds = 1f / 60;
		internal static double exact;
		static double real;

		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get { return (float)exact; } }
		public static float realtimeSinceStartup { get { return (float)real; } }

		internal static void Advance()
		{
			// Each frame adds a fixed 1/60 s times timeScale here, unlike Unity, where deltaTime
			// is the measured length of the last frame.
			deltaTime = FrameSeconds * timeScale;
			exact += deltaTime;
			// The unscaled clock also steps a fixed 1/60 s per frame in this stub, where Unity's
			// realtimeSinceStartup follows the wall clock.
			real += FrameSeconds;
		}

		internal static void Reset()
		{
			exact = real = 0;
			deltaTime = 0;
			timeScale = 1;
		}
	}

	public enum KeyCode { Space, Return, Escape, A, D, P, UpArrow, DownArrow, RightArrow, LeftArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>Keys and mouse as the host set them for this frame; Down and Up hold in the frame of the change.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static bool button, lastButton;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new IndexOutOfRangeException("No touches in this build"); }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !keys.Contains(key) && lastKeys.Contains(key); }
		/// <summary>
		/// Only button 0 can ever be down in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && button && !lastButton; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && !button && lastButton; }

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) keys.Add(key); else keys.Remove(key);
		}

		public static void SetMouse(Vector3 position, bool down)
		{
			mousePosition = position;
			button = down;
		}

		internal static void EndFrame()
		{
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			lastButton = button;
		}

		internal static void Reset()
		{
			keys.Clear();
			button = false;
			EndFrame();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 in this stub, unlike Unity, which reports the actual window or
		/// screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate;

		/// <summary>The scene is loaded at the end of this frame.</summary>
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevelAsync(string name) { Engine.RequestLoad(name); }
		public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }
		/// <summary>
		/// Only prints a line in this stub; Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { Engine.Print("Quit"); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public override string ToString() { return text; }
	}

	/// <summary>Loads from the Resources folder beside the program: .xml and .txt as text, .png as a texture.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".xml")) return new TextAsset { name = name, text = File.ReadAllText(file + ".xml") };
			if (File.Exists(file + ".txt")) return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
			if (File.Exists(file + ".png")) return new Texture { name = name };
			return null;
		}

		/// <summary>
		/// Does nothing in this stub; Unity unloads assets that nothing references.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Kept in a plain file (IGRA_PLAYERPREFS, else playerprefs.json in the working folder),
	/// written on every change, so a later run sees what an earlier one stored.</summary>
	public static class PlayerPrefs
	{
		public sealed class Data
		{
			public Dictionary<string, int> Int { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Float { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> String { get; set; } = new Dictionary<string, string>();
		}

		static Data data;

		static string FilePath { get { return Environment.GetEnvironmentVariable("IGRA_PLAYERPREFS") ?? "playerprefs.json"; } }

		static Data Values
		{
			get
			{
				if (data == null)
					data = File.Exists(FilePath) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(FilePath)) : new Data();
				return data;
			}
		}

		internal static void Reload() { data = null; }

		public static bool HasKey(string key) { return Values.Int.ContainsKey(key) || Values.Float.ContainsKey(key) || Values.String.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return Values.Int.TryGetValue(key, out v) ? v : defaultValue; }
		public static float GetFloat(string key) { float v; return Values.Float.TryGetValue(key, out v) ? v : 0; }
		public static string GetString(string key) { string v; return Values.String.TryGetValue(key, out v) ? v : ""; }

		public static void SetInt(string key, int value) { DeleteKey(key); Values.Int[key] = value; Save(); }
		public static void SetFloat(string key, float value) { DeleteKey(key); Values.Float[key] = value; Save(); }
		public static void SetString(string key, string value) { DeleteKey(key); Values.String[key] = value; Save(); }

		public static void DeleteKey(string key)
		{
			if (Values.Int.Remove(key) | Values.Float.Remove(key) | Values.String.Remove(key)) Save();
		}

		public static void DeleteAll()
		{
			data = new Data();
			Save();
		}

		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }

		/// <summary>Every stored key with its value, for the host.</summary>
		public static IEnumerable<string> Entries()
		{
			return Values.Int.Select(p => p.Key + " = " + p.Value)
				.Concat(Values.Float.Select(p => p.Key + " = " + p.Value))
				.Concat(Values.String.Select(p => p.Key + " = \"" + p.Value + "\""))
				.OrderBy(s => s, StringComparer.Ordinal).ToList();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Print("Error: " + message); }
	}
}
