// The example host's typed commands: key, down, up, click, drag, wait, send, pause, show, prefs,
// quit (shared/design.md). Each runs frames of the engine stand-in as input arrives.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	/// <summary>Runs one command; false once it was quit.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		try
		{
			switch (w[0])
			{
				case "key": Key(w[1], true); Key(w[1], false); break;
				case "down": Key(w[1], true); break;
				case "up": Key(w[1], false); break;
				case "click": Click(w[1]); break;
				case "drag": Drag(w[1], Number(w[2]), Number(w[3])); break;
				case "wait": Engine.Frames((int)Math.Round(Number(w[1]) * 60)); break;
				case "send": Send(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
				case "pause": Engine.ApplicationPause(true); break;
				case "show": Show(w.Length > 1 ? w[1] : null); break;
				case "prefs": foreach (string entry in PlayerPrefs.Entries()) Console.WriteLine(entry); break;
				case "quit": return false;
				default: Console.WriteLine("Unknown command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("Cannot run '" + line + "': " + e.Message);
		}
		return true;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Presses or releases a key (KeyCode names) and runs one frame.</summary>
	static void Key(string name, bool down)
	{
		KeyCode key;
		if (!Enum.TryParse(name, out key)) { Console.WriteLine("Unknown key: " + name); return; }
		Input.SetKey(key, down);
		Engine.Frame();
	}

	static Vector3 OnScreen(GameObject go, Vector3 offset)
	{
		return Camera.main.WorldToScreenPoint(go.transform.position + offset);
	}

	static GameObject Active(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Console.WriteLine("No active object named " + name);
		return go;
	}

	/// <summary>Presses on the object in one frame and releases in the next.</summary>
	public static void Click(string name)
	{
		GameObject go = Active(name);
		if (go == null) return;
		Vector3 p = OnScreen(go, Vector3.zero);
		Input.SetMouse(p, true);
		Engine.Frame();
		Input.SetMouse(p, false);
		Engine.Frame();
	}

	/// <summary>Presses on the object, moves by dx, dy world units over twenty frames, releases.</summary>
	public static void Drag(string name, float dx, float dy)
	{
		GameObject go = Active(name);
		if (go == null) return;
		Vector3 from = OnScreen(go, Vector3.zero), to = OnScreen(go, new Vector3(dx, dy, 0));
		Input.SetMouse(from, true);
		Engine.Frame();
		for (int i = 1; i <= 20; i++)
		{
			Input.SetMouse(Vector3.Lerp(from, to, i / 20f), true);
			Engine.Frame();
		}
		Input.SetMouse(to, false);
		Engine.Frame();
	}

	/// <summary>A call into the game as the platform makes it: SendMessage to an active object.</summary>
	public static void Send(string name, string method, string argument)
	{
		GameObject go = Active(name);
		if (go != null) go.SendMessage(method, argument);
	}

	/// <summary>Prints the active objects as a tree, with positions, texts, textures and playing animations.</summary>
	static void Show(string name)
	{
		if (name == null) { foreach (GameObject root in Engine.Roots()) Show(root, ""); return; }
		GameObject go = Active(name);
		if (go != null) Show(go, "");
	}

	static void Show(GameObject go, string indent)
	{
		if (!go.activeInHierarchy) return;
		Vector3 p = go.transform.position;
		string line = indent + go.name + string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z);
		TextMesh text = go.GetComponent<TextMesh>();
		GUIText guiText = go.GetComponent<GUIText>();
		Renderer renderer = go.GetComponent<Renderer>();
		Animation animation = go.GetComponent<Animation>();
		if (text != null && text.text.Length > 0) line += " text \"" + text.text + "\"";
		if (guiText != null && guiText.text.Length > 0) line += " text \"" + guiText.text + "\"";
		if (renderer != null && renderer.sharedMaterial != null && renderer.sharedMaterial.mainTexture != null) line += " texture " + renderer.sharedMaterial.mainTexture.name;
		if (animation != null && animation.Playing().Any()) line += " playing " + string.Join(",", animation.Playing());
		Console.WriteLine(line);
		for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, indent + "  ");
	}
}
