// Stand-in for the Unity engine's scene and player loop (namespace UnityEngine), not Unity itself:
// objects, components, messages and coroutines, and the frames that a host (a test, the example)
// steps with Player.Step. No rendering, no assets, no physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		static bool Gone(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Only a GameObject can be cloned here, and a component throws InvalidCastException.
		/// Unity's Instantiate also accepts a component, copies its GameObject and returns the
		/// copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return Player.Clone((GameObject)original); }

		/// <summary>Destroys a component, or an object with its children, at once.</summary>
		public static void Destroy(Object obj)
		{
			// Unity defers destruction until after the current frame's update loop; this stub
			// removes the object and makes it equal null at once.
			var component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
				return;
			}
			var go = (GameObject)obj;
			foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
			go.transform.parent = null;
			Player.objects.Remove(go);
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
		}

		/// <summary>
		/// Unity also accepts a component here and keeps its GameObject; this stub casts, so
		/// anything but a GameObject throws.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool keep;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>A new object stands in the scene; Player.Prefab takes it out.</summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			// Unity also reads a name containing "/" as a path down the hierarchy; here only an
			// exact whole-name match is found.
			return Player.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			// Unity runs Awake at once when a never-active object is first activated; here Awake
			// waits for the next Player.Step.
			var tree = Tree().ToList();
			var was = tree.Where(g => g.activeInHierarchy).ToList();
			activeSelf = value;
			foreach (var g in tree)
				if (g.activeInHierarchy != was.Contains(g))
					foreach (var c in g.components.ToArray())
						if (c.awoken && Player.Enabled(c)) Player.Call(c, value ? "OnEnable" : "OnDisable");
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToArray().SelectMany(t => t.gameObject.Tree()));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake and OnEnable inside AddComponent for an active object; this stub
			// leaves both to the next Player.Step.
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Calls the method on every component that has it, public or not.</summary>
		public void SendMessage(string methodName) { Send(methodName); }
		public void SendMessage(string methodName, object value) { Send(methodName, value); }
		void Send(string methodName, params object[] args)
		{
			// Unity's SendMessage logs an error by default when no component has the method; this
			// stub returns quietly.
			if (!activeInHierarchy) return;
			foreach (var c in components.ToArray()) Player.Call(c, methodName, args);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		internal bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy) Player.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Player.Run(this, routine); }
		public void StartCoroutine(string methodName) { Player.Run(this, (IEnumerator)Player.Call(this, methodName)); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Keeps the local values (Unity keeps the world ones; the scripts set the local ones next).</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.ToWorld(localPosition); }
			set { localPosition = parent == null ? value : parent.ToLocal(value); }
		}

		Vector3 ToWorld(Vector3 p)
		{
			p = Turn(Vector3.Scale(p, localScale), localEulerAngles, false) + localPosition;
			return parent == null ? p : parent.ToWorld(p);
		}

		Vector3 ToLocal(Vector3 p)
		{
			if (parent != null) p = parent.ToLocal(p);
			p = Turn(p - localPosition, localEulerAngles, true);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		/// <summary>Angles add up along the parents: exact while the turns share one axis.</summary>
		public Vector3 eulerAngles
		{
			get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
		public Quaternion localRotation { get { return Quaternion.Euler(localEulerAngles); } set { localEulerAngles = value.eulerAngles; } }

		public void Rotate(Vector3 eulers) { localEulerAngles += eulers; }

		/// <summary>Unity's order: about z, then x, then y; back undoes it.</summary>
		internal static Vector3 Turn(Vector3 v, Vector3 e, bool back)
		{
			if (back) return Axis(Axis(Axis(v, -e.y, 1), -e.x, 0), -e.z, 2);
			return Axis(Axis(Axis(v, e.z, 2), e.x, 0), e.y, 1);
		}

		static Vector3 Axis(Vector3 v, float degrees, int axis)
		{
			double r = degrees * Math.PI / 180;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			if (axis == 0) return new Vector3(v.x, c * v.y - s * v.z, s * v.y + c * v.z);
			if (axis == 1) return new Vector3(c * v.x + s * v.z, v.y, c * v.z - s * v.x);
			return new Vector3(c * v.x - s * v.y, s * v.x + c * v.y, v.z);
		}
	}

	/// <summary>
	/// The player loop, which the host drives: Unity's part of sending the scripts their messages.
	/// </summary>
	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static double now;
		static int frame;

		class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double wakeAt;
			internal int frame;
		}

		/// <summary>An empty scene at time 0, with no saved values, input or log.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			GoKitTweenExtensions.tweens.Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Debug.log.Clear();
			Application.loadedLevelName = "";
			now = 0;
			Time.realtimeSinceStartup = 0;
		}

		/// <summary>Takes a host-made object out of the scene, to be instantiated.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (var g in go.Tree()) objects.Remove(g);
			return go;
		}

		/// <summary>Steps the given number of frames, each of the given length in seconds.</summary>
		public static void Step(float seconds, int frames = 1)
		{
			for (int f = 0; f < frames; f++)
			{
				frame++;
				now += seconds;
				Time.deltaTime = seconds;
				Time.realtimeSinceStartup = (float)now;
				foreach (var c in Live().Where(c => !c.awoken))
				{
					c.awoken = true;
					Call(c, "Awake");
					if (Enabled(c)) Call(c, "OnEnable");
				}
				foreach (var c in Live().Where(c => Enabled(c) && c.awoken && !c.started))
				{
					c.started = true;
					Call(c, "Start");
				}
				// Unlike Unity, this loop never calls LateUpdate or FixedUpdate.
				foreach (var c in Live().Where(c => Enabled(c) && c.started)) Call(c, "Update");
				foreach (var r in routines.ToArray())
					if (r.frame < frame && r.wakeAt <= now + 1e-5) Resume(r);
				GoKitTweenExtensions.Step(seconds);
				foreach (var c in Live().Where(c => Enabled(c) && c.started)) Call(c, "OnGUI");
				Input.Clear();
			}
		}

		internal static IEnumerable<Component> Live()
		{
			return objects.ToArray().SelectMany(g => g.components.ToArray()).Where(c => !c.destroyed && c.gameObject.activeInHierarchy);
		}

		internal static bool Enabled(Component c)
		{
			var b = c as Behaviour;
			return b == null || b.enabled;
		}

		internal static object Call(Component c, string method, params object[] args)
		{
			for (var t = c.GetType(); t != null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == args.Length)
						return m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			return null;
		}

		/// <summary>Runs the routine to its first yield at once, as Unity does.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Resume(new Routine { owner = owner, body = body });
		}

		static void Resume(Routine r)
		{
			routines.Remove(r);
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext()) return;
			var wait = r.body.Current as WaitForSeconds;
			r.wakeAt = now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		/// <summary>Clones the hierarchy; fields that referred into it refer into the clone.</summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			go.activeSelf = original.activeSelf;
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localEulerAngles = original.transform.localEulerAngles;
			go.transform.localScale = original.transform.localScale;
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (var c in original.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)Activator.CreateInstance(c.GetType());
				clone.gameObject = go;
				go.components.Add(clone);
				map[c] = clone;
			}
			foreach (var child in original.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>A script's public fields, as Unity serializes them; an engine part's all.</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(from);
					if (f.IsInitOnly || !(f.IsPublic || t.Assembly == typeof(Object).Assembly)) continue;
					// Unity also copies private fields marked SerializeField and fields of type
					// List<T>; this stub leaves both at the clone's own initial values.
					if (v == null || v is string || v is Object || v is Array || f.FieldType.IsValueType) f.SetValue(to, Map(v, map));
				}
		}

		static object Map(object v, Dictionary<Object, Object> map)
		{
			var o = v as Object;
			Object found;
			if (o is not null) return map.TryGetValue(o, out found) ? found : o;
			var a = v as Array;
			if (a == null) return v;
			var b = (Array)a.Clone();
			for (int i = 0; i < b.Length; i++) b.SetValue(Map(b.GetValue(i), map), i);
			return b;
		}
	}
}
