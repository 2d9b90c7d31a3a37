// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and the scene they
// live in, as plain C#. Not Unity's code; only what the game's scripts and the host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Scene.Copy(source);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Scene.Awaken(copy);
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		/// <summary>Destroyed at the end of the frame in which t game seconds have passed.</summary>
		public static void Destroy(Object obj, float t = 0f) { Scene.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			// The root is marked even when a child is passed. Unity warns and keeps nothing unless
			// the object is a root.
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true, isPrefab, keepOnLoad;
		public bool activeSelf { get { return selfActive; } }
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			transform = new Transform();
			Attach(transform);
			Scene.objects.Add(this);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }

		public bool activeInHierarchy
		{
			get { return !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only Awake is ever sent. Unity also sends OnEnable and OnDisable when activation
			// changes.
			selfActive = value;
			if (value) Scene.Awaken(this);
		}
		public void SetActiveRecursively(bool state)
		{
			selfActive = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
			if (state) Scene.Awaken(this);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (activeInHierarchy && !isPrefab) Scene.Awaken(this);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

		/// <summary>An active scene object with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			// The whole name is compared. Unity reads a name holding '/' as a path through the
			// hierarchy.
			return Scene.objects.FirstOrDefault(g => !g.isPrefab && g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Scene.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Local values are kept, so the world position moves. Unity's parent setter keeps
				// the world position, rotation and scale.
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 d = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Translate(float x, float y, float z) { position = position + TransformDirection(new Vector3(x, y, z)); }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double until;
		internal long resumedFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The loaded scene and the engine's frame loop.</summary>
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
		internal static string levelToLoad;
		internal static long frame;
		internal static readonly List<string> errors = new List<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static IEnumerable<GameObject> Live { get { return objects.Where(g => !g.destroyed && !g.isPrefab).ToArray(); } }

		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().ToArray();
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[(type, name)] = m;
			}
			return m;
		}

		/// <summary>Calls a message the way the engine does: by name, private too; an exception is logged and the frame goes on.</summary>
		internal static void Send(Component c, string name, object arg = null)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return;
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException ex) { LogError(c.GetType().Name + "." + name + ": " + ex.InnerException); }
		}

		static void LogError(string text)
		{
			errors.Add(text);
			Console.Error.WriteLine("Exception in " + text);
		}

		internal static void Awaken(GameObject go)
		{
			if (go.isPrefab || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
			foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		/// <summary>Runs to the next yield: null waits a frame, WaitForSeconds waits scaled time.</summary>
		static void Step(Coroutine co)
		{
			co.resumedFrame = frame;
			co.until = 0;
			try { co.done = !co.routine.MoveNext(); }
			catch (Exception ex) { LogError(co.owner.GetType().Name + " coroutine: " + ex); co.done = true; }
			// Any other yielded value, a Coroutine included, waits one frame. Unity waits for a
			// yielded coroutine to finish.
			if (!co.done && co.routine.Current is WaitForSeconds w) co.until = Time.exactTime + w.seconds;
		}

		internal static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.resumedFrame == frame) continue;
				if (Time.exactTime < co.until - 1e-9) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj) destroys.Add(new KeyValuePair<Object, double>(obj, Time.exactTime + t));
		}

		internal static void RunDestroys()
		{
			foreach (var d in destroys.ToArray())
				if (Time.exactTime >= d.Value - 1e-9) { DestroyNow(d.Key); destroys.Remove(d); }
			destroys.RemoveAll(d => !d.Key);
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent, unlike Unity.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				go.transform.parent = null;
				objects.Remove(go);
			}
			else { obj.destroyed = true; ((Component)obj).gameObject.components.Remove((Component)obj); }
		}

		internal static void LoadRequestedLevel()
		{
			if (levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject g in Live.Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray()) DestroyNow(g);
			Application.loadedLevelName = level;
			Application.loadedLevels.Add(level);
			Console.WriteLine("[level] " + level);
		}

		/// <summary>Copies an object, its children and the serialized fields of its components; references inside the copied tree point at the copies.</summary>
		internal static GameObject Copy(GameObject source)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map, source.name + "(Clone)");
			foreach (var pair in map)
				if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, string name)
		{
			GameObject copy = new GameObject(name, false) { tag = source.tag, layer = source.layer, selfActive = source.selfActive };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			foreach (Component c in source.components)
				if (!(c is Transform)) { Component nc = (Component)Activator.CreateInstance(c.GetType()); copy.Attach(nc); map[c] = nc; }
			foreach (Transform child in source.transform.children.ToArray()) CopyTree(child.gameObject, copy.transform, map, child.gameObject.name);
			return copy;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly)
						yield return f;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				// Lists, arrays and serializable class instances stay shared with the original.
				// Unity gives the copy its own.
				object v = f.GetValue(from);
				if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
				f.SetValue(to, v);
			}
		}
	}
}
