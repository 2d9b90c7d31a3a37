// Stand-in for the Unity engine (UnityEngine): sound, animation, camera, materials, terrain,
// box colliders with raycasts and triggers, IMGUI and UI.Text. No output device: each keeps a
// record the host can read. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class GUISkin : Object { }
	public class Material : Object { public Color color = Color.white; }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public AudioClip clip;
		/// <summary>Every clip started, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		/// <summary>
		/// volumeScale is ignored and nothing is heard; the clip is only recorded. Unity scales the
		/// shot's volume by that value.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
		public void Play() { played.Add(clip); }
	}

	public class Animation : Behaviour
	{
		public string playing;
		public readonly List<string> played = new List<string>();
		/// <summary>
		/// This stub returns true for any name. Unity's Animation.Play returns false when the named
		/// clip cannot be played.
		/// </summary>
		public bool Play(string animation)
		{
			if (playing != animation) played.Add(animation);
			playing = animation;
			return true;
		}
		public void Stop() { playing = null; }
	}

	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class Camera : Behaviour { public float fieldOfView = 60f; }

	public class Renderer : Component { public Material material = new Material(); }

	public class Terrain : Behaviour
	{
		public float heightmapPixelError = 5f;
		public static Terrain activeTerrain { get { return Scene.Live.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Terrain>()).FirstOrDefault(t => t); } }
	}

	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool enabled = true;

		internal bool Live { get { return this && enabled && !gameObject.isPrefab && gameObject.activeInHierarchy; } }
		/// <summary>The colliders that take part in physics this frame.</summary>
		internal static Collider[] AllLive { get { return Scene.Live.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToArray(); } }
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2f;
			Vector3 c = transform.position + Vector3.Scale(center, s);
			min = c - half; max = c + half;
		}
		internal bool Overlaps(Collider other)
		{
			Bounds(out Vector3 a0, out Vector3 a1);
			other.Bounds(out Vector3 b0, out Vector3 b1);
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}

		/// <summary>OnTriggerEnter goes to both objects when two colliders, one a trigger, start to overlap.</summary>
		internal static void CheckTriggers()
		{
			Collider[] all = AllLive;
			var now = new HashSet<(Collider, Collider)>();
			var enters = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (!Scene.overlapping.Contains((a, b))) enters.Add((a, b));
				}
			Scene.overlapping.Clear();
			Scene.overlapping.UnionWith(now);
			foreach (var (a, b) in enters)
			{
				if (a.Live && b.Live) foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) if (m.enabled) Scene.Send(m, "OnTriggerEnter", b);
				if (a.Live && b.Live) foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) if (m.enabled) Scene.Send(m, "OnTriggerEnter", a);
			}
		}
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// The motion is added directly to the position, with no collisions and no CollisionFlags
		/// result. Unity's CharacterController.Move stops at colliders and returns those flags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider on the mask that the ray meets within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (Collider c in Collider.AllLive.Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				c.Bounds(out Vector3 min, out Vector3 max);
				float near = 0f, far = maxDistance;
				if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far) || !Slab(origin.y, d.y, min.y, max.y, ref near, ref far) || !Slab(origin.z, d.z, min.z, max.z, ref near, ref far)) continue;
				if (near < best) { best = near; hitInfo = new RaycastHit { distance = near, collider = c }; }
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
			near = Math.Max(near, t1); far = Math.Min(far, t2);
			return near <= far;
		}
	}

	/// <summary>Immediate-mode GUI: labels and button captions are kept for the host, a button is true when the frame's click falls inside it.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;
		public static Color color = Color.white;
		internal static readonly List<string> labels = new List<string>();
		internal static Vector2? click;
		internal static readonly Stack<Vector2> areas = new Stack<Vector2>();

		internal static void BeginFrame() { matrix = Matrix4x4.identity; skin = null; color = Color.white; areas.Clear(); }
		internal static Vector2 Offset { get { return areas.Count == 0 ? new Vector2(0, 0) : areas.Peek(); } }

		public static void Label(Rect position, string text) { labels.Add(text); }
		/// <summary>
		/// Empty body: nothing is drawn or recorded, unlike Unity, which draws the texture.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
		public static bool Button(Rect position, string text)
		{
			if (!string.IsNullOrEmpty(text)) labels.Add(text);
			if (click == null) return false;
			Vector2 o = Offset;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x + o.x, position.y + o.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(position.x + o.x + position.width, position.y + o.y + position.height, 0));
			Vector2 p = click.Value;
			return p.x >= Math.Min(a.x, b.x) && p.x < Math.Max(a.x, b.x) && p.y >= Math.Min(a.y, b.y) && p.y < Math.Max(a.y, b.y);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
			Vector2 o = GUI.Offset;
			GUI.areas.Push(new Vector2(o.x + screenRect.x, o.y + screenRect.y));
		}
		public static void EndArea() { if (GUI.areas.Count > 0) GUI.areas.Pop(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
}
