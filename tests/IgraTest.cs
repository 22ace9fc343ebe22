// Base of every test: a fresh PlayerPrefs file, fresh statics and a fresh engine, with the
// example's scenes registered. Tests run one after another (the engine is static) and fail if a
// script threw.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class IgraTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "igra-" + Guid.NewGuid() + ".json");

	protected IgraTest()
	{
		Environment.SetEnvironmentVariable("IGRA_PLAYERPREFS", prefs);
		Relaunch();
		Scenes.Register();
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.DoesNotContain(Engine.Lines, l => l.Contains("Exception"));
	}

	/// <summary>The game's statics as they were before any test ran.</summary>
	static readonly (FieldInfo Field, object Value)[] statics =
		(from t in typeof(Ekran1).Assembly.GetTypes().Append(typeof(Platforma))
		 where !t.ContainsGenericParameters
		 from f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
		 where !f.IsLiteral && !f.IsInitOnly
		 select (f, f.GetValue(null))).ToArray();

	/// <summary>As a new start of the program: statics and engine fresh, PlayerPrefs kept.</summary>
	protected static void Relaunch()
	{
		foreach ((FieldInfo field, object value) in statics) field.SetValue(null, value);
		Engine.Reset();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string c in commands) Assert.True(Commands.Run(c));
	}

	/// <summary>Loads a scene as the scripts would and runs its first frame.</summary>
	protected static void Open(int scene)
	{
		Engine.Start(scene);
		Engine.Frame();
	}

	/// <summary>The level, for that level number and character.</summary>
	protected static void Level(int nivo, int karakter = 1)
	{
		PlayerPrefs.SetInt("nivo", nivo);
		PlayerPrefs.SetInt("Karakter", karakter);
		Open(4);
	}

	/// <summary>Stores the time at which lives come back, as the game keeps it.</summary>
	protected static void StoreTime(DateTime t)
	{
		PlayerPrefs.SetInt("godina", t.Year);
		PlayerPrefs.SetInt("mesec", t.Month);
		PlayerPrefs.SetInt("dan", t.Day);
		PlayerPrefs.SetInt("sat", t.Hour);
		PlayerPrefs.SetInt("minut", t.Minute);
		PlayerPrefs.SetInt("sekunda", t.Second);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>A root object, also an inactive one, as the scene holds it.</summary>
	protected static GameObject Root(string name) { return Engine.Roots().First(o => o.name == name); }
	protected static bool Shown(string name) { return GameObject.Find(name) != null; }
	protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<TextMesh>(name).text; }
	protected static bool Printed(string part) { return Engine.Lines.Any(l => l.Contains(part)); }
	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static T Field<T>(object script, string name)
	{
		return (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(script);
	}
}
