// Stand-in for the Unity engine: the host's side, shared by the example and the tests. It runs
// frames, presses keys, clicks points, builds objects as a scene or a prefab would, and reads the
// records back. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>One frame: Start, Update, trigger enters, coroutines, OnGUI, destroys, a requested level load.</summary>
		public static void RunFrame(float step = 1f / 60f)
		{
			Scene.frame++;
			Time.step = step;
			Time.exactTime += Time.deltaTime;
			Input.down.Clear();
			Input.down.UnionWith(Input.pressed);
			Input.pressed.Clear();
			GUI.click = pendingClick;
			pendingClick = null;
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b && b.enabled && !b.started && b.gameObject.activeInHierarchy) { b.started = true; Scene.Send(b, "Start"); }
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b && b.started && b.enabled && b.gameObject.activeInHierarchy) Scene.Send(b, "Update");
			Collider.CheckTriggers();
			Scene.RunCoroutines();
			GUI.labels.Clear();
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b && b.started && b.enabled && b.gameObject.activeInHierarchy) { GUI.BeginFrame(); Scene.Send(b, "OnGUI"); }
			GUI.click = null;
			Scene.RunDestroys();
			Scene.LoadRequestedLevel();
		}

		public static void RunFrames(int count, float step = 1f / 60f) { for (int i = 0; i < count; i++) RunFrame(step); }
		public static void RunSeconds(float seconds, float step = 1f / 60f) { RunFrames((int)Math.Ceiling(seconds / step - 1e-6), step); }

		static Vector2? pendingClick;
		public static void PressKey(KeyCode key) { Input.pressed.Add(Input.Name(key)); }
		public static void PressKey(string name) { Input.pressed.Add(name.ToLowerInvariant()); }
		/// <summary>A click at a screen point (GUI coordinates, y down), seen by the next frame's buttons.</summary>
		public static void Click(float x, float y) { pendingClick = new Vector2(x, y); }

		/// <summary>Sends OnApplicationPause to every active script.</summary>
		public static void Pause(bool paused) { foreach (MonoBehaviour b in Scene.Behaviours()) Scene.Send(b, "OnApplicationPause", paused); }

		public static GameObject NewObject(string name, GameObject parent = null)
		{
			GameObject go = new GameObject(name, parent != null && parent.isPrefab);
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}
		/// <summary>An asset outside the scene: never updated, found or collided; Instantiate copies it in.</summary>
		public static GameObject NewPrefab(string name) { return new GameObject(name, true); }

		/// <summary>
		/// Adds a component as a scene would: each empty reference field of a game class gets a new
		/// object named after the field, holding the component the field's type needs (an asset for
		/// clips, textures, skins, materials); its strings start empty, never null.
		/// </summary>
		public static Component Add(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			go.Attach(c);
			if (type.Assembly != typeof(Host).Assembly) Fill(c, go.isPrefab);
			Scene.Awaken(go);
			return c;
		}

		static void Fill(Component c, bool prefab)
		{
			foreach (FieldInfo f in Scene.SerializedFields(c.GetType()))
			{
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, ""); // the serializer never leaves a string null
				if (f.GetValue(c) != null || !typeof(Object).IsAssignableFrom(f.FieldType)) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name, prefab));
				else if (typeof(Component).IsAssignableFrom(f.FieldType))
				{
					GameObject holder = new GameObject(f.Name, prefab);
					f.SetValue(c, f.FieldType == typeof(Transform) ? holder.transform : holder.AddComponent(f.FieldType));
				}
				else { Object asset = (Object)Activator.CreateInstance(f.FieldType); asset.name = f.Name; f.SetValue(c, asset); }
			}
		}
		public static T Add<T>(GameObject go) where T : Component { return (T)Add(go, typeof(T)); }

		/// <summary>Any object by name, prefabs and inactive ones too (the newest first).</summary>
		public static GameObject Get(string name) { return Scene.objects.LastOrDefault(g => g.name == name && !g.destroyed); }
		public static IEnumerable<GameObject> Objects { get { return Scene.objects.Where(g => !g.destroyed).ToArray(); } }

		public static IReadOnlyList<string> Labels { get { return GUI.labels; } }
		public static IReadOnlyList<string> LoadedLevels { get { return Application.loadedLevels; } }
		public static IReadOnlyList<string> OpenedUrls { get { return Application.openedUrls; } }
		public static IReadOnlyList<string> Log { get { return Debug.lines; } }
		/// <summary>Exceptions thrown by the scripts' messages and coroutines, as the engine would log them.</summary>
		public static IReadOnlyList<string> Errors { get { return Scene.errors; } }
		public static bool QuitRequested { get { return Application.quit; } }
		public static float GameTime { get { return Time.time; } }

		/// <summary>An empty scene and engine state (the saved preferences stay).</summary>
		public static void Reset()
		{
			foreach (GameObject g in Scene.objects.ToArray()) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			Scene.objects.Clear(); Scene.coroutines.Clear(); Scene.destroys.Clear(); Scene.overlapping.Clear(); Scene.errors.Clear();
			Scene.levelToLoad = null;
			Time.exactTime = 0; Time.timeScale = 1f;
			Input.pressed.Clear(); Input.down.Clear(); pendingClick = null;
			GUI.labels.Clear();
			Application.loadedLevels.Clear(); Application.openedUrls.Clear(); Application.quit = false; Application.loadedLevelName = "";
			Application.systemLanguage = SystemLanguage.English;
			Screen.width = 1279; Screen.height = 800;
			Debug.lines.Clear();
		}
	}
}
