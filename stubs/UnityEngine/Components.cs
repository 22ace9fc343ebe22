// Stand-in for the game engine (UnityEngine): the built-in components. They hold the state the
// scripts set (texts, textures, volumes, animation states) so the host can print it; nothing is
// drawn or played, and only a clip that the host gives a local position moves its object.
// Raycasts hit box colliders, axis-aligned.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>An orthographic camera looking along +z; the screen maps linearly onto its view.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 10;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy) return c;
				}
				return null;
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * HalfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / HalfWidth + 1) / 2 * Screen.width, ((w.y - c.y) / orthographicSize + 1) / 2 * Screen.height, w.z - c.z);
		}

		/// <summary>Starts at the camera's plane; the depth of the screen point is not used.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 w = ScreenToWorldPoint(new Vector3(p.x, p.y, 0));
			return new Ray(w, Vector3.forward);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>The nearest active box collider that the ray enters within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (GameObject go in Engine.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !go.activeInHierarchy) continue;
				Vector3 scale = go.transform.lossyScale;
				Vector3 center = go.transform.position + Vector3.Scale(scale, box.center);
				Vector3 size = Vector3.Scale(scale, box.size);
				float near = 0, far = float.PositiveInfinity;
				if (!Slab(ray.origin.x, ray.direction.x, center.x, Math.Abs(size.x) / 2, ref near, ref far)) continue;
				if (!Slab(ray.origin.y, ray.direction.y, center.y, Math.Abs(size.y) / 2, ref near, ref far)) continue;
				if (!Slab(ray.origin.z, ray.direction.z, center.z, Math.Abs(size.z) / 2, ref near, ref far)) continue;
				if (near <= maxDistance && near < best)
				{
					best = near;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static bool Slab(float origin, float direction, float center, float half, ref float near, ref float far)
		{
			if (direction == 0) return Math.Abs(origin - center) <= half;
			float a = (center - half - origin) / direction, b = (center + half - origin) / direction;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } }
		public Material sharedMaterial { get { return shared; } set { shared = value; } }
	}

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get { return m ?? (m = new Mesh()); } }
	}

	public class Font : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public int particleCount { get; private set; }
		public void Emit(int count) { particleCount += count; }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public int layer;
		public float time;
		public float length = 1;
		internal bool playing;
		/// <summary>For the host: where set, the clip moves its object's local position from the first to the second over its length.</summary>
		public Vector3[] localPosition;
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	/// <summary>Named states, made on first use, that play once at their speed and stop at either end.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		/// <summary>Stops the others in the same layer; a playing state goes on from where it is.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			foreach (AnimationState o in states.Values)
				if (o != s && o.layer == s.layer) { o.playing = false; o.time = 0; }
			s.playing = true;
			return true;
		}

		public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; } }

		public void Stop(string name)
		{
			AnimationState s = this[name];
			s.playing = false;
			s.time = 0;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return states.TryGetValue(name, out s) && s.playing;
		}

		/// <summary>Names of the playing states, for the host.</summary>
		public IEnumerable<string> Playing() { return states.Values.Where(s => s.playing).Select(s => s.name).ToList(); }

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values.Where(s => s.playing).ToList())
			{
				s.time += deltaTime * s.speed;
				if (s.localPosition != null) transform.localPosition = Vector3.Lerp(s.localPosition[0], s.localPosition[1], s.time / s.length);
				if (s.time > s.length || s.time < 0) { s.playing = false; s.time = 0; }
			}
		}

		internal override Component CopyFor(GameObject owner)
		{
			Animation a = (Animation)base.CopyFor(owner);
			a.states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, speed = p.Value.speed, layer = p.Value.layer, length = p.Value.length, localPosition = p.Value.localPosition });
			return a;
		}
	}
}
