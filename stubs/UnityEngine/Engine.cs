// Stand-in for the Unity engine: the player loop, scene loading, and the calls the host makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

		/// <summary>Builds the objects of the scene of that name (set by the host).</summary>
		public static Action<string> SceneBuilder;
		public static string pendingLevel;
		public static bool quit;
		public static int frameCount;
		public static Action<string> Log = Console.WriteLine;
		static bool building;

		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => g); } }

		/// <summary>Loads a scene now: objects not kept by DontDestroyOnLoad go, the builder makes the new ones, then they wake.</summary>
		public static void LoadScene(string name)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go && go.transform.parent == null && !go.keep) DestroyNow(go);
			objects.RemoveAll(g => !g);
			Application.loadedLevelName = name;
			int before = objects.Count;
			building = true;
			try { SceneBuilder?.Invoke(name); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(before).ToArray()) if (go.transform.parent == null) go.Activate();
			foreach (GameObject go in objects.ToArray()) go.SendMessage("OnLevelWasLoaded", 0, SendMessageOptions.DontRequireReceiver);
		}

		internal static bool Building { get { return building; } }

		/// <summary>Takes an object and its children out of the scene: a prefab that Instantiate copies.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) objects.Remove(t.gameObject);
			return go;
		}

		/// <summary>One frame of the player loop.</summary>
		public static void Frame()
		{
			if (pendingLevel != null) LoadScene(pendingLevel);
			Input.BeginFrame();
			StartNew();
			foreach (MonoBehaviour mb in Live()) Call(mb, "FixedUpdate", null, false);
			Physics.Step();
			Input.MouseMessages();
			StartNew(); // what the physics step made starts before the Update phase, as Unity's delayed start does
			foreach (MonoBehaviour mb in Live()) if (mb.started) Call(mb, "Update", null, false);
			foreach (GameObject go in objects.ToArray())
			{
				if (!go || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					if (c is NavMeshAgent agent && agent.enabled) agent.Step();
					if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
					foreach (var inv in mb.invokes.ToArray())
					{
						if (inv.time > Time.time) continue;
						mb.invokes.Remove(inv);
						if (inv.repeat >= 0) mb.invokes.Add((inv.method, inv.time + Math.Max(inv.repeat, 0.001f), inv.repeat));
						Call(mb, inv.method, null, false);
					}
					foreach (Coroutine co in mb.coroutines.ToArray()) if (!mb.destroyed && mb.coroutines.Contains(co) && co.Ready()) co.Step();
				}
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started) Call(mb, "LateUpdate", null, false);
			GUI.BeginPass();
			foreach (MonoBehaviour mb in Live()) { GUI.BeginScript(); Call(mb, "OnGUI", null, false); }
			GUI.EndPass();
			foreach (var d in destroyQueue.ToArray())
				if (d.time <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.obj); }
			objects.RemoveAll(g => !g);
			Time.Advance();
			frameCount++;
		}

		static void StartNew()
		{
			foreach (MonoBehaviour mb in Live()) if (!mb.started) { mb.started = true; Call(mb, "Start", null, false); }
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb) list.Add(mb);
			// checked again as the list is walked: a script may disable or destroy another on the way
			return list.Where(mb => !mb.destroyed && mb.gameObject.activeInHierarchy && mb.enabled);
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy", null, false);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy", null, false);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a script's message by reflection; a coroutine is started. False when the script has no such method.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg, bool message)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
			{
				try { arg = Convert.ChangeType(arg, ps[0].ParameterType); }
				catch (Exception) { Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name); return true; }
			}
			try
			{
				object r = m.Invoke(mb, ps.Length == 1 ? new[] { arg } : null);
				if (r is IEnumerator e) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Report(e.InnerException, mb); }
			return true;
		}

		internal static void Report(Exception e, Object where)
		{
			Log(e.GetType().Name + ": " + e.Message + (where is Component wc ? " (" + wc.GetType().Name + " on " + wc.gameObject.name + ")" : "") + "\n" + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		/// <summary>The serialized fields that Instantiate copies: the public and [SerializeField] ones, and the engine components' own.</summary>
		internal static FieldInfo[] Fields(Type type)
		{
			if (fields.TryGetValue(type, out FieldInfo[] f)) return f;
			var list = new List<FieldInfo>();
			for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != null; t = t.BaseType)
				foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!fi.IsNotSerialized && (fi.IsPublic || t.Assembly == typeof(Engine).Assembly || fi.IsDefined(typeof(SerializeField), true)))
						list.Add(fi);
			return fields[type] = list.ToArray();
		}

		/// <summary>Drops every object and resets the clock: a new run.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			pendingLevel = null;
			quit = false;
			frameCount = 0;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Application.loadedLevelName = "";
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
