// Stand-in for the game engine (UnityEngine), the part the host drives: it registers scenes,
// loads them, runs frames (Start, Update, coroutines, Invoke, animations, LateUpdate, end of
// frame) and prints every log line. Nothing is drawn or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
		static readonly List<Object> toDestroy = new List<Object>();
		internal static bool building;
		internal static int frame;
		static string pendingScene;

		/// <summary>Every line printed since the last Reset, in order.</summary>
		public static readonly List<string> Lines = new List<string>();

		public static void RegisterScene(int index, string name, Action build)
		{
			sceneNames[index] = name;
			builders[name] = build;
		}

		/// <summary>Loads a registered scene at once, as the player does at launch.</summary>
		public static void Start(int index)
		{
			RequestLoad(index);
			LoadPending();
		}

		/// <summary>Clears every object, timer, input state and printed line, and rereads PlayerPrefs.</summary>
		public static void Reset()
		{
			objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); Lines.Clear();
			frame = 0; pendingScene = null; building = false;
			Time.Reset(); Input.Reset(); PlayerPrefs.Reload();
			Application.loadedLevelName = "";
		}

		public static IEnumerable<GameObject> Roots()
		{
			return objects.Where(o => o.transform.parent == null).ToList();
		}

		/// <summary>Marks an object built by the host as a prefab: it leaves the scene and is only copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			Remove(go, false);
			return go;
		}

		internal static void Print(string line)
		{
			Lines.Add(line);
			Console.WriteLine(line);
		}

		internal static void RequestLoad(int index)
		{
			string name;
			if (sceneNames.TryGetValue(index, out name)) RequestLoad(name);
			else Debug.LogError("Scene " + index + " is not registered");
		}

		internal static void RequestLoad(string name)
		{
			if (builders.ContainsKey(name)) pendingScene = name;
			else Debug.LogError("Scene '" + name + "' is not registered");
		}

		static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			Print("Loading scene " + name);
			foreach (GameObject go in objects.ToArray())
				if (!Root(go).keep) Remove(go, true);
			Application.loadedLevelName = name;
			int first = objects.Count;
			building = true;
			try { builders[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(first).ToArray())
				if (go.transform.parent == null) Enliven(go);
		}

		static GameObject Root(GameObject go)
		{
			Transform t = go.transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}

		static void Remove(GameObject go, bool destroyed)
		{
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject, destroyed);
			objects.Remove(go);
			go.inScene = false;
			foreach (Component c in go.components) if (c is MonoBehaviour) StopAll((MonoBehaviour)c, destroyed);
		}

		internal static void StopAll(MonoBehaviour b, bool invokesToo)
		{
			foreach (Coroutine c in coroutines) if (c.owner == b) c.done = true;
			coroutines.RemoveAll(c => c.owner == b);
			if (invokesToo) invokes.RemoveAll(i => i.owner == b);
		}

		/// <summary>Awake and OnEnable for every behaviour that has just become active in the hierarchy.</summary>
		internal static void Enliven(GameObject go)
		{
			if (!go.activeInHierarchy || !go.inScene) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
				if (b.enabled && !b.onEnabled && go.activeInHierarchy) { b.onEnabled = true; b.Call("OnEnable"); }
			}
			foreach (Transform child in go.transform.children.ToArray()) Enliven(child.gameObject);
		}

		/// <summary>An object left the hierarchy: its behaviours count as disabled and their coroutines stop.</summary>
		internal static void Disable(GameObject go)
		{
			foreach (Component c in go.components)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.onEnabled) { b.onEnabled = false; StopAll(b, false); }
			}
			foreach (Transform child in go.transform.children) Disable(child.gameObject);
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).Live) list.Add((MonoBehaviour)c);
			return list;
		}

		public static void Frame()
		{
			frame++;
			Time.Advance();
			bool started = true;
			while (started)
			{
				started = false;
				foreach (MonoBehaviour b in Live())
					if (!b.started && b.Live) { b.started = true; started = true; b.Call("Start"); }
			}
			foreach (MonoBehaviour b in Live()) if (b.started && b.Live) b.Call("Update");
			foreach (Coroutine c in coroutines.ToArray()) if (!c.done && c.Ready) c.Step();
			foreach (InvokeCall i in invokes.ToArray())
			{
				if (i.at > Time.exact || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				i.owner.Call(i.method);
			}
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is Animation) ((Animation)c).Advance(Time.deltaTime);
			foreach (MonoBehaviour b in Live()) if (b.started && b.Live) b.Call("LateUpdate");
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			if (pendingScene != null) LoadPending();
			Input.EndFrame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		/// <summary>The platform tells the game it was paused or resumed.</summary>
		public static void ApplicationPause(bool pause)
		{
			foreach (MonoBehaviour b in Live()) b.Call("OnApplicationPause", pause);
		}

		internal static void Destroy(Object o)
		{
			toDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				Remove(go, true);
				go.transform.parent = null;
				return;
			}
			Component c = o as Component;
			if (c == null || c.gameObject == null) return;
			c.gameObject.components.Remove(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null) { b.destroyed = true; StopAll(b, true); }
		}

		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

		internal static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (methods.TryGetValue(key, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
			return methods[key] = list.ToArray();
		}

		/// <summary>Calls a script's method by name, as the engine and SendMessage do: the argument is
		/// passed where the method takes one, converted to its type, and an exception is printed.</summary>
		internal static object Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			try
			{
				object[] args = null;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1)
				{
					Type type = ps[0].ParameterType;
					if (value != null && !type.IsInstanceOfType(value)) value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
					args = new object[] { value };
				}
				object result = m.Invoke(b, args);
				if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
				return null;
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message);
				return null;
			}
		}
	}

	internal sealed class InvokeCall
	{
		internal MonoBehaviour owner;
		internal string method;
		internal double at;
		internal float rate;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine: it resumes the next frame after yield return null, once the
	/// scaled time has passed after WaitForSeconds, or when the coroutine it waits for ends.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		object waitFor;
		int frame;
		double until;

		internal bool Ready
		{
			get
			{
				if (waitFor is Coroutine) return ((Coroutine)waitFor).done;
				if (waitFor is WaitForSeconds) return Time.exact >= until;
				return Engine.frame > frame;
			}
		}

		internal void Step()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
				more = false;
			}
			if (!more)
			{
				done = true;
				Engine.coroutines.Remove(this);
				return;
			}
			waitFor = routine.Current;
			frame = Engine.frame;
			if (waitFor is WaitForSeconds) until = Time.exact + ((WaitForSeconds)waitFor).seconds;
		}
	}
}
