// Stand-in for the Unity engine (not Unity's code): objects, components, transforms and the player loop.
// The host advances the loop with Engine.Frame(seconds); Engine.Reset() unloads the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static int frameCount;
		internal static List<Action> nextFrame = new List<Action>();

		/// <summary>Runs one frame of the given seconds, in Unity's order.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			// No upper bound applies to the step: Unity caps deltaTime at Time.maximumDeltaTime, a
			// third of a second by default, while here one long frame passes in full.
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Action> due = new List<Action>(nextFrame);
			nextFrame.Clear();
			foreach (Action a in due) a();
			foreach (MonoBehaviour b in Live()) if (!b.started && b.live) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Live()) if (b.live) b.Call("Update");
			foreach (MonoBehaviour b in Live()) b.StepCoroutines();
			foreach (MonoBehaviour b in Behaviours()) b.StepInvokes();
			DG.Tweening.DOTween.Tick(Time.deltaTime);
			foreach (MonoBehaviour b in Live()) if (b.live) b.Call("LateUpdate");
			GUILayout.texts.Clear();
			// OnGUI runs once per frame here, while Unity calls it several times a frame, once per
			// GUI event, so texts holds exactly one pass.
			foreach (MonoBehaviour b in Live()) if (b.live) b.Call("OnGUI");
		}

		/// <summary>Unloads every object of the scene, as a scene change does, and restarts the clock.</summary>
		public static void Reset()
		{
			foreach (GameObject go in new List<GameObject>(GameObject.all))
				if (go.transform.parent == null) Object.Destroy(go);
			GameObject.all.Clear();
			nextFrame.Clear();
			AndroidJavaObject.pendingPays.Clear();
			DG.Tweening.DOTween.tweens.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
		}

		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all)
				foreach (Component c in go.components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static List<MonoBehaviour> Live() { return Behaviours().FindAll(b => b.live); }
	}

	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		// As in Unity, a component made with new rather than AddComponent has no object and reads as null.
		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed && !(o is Component && ((Component)o).owner == null); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		/// <summary>
		/// Empty here: Unity keeps such an object across scene loads, while Engine.Reset destroys
		/// it with every other root object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			Component c = original as Component;
			GameObject copy = GameObject.Clone(go ?? c.gameObject, null);
			copy.SyncTree();
			if (go != null) return copy as T;
			return copy.components[c.gameObject.components.IndexOf(c)] as T;
		}

		/// <summary>
		/// Destruction is immediate here, with OnDisable and OnDestroy run inside this call,
		/// whereas Unity defers destruction to the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in new List<Transform>(go.transform.children)) Destroy(child.gameObject);
				foreach (Component c in new List<Component>(go.components)) Destroy(c);
				go.transform.SetParentLocal(null);
				GameObject.all.Remove(go);
			}
			MonoBehaviour b = obj as MonoBehaviour;
			if (b != null && !b.destroyed)
			{
				if (b.live) { b.live = false; b.Call("OnDisable"); }
				if (b.awoken) b.Call("OnDestroy");
				b.gameObject.components.Remove(b);
			}
			obj.destroyed = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T) return c as T;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			// Every object gets a RectTransform here, where Unity gives a new GameObject a plain
			// Transform; Clone depends on this cast.
			transform = new RectTransform();
			transform.owner = this;
			all.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			SyncTree();
		}

		internal void SyncTree()
		{
			foreach (Component c in new List<Component>(components))
				if (c is MonoBehaviour) ((MonoBehaviour)c).Sync();
			foreach (Transform child in new List<Transform>(transform.children)) child.gameObject.SyncTree();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			// As Unity's serializer does, public events start out empty rather than null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(Events.UnityEvent) && f.GetValue(c) == null) f.SetValue(c, new Events.UnityEvent());
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour) ((MonoBehaviour)c).Sync();
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components) if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public static GameObject Find(string name)
		{
			// The name is compared whole, whereas Unity reads a name containing '/' as a path
			// through the hierarchy.
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>Calls the method on every script of this object; Unity reports a message that nobody receives.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in new List<Component>(components))
				if (c is MonoBehaviour) received |= ((MonoBehaviour)c).Call(methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.active = source.active;
			Transform t = copy.transform, s = source.transform;
			((RectTransform)t).sizeDelta = ((RectTransform)s).sizeDelta;
			if (parent == null) { t.localPosition = s.position; t.localRotation = s.rotation; }
			else { t.SetParentLocal(parent); t.localPosition = s.localPosition; t.localRotation = s.localRotation; }
			t.localScale = s.localScale;
			foreach (Component c in source.components) copy.components.Add(c.CloneFor(copy));
			foreach (Transform child in s.children) Clone(child.gameObject, t);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

		internal virtual Component CloneFor(GameObject go)
		{
			// A shallow copy: arrays, lists and references into the copied hierarchy stay shared
			// with the source, whereas Unity's Instantiate copies serialized fields and redirects
			// such references to the clones.
			Component c = (Component)MemberwiseClone();
			c.owner = go;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started, live;
		bool _enabled = true;
		List<Coroutine> coroutines = new List<Coroutine>();
		List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public bool enabled { get { return _enabled; } set { _enabled = value; Sync(); } }
		public bool isActiveAndEnabled { get { return _enabled && !destroyed && owner != null && owner.activeInHierarchy; } }

		internal void Sync()
		{
			if (owner == null || destroyed) return;
			if (owner.activeInHierarchy && !awoken) { awoken = true; Call("Awake"); }
			if (!owner.activeInHierarchy) coroutines.Clear();
			if (isActiveAndEnabled == live) return;
			live = !live;
			Call(live ? "OnEnable" : "OnDisable");
		}

		static MethodInfo Find(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == args) { m = mi; break; }
			return methods[key] = m;
		}

		/// <summary>Calls a message method by name, with one argument or none; says whether the script has it.</summary>
		internal bool Call(string name, object arg = null)
		{
			MethodInfo m = Find(GetType(), name, 1) ?? Find(GetType(), name, 0);
			if (m == null) return false;
			try { m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
			return true;
		}

		internal override Component CloneFor(GameObject go)
		{
			MonoBehaviour b = (MonoBehaviour)base.CloneFor(go);
			b.awoken = b.started = b.live = false;
			b.coroutines = new List<Coroutine>();
			b.invokes = new List<KeyValuePair<string, float>>();
			return b;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Find(GetType(), methodName, 0).Invoke(this, null), methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (!owner.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { routine = routine, method = methodName };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		public void StopCoroutine(string methodName) { coroutines.RemoveAll(c => c.method == methodName); }
		public void StopAllCoroutines() { coroutines.Clear(); }

		void Advance(Coroutine c)
		{
			if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
			// Only WaitForSeconds delays resumption here; any other yielded value resumes next
			// frame, whereas Unity waits for a yielded Coroutine or IEnumerator to finish.
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = Engine.frameCount;
			c.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal void StepCoroutines()
		{
			foreach (Coroutine c in new List<Coroutine>(coroutines))
				if (coroutines.Contains(c) && c.frame < Engine.frameCount && Time.time >= c.resumeAt) Advance(c);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
		}

		internal void StepInvokes()
		{
			foreach (KeyValuePair<string, float> i in new List<KeyValuePair<string, float>>(invokes))
				if (Time.time >= i.Value && !destroyed) { invokes.Remove(i); Call(i.Key); }
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal string method;
		internal int frame;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				// Only world position and rotation are restored; localScale is kept, so world
				// scale changes under a scaled parent, unlike Unity, which preserves world scale
				// too.
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
				gameObject.SyncTree();
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (_parent != null) _parent.children.Remove(this);
			_parent = value;
			if (value != null) value.children.Add(this);
		}

		Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition); }
			set
			{
				if (_parent == null) { localPosition = value; return; }
				Vector3 v = Quaternion.Inverse(_parent.rotation) * (value - _parent.position), s = _parent.lossyScale;
				localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}

	public class RectTransform : Transform
	{
		public enum Axis { Horizontal, Vertical }

		public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			Vector2 s = sizeDelta;
			if (axis == Axis.Horizontal) s.x = size; else s.y = size;
			sizeDelta = s;
		}
	}

	public class Collider : Component { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { }
	}
}
