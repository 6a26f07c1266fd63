// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform, behaviours).
// The loaded scene is a list of objects; only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every created GameObject in the engine's object list and calls the scripts' message
	/// methods on them by name. Instantiate clones a whole hierarchy field by field and points
	/// references inside it at the copy's own objects.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int nextId;
		public virtual string name { get; set; } = "";
		internal bool destroyed;
		int id = ++nextId;

		public int GetInstanceID() { return id; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Instantiate(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, (Vector3?)position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

		static Object Instantiate(Object original, Vector3? position, Quaternion rotation = default)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component c ? c.gameObject : original as GameObject;
			// An object that is neither a GameObject nor a component, such as a Material, comes
			// back as the same object, unlike Unity, which returns a copy.
			if (source == null) return original;
			GameObject copy = source.Clone(null);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation; }
			copy.Activate();
			if (original is Component comp) return copy.components[source.components.IndexOf(comp)];
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj) Engine.destroyQueue.Add((obj, Time.time + t));
		}
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			// Any object given marks its root to be kept, while Unity applies this only to root
			// objects and only warns for a child.
			if (go) go.transform.root.gameObject.keep = true;
		}
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var list = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, keep;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (register) Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy { get { return activeSelf_ && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			// Deactivating calls no OnDisable, and reactivating calls OnEnable only on behaviours
			// not yet woken, unlike Unity, which sends OnDisable and OnEnable on every change.
			if (activeSelf_ == value) return;
			activeSelf_ = value;
			if (value) Activate();
		}
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}
		public bool CompareTag(string t) { return tag == t; }

		internal void Activate()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour mb) mb.Wake();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Activate();
		}

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(name, true) { tag = tag, layer = layer, activeSelf_ = activeSelf_ };
			Transform t = transform, ct = copy.transform;
			if (parent != null) ct.SetParent(parent);
			ct.localPosition = t.localPosition; ct.localRotation = t.localRotation; ct.localScale = t.localScale;
			for (int i = 1; i < components.Count; i++)
			{
				Component src = components[i];
				var c = (Component)Activator.CreateInstance(src.GetType(), true);
				c.gameObject = copy;
				copy.components.Add(c);
				// Lists and other class fields that are not Unity objects stay shared between
				// original and copy, and only arrays are copied, while Unity's Instantiate gives
				// the copy its own lists and serialized classes.
				foreach (FieldInfo f in Engine.Fields(src.GetType())) { object v = f.GetValue(src); f.SetValue(c, v is Array a ? a.Clone() : v); }
				if (src is Behaviour b) ((Behaviour)c).enabled_ = b.enabled_;
			}
			foreach (Transform child in t.children.ToArray()) child.gameObject.Clone(ct);
			// references to the original's own objects point at the copy's, as in Unity
			var map = new Dictionary<Object, Object>();
			MapTree(this, copy, map);
			foreach (Component c in copy.GetComponentsInChildren<Component>(true))
				foreach (FieldInfo f in Engine.Fields(c.GetType()))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
			return copy;
		}
		static void MapTree(GameObject a, GameObject b, Dictionary<Object, Object> map)
		{
			map[a] = b;
			for (int i = 0; i < a.components.Count; i++) map[a.components[i]] = b.components[i];
			for (int i = 0; i < a.transform.childCount; i++) MapTree(a.transform.GetChild(i).gameObject, b.transform.GetChild(i).gameObject, map);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Engine.Building) mb.Wake();
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
		public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
		public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			if (includeInactive || activeInHierarchy) list.AddRange(GetComponents<T>());
			foreach (Transform child in transform.children) list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			return list.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) received |= Engine.Call(mb, methodName, value, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		/// <summary>
		/// Each object gets the message without requiring a receiver, so the options are ignored
		/// and nothing is logged when none answers, unlike Unity with RequireReceiver.
		/// </summary>
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}
		/// <summary>
		/// As with SendMessageUpwards, each object gets the message without requiring a receiver,
		/// so a missing receiver is never logged.
		/// </summary>
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// inactive objects get no message, as in Unity
			if (!activeInHierarchy) return;
			SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.BroadcastMessage(methodName, value, options);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split('/');
				GameObject top = Find(parts[0]);
				Transform t = top ? top.transform.Find(string.Join("/", parts.Skip(1))) : null;
				return t != null ? t.gameObject : null;
			}
			return Engine.objects.FirstOrDefault(g => g && g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g && g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		GameObject gameObject_;
		public GameObject gameObject { get { return gameObject_; } internal set { gameObject_ = value; } }
		public Transform transform { get { return gameObject_.transform; } }
		public override string name { get { return gameObject_.name; } set { gameObject_.name = value; } }
		public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }
		public bool active { get { return gameObject_.active; } set { gameObject_.active = value; } }
		public bool CompareTag(string t) { return gameObject_.tag == t; }

		public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
		public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject_.GetComponent(type); }
		public Component[] GetComponents(Type type) { return gameObject_.GetComponents(type); }
		public T[] GetComponents<T>() { return gameObject_.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject_.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject_.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { gameObject_.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject_.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject_.SendMessage(methodName, value, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject_.SendMessage(methodName, options); }
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject_.SendMessageUpwards(methodName, value, options); }
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject_.BroadcastMessage(methodName, value, options); }

		public Animation animation { get { return gameObject_.animation; } }
		public AudioSource audio { get { return gameObject_.audio; } }
		public Rigidbody rigidbody { get { return gameObject_.rigidbody; } }
		public Collider collider { get { return gameObject_.collider; } }
		public Camera camera { get { return gameObject_.camera; } }
		public Light light { get { return gameObject_.light; } }
		public Renderer renderer { get { return gameObject_.renderer; } }
		public ParticleEmitter particleEmitter { get { return gameObject_.particleEmitter; } }
		public GUIText guiText { get { return gameObject_.guiText; } }
		public GUITexture guiTexture { get { return gameObject_.guiTexture; } }
	}

	public class Behaviour : Component
	{
		internal bool enabled_ = true;
		public bool enabled
		{
			get { return enabled_; }
			set
			{
				if (enabled_ == value) return;
				enabled_ = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) Engine.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<(string method, float time, float repeat)> invokes = new List<(string, float, float)>();
		public bool useGUILayout = true;

		internal void Wake()
		{
			if (awoken) return;
			awoken = true;
			Engine.Call(this, "Awake", null, false);
			if (enabled) Engine.Call(this, "OnEnable", null, false);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(routine, this);
			coroutines.Add(co);
			co.Step();
			return co;
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.Method(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object r = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			return r is IEnumerator e ? StartCoroutine(e) : null;
		}
		/// <summary>
		/// Stops any coroutine whose routine has this name, while Unity stops only those started by
		/// that method name as a string.
		/// </summary>
		public void StopCoroutine(string methodName) { coroutines.RemoveAll(c => c.name == methodName); }
		public void StopCoroutine(IEnumerator routine) { coroutines.RemoveAll(c => c.routine == routine); }
		public void StopCoroutine(Coroutine routine) { coroutines.Remove(routine); }
		public void StopAllCoroutines() { coroutines.Clear(); }

		public void Invoke(string methodName, float time) { invokes.Add((methodName, Time.time + time, -1f)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add((methodName, Time.time + time, repeatRate)); }
		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime : YieldInstruction
	{
		internal float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly IEnumerator routine;
		internal readonly string name;
		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		float waitUntil, waitUntilRealtime;
		object waitFor;
		internal bool done;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
			string n = routine.GetType().Name;
			name = n.StartsWith("<") ? n.Substring(1, n.IndexOf('>') - 1) : n;
			if (name.StartsWith("$")) name = name.Substring(1);
			stack.Push(routine);
		}

		internal bool Ready()
		{
			if (Time.time < waitUntil || Time.realtimeSinceStartup < waitUntilRealtime) return false;
			if (waitFor is WWW w) w.Wait();
			if (waitFor is Coroutine c && !c.done) return false;
			if (waitFor is AsyncOperation a && !a.isDone) return false;
			return true;
		}

		internal void Step()
		{
			waitFor = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.Report(e, owner); more = false; stack.Clear(); }
				if (!more) { if (stack.Count > 0) stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				if (y is WaitForSeconds ws) waitUntil = Time.time + ws.seconds;
				else if (y is WaitForSecondsRealtime wr) waitUntilRealtime = Time.realtimeSinceStartup + wr.seconds;
				else waitFor = y;
				return;
			}
			done = true;
			owner.coroutines.Remove(this);
		}
	}
}
