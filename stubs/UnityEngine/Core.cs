// Stand-in for the Unity engine's core: objects, components, transforms, the lifecycle driven by a
// frame loop with a fixed step, Invoke, coroutines, SendMessage, Instantiate/Destroy, scenes,
// PlayerPrefs (in memory), Time and Input (fed by the host). Called members only; no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string _name = "";
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }
		/// <summary>
		/// Built from the runtime hash code, which two live objects can share, whereas Unity gives
		/// each loaded object its own unique instance ID.
		/// </summary>
		public int GetInstanceID() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && this == null); }
		public override int GetHashCode() { return GetInstanceID(); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object o, float t = 0f) { if (o != null) Engine.ScheduleDestroy(o, t); }
		public static void DestroyObject(Object o, float t = 0f) { Destroy(o, t); }
		public static void DestroyImmediate(Object o) { if (o != null) Engine.DestroyNow(o); }
		/// <summary>
		/// Given a child object, this stub marks that child's whole root as kept across loads;
		/// Unity applies DontDestroyOnLoad only to root objects and just logs a warning when handed
		/// a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
			var go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.persistent = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Clone(original, position, rotation); }

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static Object FindObjectOfType(Type t) { return FindObjectsOfType(t).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type t)
		{
			var list = new List<Object>();
			foreach (var go in Engine.Live())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) list.Add(go);
				foreach (var c in go.components) if (t.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
			}
			return list.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent, asset, activeSelfValue = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
			foreach (var t in types) AddComponent(t);
		}

		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy { get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			var before = Engine.ActiveStates(this);
			activeSelfValue = value;
			Engine.ActiveChanged(before);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type t) { return components.FirstOrDefault(c => !c.destroyed && t.IsInstanceOfType(c)); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			foreach (var go in transform.Subtree())
				if (includeInactive || go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
			return list.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}

		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Engine.Send(this, method, value, options);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				var parts = name.Trim('/').Split('/');
				foreach (var root in Engine.Live().Where(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy))
				{
					var t = root.transform.Find(string.Join("/", parts.Skip(1)));
					if (parts.Length == 1) return root;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		/// <summary>
		/// Only compares the strings, so a tag that was never defined gives false here, whereas
		/// Unity logs an error for a tag missing from its tag list.
		/// </summary>
		public bool CompareTag(string t) { return gameObject.tag == t; }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessage(method, value, options); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true, awoken, onEnableCalled, started;
		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				if (gameObject.activeInHierarchy && awoken) { if (value) Engine.Enable(this); else Engine.Disable(this); }
			}
		}
		public bool isActiveAndEnabled { get { return enabledValue && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waitingOn;
		internal float resumeAt = -1f;
		internal bool done;
	}
	public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float s) { seconds = s; } }
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string method, float time) { Engine.AddInvoke(this, method, time); }
		public void CancelInvoke(string method) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == method); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string method, object value = null)
		{
			var m = Engine.FindMethod(GetType(), method);
			if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Engine.StartCoroutine(this, routine);
		}
		public void StopAllCoroutines() { foreach (var c in Engine.coroutines.Where(c => c.owner == this)) c.done = true; }
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			var before = Engine.ActiveStates(gameObject);
			Vector3 pos = position; Quaternion rot = rotation;
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
			Engine.ActiveChanged(before);
		}
		public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
		public Transform GetChild(int i) { return children[i]; }
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part && !c.destroyed);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		internal IEnumerable<GameObject> Subtree()
		{
			yield return gameObject;
			foreach (var c in children.ToList()) foreach (var g in c.Subtree()) yield return g;
		}

		public Vector3 lossyScale { get { var s = localScale; return _parent == null ? s : Vector3.Scale(_parent.lossyScale, s); } }
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
			set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var v = Quaternion.Inverse(rotation) * (p - position);
			var s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }
		public void LookAt(Vector3 target)
		{
			var d = target - position;
			if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d);
		}
	}

	/// <summary>The frame loop and the bookkeeping behind objects, lifecycle, timers and scenes. Host-facing.</summary>
	public static class Engine
	{
		internal class InvokeEntry { public MonoBehaviour owner; public string method; public float at; }
		static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, Object>> pendingDestroy = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
		static int building;
		static float fixedAccumulator;

		/// <summary>Length of one frame in unscaled seconds.</summary>
		public static float FrameTime = 1f / 30f;
		/// <summary>Exceptions thrown by the game's code during callbacks (logged and kept, as Unity logs them).</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		public static IEnumerable<GameObject> Objects { get { return Live(); } }
		internal static List<GameObject> Live() { return objects.Where(o => !o.destroyed && !o.asset).ToList(); }
		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Clears every object, timer, PlayerPrefs and the clock: a fresh start of the program.</summary>
		public static void Reset()
		{
			foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
			objects.Clear(); invokes.Clear(); coroutines.Clear(); pendingDestroy.Clear(); Exceptions.Clear();
			PlayerPrefs.DeleteAll();
			Time.Reset(); Input.Reset(); Application.ResetState();
			SceneManagement.SceneManager.ResetScenes();
			building = 0; fixedAccumulator = 0f;
		}

		/// <summary>Marks an object (and its children) as an asset, as a prefab is: not in the scene, not run, only instantiated.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (var g in go.transform.Subtree()) g.asset = true;
			return go;
		}

		/// <summary>While building a scene, Awake/OnEnable wait until the whole scene stands, as on a scene load.</summary>
		internal static void BeginBuild() { building++; }
		internal static void EndBuild()
		{
			if (--building > 0) return;
			foreach (var go in Live()) if (go.activeInHierarchy) foreach (var b in go.components.OfType<Behaviour>().ToList()) Wake(b);
		}

		internal static void ComponentAdded(Component c)
		{
			if (building > 0 || c.gameObject.asset || !(c is Behaviour b)) return;
			if (c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			if (b.destroyed) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabledValue && !b.onEnableCalled && b.gameObject.activeInHierarchy) Enable(b);
		}
		internal static void Enable(Behaviour b) { b.onEnableCalled = true; Call(b, "OnEnable"); }
		internal static void Disable(Behaviour b)
		{
			if (!b.onEnableCalled) return;
			b.onEnableCalled = false;
			if (b is MonoBehaviour mb && !b.gameObject.activeInHierarchy) foreach (var c in coroutines.Where(c => c.owner == mb)) c.done = true;
			Call(b, "OnDisable");
		}

		internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject go)
		{
			return go.transform.Subtree().Select(g => new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy)).ToList();
		}
		internal static void ActiveChanged(List<KeyValuePair<GameObject, bool>> before)
		{
			if (building > 0) return;
			foreach (var kv in before)
			{
				var go = kv.Key;
				if (go.asset || go.destroyed || go.activeInHierarchy == kv.Value) continue;
				foreach (var b in go.components.OfType<Behaviour>().ToList())
				{
					if (go.activeInHierarchy) Wake(b);
					else if (b.enabledValue) Disable(b);
				}
			}
		}

		internal static MethodInfo FindMethod(Type t, string name)
		{
			var key = (t, name);
			if (methodCache.TryGetValue(key, out var m)) return m;
			for (var ty = t; ty != null && m == null; ty = ty.BaseType)
				m = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			methodCache[key] = m;
			return m;
		}

		/// <summary>Calls a message on a component as Unity does: by name, public or private, an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(Component c, string method, object arg = null, bool hasArg = false)
		{
			var m = FindMethod(c.GetType(), method);
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { hasArg ? arg : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
			{
				try { args[0] = Convert.ChangeType(arg, ps[0].ParameterType); } catch { }
			}
			try
			{
				var r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException); }
			return true;
		}

		internal static void Report(Exception ex)
		{
			Exceptions.Add(ex);
			Debug.LogError(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
		}

		internal static void Send(GameObject go, string method, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (var c in go.components.OfType<MonoBehaviour>().ToList())
				if (!c.destroyed) any |= Call(c, method, value, value != null);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		/// <summary>Sends a message to every active MonoBehaviour of the loaded scenes (as Photon sends its callbacks).</summary>
		public static void Broadcast(string method, object arg = null)
		{
			foreach (var go in Live()) if (go.activeInHierarchy) Send(go, method, arg, SendMessageOptions.DontRequireReceiver);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + Math.Max(0f, time) });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		/// <summary>Runs a coroutine until it yields something that waits, or ends.</summary>
		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (co.owner.destroyed) { co.done = true; return; }
				var top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Report(ex); co.done = true; return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				var y = top.Current;
				switch (y)
				{
					case WaitForSeconds w: co.resumeAt = Time.time + w.seconds; co.waitingOn = null; return;
					case Coroutine c: co.waitingOn = c; co.resumeAt = -1f; return;
					case IEnumerator e: co.stack.Push(e); continue;
					default: co.waitingOn = null; co.resumeAt = -1f; return;
				}
			}
		}

		static bool Ready(Coroutine co)
		{
			if (co.done) return false;
			if (co.waitingOn is Coroutine c) return c.done;
			if (co.resumeAt >= 0f) return Time.time >= co.resumeAt;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (var co in coroutines.ToList())
				if (Ready(co)) { co.waitingOn = null; co.resumeAt = -1f; Advance(co); }
			coroutines.RemoveAll(c => c.done);
		}

		static IEnumerable<Behaviour> Running()
		{
			foreach (var go in Live())
				if (go.activeInHierarchy)
					foreach (var b in go.components.OfType<Behaviour>().ToList())
						if (b.isActiveAndEnabled) yield return b;
		}
		static void Phase(string method) { foreach (var b in Running().ToList()) if (b.isActiveAndEnabled) Call(b, method); }

		/// <summary>Runs one frame: Start, FixedUpdate steps, Update, Invoke timers, coroutines, LateUpdate, OnGUI, end of frame.</summary>
		public static void Step()
		{
			Time.Advance(FrameTime);
			foreach (var b in Running().ToList())
				if (!b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
			fixedAccumulator += Time.deltaTime;
			while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f) { fixedAccumulator -= Time.fixedDeltaTime; Phase("FixedUpdate"); }
			Phase("Update");
			foreach (var inv in invokes.Where(i => Time.time >= i.at).ToList())
			{
				if (!invokes.Remove(inv) || inv.owner.destroyed) continue;
				if (!Call(inv.owner, inv.method)) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
			}
			RunCoroutines();
			Phase("LateUpdate");
			Phase("OnGUI");
			GUI.clicked = null;
			foreach (var kv in pendingDestroy.Where(p => p.Key <= Time.time).ToList()) { pendingDestroy.Remove(kv); DestroyNow(kv.Value); }
			Input.EndFrame();
			SceneManagement.SceneManager.LoadPending();
		}

		/// <summary>Runs frames for that many unscaled seconds.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++) Step();
		}

		internal static void ScheduleDestroy(Object o, float t) { pendingDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, o)); }
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (var c in go.transform.children.ToList()) DestroyNow(c.gameObject);
				foreach (var c in go.components.Where(x => !(x is Transform)).ToList()) DestroyNow(c);
				go.transform.SetParentRaw(null);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c is Behaviour b && b.awoken)
				{
					if (b.onEnableCalled) Disable(b);
					Call(b, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				invokes.RemoveAll(i => i.owner == c);
				foreach (var co in coroutines.Where(x => x.owner == c)) co.done = true;
			}
			else o.destroyed = true;
		}

		/// <summary>Ends the scene's objects, keeping DontDestroyOnLoad ones.</summary>
		internal static void UnloadScene()
		{
			foreach (var go in Live().Where(g => g.transform.parent == null && !g.persistent)) DestroyNow(go);
			pendingDestroy.RemoveAll(p => p.Value.destroyed);
		}

		/// <summary>Instantiate: copies a hierarchy with its components; references inside it point at the copies.</summary>
		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			var srcGo = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			building++;
			var copy = CopyTree(srcGo, map);
			foreach (var kv in map) if (kv.Key is Component sc) CopyFields(sc, (Component)kv.Value, map);
			copy.name = srcGo.name + "(Clone)";
			copy.transform.SetParentRaw(null);
			if (pos.HasValue) copy.transform.position = pos.Value;
			if (rot.HasValue) copy.transform.rotation = rot.Value;
			building--;
			if (building == 0)
				foreach (var g in copy.transform.Subtree().ToList())
					if (g.activeInHierarchy) foreach (var b in g.components.OfType<Behaviour>().ToList()) Wake(b);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, activeSelfValue = src.activeSelfValue };
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (var c in src.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.gameObject = go;
				go.components.Add(nc);
				map[c] = nc;
			}
			foreach (var child in src.transform.children.ToList())
			{
				var cc = CopyTree(child.gameObject, map);
				cc.transform.SetParentRaw(go.transform);
			}
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Transform) return;
			if (src is Behaviour sb) ((Behaviour)dst).enabledValue = sb.enabledValue;
			bool script = src is MonoBehaviour;
			for (var t = src.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (script && !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsNotSerialized) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array a && (typeof(Object).IsAssignableFrom(a.GetType().GetElementType()) || a.GetType().GetElementType().IsValueType))
			{
				var copy = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType) for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return v;
		}
	}

	internal static class TransformExtensions
	{
		internal static void SetParentRaw(this Transform t, Transform p)
		{
			var f = typeof(Transform).GetField("_parent", BindingFlags.Instance | BindingFlags.NonPublic);
			var old = (Transform)f.GetValue(t);
			if (old != null) old.children.Remove(t);
			f.SetValue(t, p);
			if (p != null) p.children.Add(t);
		}
	}

	public static class Time
	{
		public static float deltaTime, time, unscaledDeltaTime;
		public static float timeScale = 1f, fixedDeltaTime = 0.02f;
		public static int frameCount;
		internal static void Advance(float frame)
		{
			unscaledDeltaTime = frame;
			deltaTime = frame * timeScale;
			time += deltaTime;
			frameCount++;
		}
		internal static void Reset() { deltaTime = time = unscaledDeltaTime = 0f; timeScale = 1f; frameCount = 0; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary, so they are lost when the process ends or
		/// Engine.Reset runs; Unity writes PlayerPrefs to disk so they survive a restart.
		/// </summary>
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		public static int GetInt(string key, int def = 0) { return store.TryGetValue(key, out var v) && v is int i ? i : def; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static string GetString(string key, string def = "") { return store.TryGetValue(key, out var v) && v is string s ? s : def; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteKey(string key) { store.Remove(key); }
		public static void DeleteAll() { store.Clear(); }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input as the host feeds it: a mouse (position and button 0) and keys pressed for one frame; no touches.</summary>
	public static class Input
	{
		static bool down, pressedThisFrame, releasedThisFrame;
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;

		/// <summary>
		/// Only button 0 is ever fed by the host, so buttons 1 and 2 always read false here, unlike
		/// Unity, which reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && pressedThisFrame; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && releasedThisFrame; }
		public static bool GetMouseButton(int b) { return b == 0 && down; }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int i) { return touches[i]; }

		/// <summary>Host: moves the mouse and presses or releases button 0 (Down/Up hold for this frame).</summary>
		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			if (pressed && !down) pressedThisFrame = true;
			if (!pressed && down) releasedThisFrame = true;
			down = pressed;
		}
		/// <summary>Host: a key pressed during the next frame.</summary>
		public static void PressKey(KeyCode k) { keysDown.Add(k); }
		internal static void EndFrame() { pressedThisFrame = releasedThisFrame = false; keysDown.Clear(); }
		internal static void Reset() { EndFrame(); down = false; mousePosition = Vector3.zero; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>Scenes are built by builders the host registers; loading ends the old scene's objects
	/// (but DontDestroyOnLoad ones) at the end of the frame, as Unity does, then builds and wakes the new one.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, int> indices = new Dictionary<string, int>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static Scene active;
		static int? pending;

		/// <summary>Host: registers a scene by name and build index with the builder that creates its objects.</summary>
		public static void Register(string name, int index, Action build) { indices[name] = index; builders[index] = build; }
		internal static void ResetScenes() { active = default(Scene); pending = null; }

		public static Scene GetActiveScene() { return active; }
		public static void LoadScene(string name) { LoadScene(IndexOf(name)); }
		public static void LoadScene(int index)
		{
			if (!builders.ContainsKey(index)) { Debug.LogError("Scene with build index " + index + " couldn't be loaded"); return; }
			pending = index;
		}
		static int IndexOf(string name)
		{
			if (!indices.TryGetValue(name, out var i)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return -1; }
			return i;
		}

		/// <summary>Loads a pending scene at once (the host calls it to open the first scene; the frame loop at the end of each frame).</summary>
		public static void LoadPending()
		{
			if (pending == null) return;
			int index = pending.Value;
			pending = null;
			Engine.UnloadScene();
			active = new Scene { name = indices.First(kv => kv.Value == index).Key };
			Engine.BeginBuild();
			try { builders[index](); }
			finally { Engine.EndBuild(); }
		}
	}
}
