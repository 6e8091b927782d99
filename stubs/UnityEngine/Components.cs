// Stand-in for Unity's built-in components and services: renderers, materials, textures, sprites, camera, rigidbody and colliders (no simulation; the host delivers contacts through Physics.Contact), cloth, particles, audio, Animator (with clip events the host registers), Animation, GUIText/TextMesh, IMGUI, attributes, Application, Screen, SystemInfo, Debug, Resources and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	// ---- Attributes (markers only; SerializeField also tells Instantiate which private fields to copy) ----
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }

	// ---- Engine exceptions ----
	public class UnityException : SystemException { }
	public class MissingReferenceException : SystemException { }
	public class UnassignedReferenceException : SystemException { }

	// ---- Debug ----
	public enum LogType { Error, Warning, Log }

	/// <summary>Writes readable lines to the console. Host/tests: Debug.enabled = false silences the console.
	/// Every message still reaches Application.logMessageReceived.</summary>
	public static class Debug
	{
		public static bool enabled = true;
		static readonly object gate = new object();

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Application.RaiseLog(text, type);
			if (!enabled) return;
			string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "[warning] " : "[error] ";
			lock (gate) Console.WriteLine(prefix + text);
		}
	}

	// ---- Application, Screen, SystemInfo ----
	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { English }

	/// <summary>Host-settable fields: platform (default the desktop player of this OS), systemLanguage (default English),
	/// persistentDataPath. Host hooks: openedURLs lists OpenURL calls; Quit sets isQuitting and
	/// raises quitting; ResetState() restores these defaults (and AudioListener's, Screen's).</summary>
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static event Action quitting;
		public static RuntimePlatform platform = DefaultPlatform();
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static bool isQuitting;
		public static readonly List<string> openedURLs = new List<string>();
		static string dataPath;

		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null) dataPath = Path.Combine(Path.GetTempPath(), "unity-standin-persistent");
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("Application.OpenURL: " + url); }
		public static void Quit()
		{
			isQuitting = true;
			Debug.Log("Application.Quit");
			quitting?.Invoke();
		}

		/// <summary>Host: restores the defaults of Application, Screen and AudioListener (a fresh program start).</summary>
		public static void ResetState()
		{
			platform = DefaultPlatform(); systemLanguage = SystemLanguage.English;
			isQuitting = false; openedURLs.Clear();
			AudioListener.volume = 1f;
			Screen.width = 1080; Screen.height = 1920;
		}

		internal static void RaiseLog(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }
		static RuntimePlatform DefaultPlatform()
		{
			if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
			return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		}
	}

	/// <summary>A portrait phone screen by default; the host may set width and height.</summary>
	public static class Screen
	{
		public static int width = 1080, height = 1920;
	}

	public static class SystemInfo
	{
		public static int processorCount { get { return Environment.ProcessorCount; } }
		/// <summary>Stable for this machine and user; the host may set another.</summary>
		public static string deviceUniqueIdentifier = Hex(Environment.MachineName + "/" + Environment.UserName);
		static string Hex(string s)
		{
			using (var sha = System.Security.Cryptography.SHA1.Create())
				return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
		}
	}

	// ---- Assets ----
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
		{
			return new Sprite { name = texture != null ? texture.name : "" };
		}
	}

	public class Font : Object { }

	/// <summary>length in seconds; 0 (the default, as for placeholders) means a source plays it until stopped.</summary>
	public class AudioClip : Object
	{
		public float length;
	}

	public class TextAsset : Object
	{
		public byte[] bytes { get; private set; }
		internal TextAsset(byte[] data) { bytes = data; }
		public string text { get { using (var r = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true)) return r.ReadToEnd(); } }
	}

	/// <summary>Named colour properties; color is "_Color".</summary>
	public class Material : Object
	{
		readonly Dictionary<string, Color> props = new Dictionary<string, Color>();
		public Material() { }
		public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string n, Color c) { props[n] = c; }
		public Color GetColor(string n) { return props.TryGetValue(n, out var c) ? c : Color.white; }
		public void CopyPropertiesFromMaterial(Material m)
		{
			props.Clear();
			foreach (var kv in m.props) props[kv.Key] = kv.Value;
		}
	}

	// ---- Rendering ----
	/// <summary>materials/material hand out this renderer's own copies of its shared materials (made on first use), as Unity does.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public Material[] sharedMaterials = { new Material { name = "Default-Material" } };
		[NonSerialized] bool instanced;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { var m = sharedMaterials.Length > 0 ? (Material[])sharedMaterials.Clone() : new Material[1]; m[0] = value; sharedMaterials = m; }
		}
		public Material[] materials
		{
			get { Instance(); return (Material[])sharedMaterials.Clone(); }
			set { sharedMaterials = (Material[])value.Clone(); instanced = true; }
		}
		public Material material
		{
			get { Instance(); return sharedMaterial; }
			set { sharedMaterial = value; instanced = true; }
		}
		void Instance()
		{
			if (instanced) return;
			instanced = true;
			sharedMaterials = sharedMaterials.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	/// <summary>Camera.main is the first enabled camera, on an active object, tagged "MainCamera".
	/// WorldToViewportPoint projects through the camera's transform, a 60 degree field of view and the Screen's aspect.</summary>
	public class Camera : Behaviour
	{
		public float[] layerCullDistances = new float[32];
		public float aspect { get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; } }

		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = Math.Abs(l.z) * (float)Math.Tan(30f * Mathf.Deg2Rad);
			if (h == 0f) return new Vector3(0.5f, 0.5f, l.z);
			return new Vector3(0.5f + l.x / (2f * h * aspect), 0.5f + l.y / (2f * h), l.z);
		}
	}

	// ---- Physics (no simulation) ----
	public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }
	public enum RigidbodyConstraints { None = 0 }

	/// <summary>Keeps the velocity it is given; forces change it by their ForceMode (Force and Acceleration over one
	/// fixed step, unit mass). Kinematic bodies ignore forces; torques turn nothing. Nothing moves the body: the host
	/// moves objects and delivers contacts.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity += Change(force, mode); }
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(force), mode); }
		public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) { }

		Vector3 Change(Vector3 f, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force:
				case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
				default: return f;
			}
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}
	public class SphereCollider : Collider { }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	/// <summary>Contacts are delivered by the host, as Unity's physics would deliver them.</summary>
	public static class Physics
	{
		/// <summary>Host: <paramref name="mover"/> touches <paramref name="other"/>. When either collider is a trigger, both
		/// sides get OnTriggerEnter(Collider) with the other side's collider; otherwise both get OnCollisionEnter(Collision)
		/// naming the other side's object. Sent by SendMessage to every
		/// MonoBehaviour on each object. The mover's collider is its first Collider (null if it has none).</summary>
		public static void Contact(GameObject mover, Collider other)
		{
			var mine = mover.GetComponent<Collider>();
			var otherGo = other.gameObject;
			if ((mine != null && mine.isTrigger) || other.isTrigger)
			{
				mover.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
				otherGo.SendMessage("OnTriggerEnter", mine, SendMessageOptions.DontRequireReceiver);
				return;
			}
			mover.SendMessage("OnCollisionEnter", new Collision { gameObject = otherGo }, SendMessageOptions.DontRequireReceiver);
			otherGo.SendMessage("OnCollisionEnter", new Collision { gameObject = mover }, SendMessageOptions.DontRequireReceiver);
		}
	}

	public struct ClothSphereColliderPair
	{
		public SphereCollider first;
	}

	public class Cloth : Component
	{
		public ClothSphereColliderPair[] sphereColliders = new ClothSphereColliderPair[0];
	}

	// ---- Particles ----
	/// <summary>Plays on enable; it stops, and is no longer alive, once it has played for duration seconds of game
	/// time. Deactivation stops it.</summary>
	public class ParticleSystem : Behaviour
	{
		public float duration = 5f;
		[NonSerialized] bool playing;
		[NonSerialized] float elapsed;

		void OnEnable() { Play(false); }
		void OnDisable() { playing = false; }
		void Update()
		{
			if (!playing) return;
			elapsed += Time.deltaTime;
			if (elapsed >= duration) playing = false;
		}

		public void Play(bool withChildren = true) { foreach (var p in Systems(withChildren)) { p.playing = true; p.elapsed = 0f; } }
		public bool IsAlive(bool withChildren = true) { return Systems(withChildren).Any(p => p.playing); }
		IEnumerable<ParticleSystem> Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }; }
	}

	// ---- Audio ----
	/// <summary>isPlaying follows Play/Stop; a non-looping clip with a length ends after it (game time).
	/// Plays on enable when playOnAwake and a clip is set; disabling stops it.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, minDistance = 1f, maxDistance = 500f;
		public bool loop, playOnAwake = true;
		[NonSerialized] bool playing;
		[NonSerialized] float elapsed;

		public bool isPlaying { get { return playing; } }

		void OnEnable() { if (playOnAwake && clip != null) Play(); }
		void OnDisable() { playing = false; }
		void Update()
		{
			if (!isPlaying || clip == null || clip.length <= 0f) return;
			elapsed += Time.deltaTime;
			if (elapsed >= clip.length) { if (loop) elapsed -= clip.length; else playing = false; }
		}

		public void Play()
		{
			if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
			playing = true; elapsed = 0f;
		}
		public void Stop() { playing = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	// ---- Animation ----
	/// <summary>Parameters kept by name. Clip events (host-facing): AddClipEvent(parameter, value, seconds, method, arg)
	/// says that the state entered when <paramref name="parameter"/> takes <paramref name="value"/> plays a clip whose
	/// event calls <paramref name="method"/> after <paramref name="seconds"/> of game time, sent as
	/// gameObject.SendMessage(method, arg). The state is entered when SetInteger changes the
	/// parameter to that value. Changing the parameter to another value before the
	/// event fires leaves the state and drops the event; so does disabling the Animator. Registered events are kept by
	/// Instantiate copies (they belong to the controller); parameters and pending events are per instance.</summary>
	public class Animator : Behaviour
	{
		class ClipEvent { public string parameter, method; public int value; public float seconds; public object arg; }
		class Pending { public ClipEvent e; public float left; }

		List<ClipEvent> clipEvents = new List<ClipEvent>();
		[NonSerialized] Dictionary<string, float> values = new Dictionary<string, float>();
		[NonSerialized] List<Pending> pending = new List<Pending>();

		public void AddClipEvent(string parameter, int value, float seconds, string method, object arg = null)
		{
			clipEvents.Add(new ClipEvent { parameter = parameter, value = value, seconds = seconds, method = method, arg = arg });
		}

		public void SetInteger(string name, int value) { Set(name, value); }
		public int GetInteger(string name) { return (int)Get(name); }

		float Get(string name) { return values.TryGetValue(name, out var v) ? v : 0f; }
		void Set(string name, int value)
		{
			float old = Get(name);
			values[name] = value;
			if (old == value) return;
			pending.RemoveAll(p => p.e.parameter == name && p.e.value != value);
			foreach (var e in clipEvents.Where(e => e.parameter == name && e.value == value))
				pending.Add(new Pending { e = e, left = e.seconds });
		}

		void OnDisable() { pending.Clear(); }
		void Update()
		{
			foreach (var p in pending.ToList())
			{
				p.left -= Time.deltaTime;
				if (p.left > 0f || !pending.Remove(p)) continue;
				gameObject.SendMessage(p.e.method, p.e.arg, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>Legacy Animation: a state per clip name, made on first use (no sampling).</summary>
	public class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState(); return s; }
		}
	}

	// ---- IMGUI (OnGUI runs once a frame, after LateUpdate; nothing is drawn) ----
	public sealed class GUILayoutOption { }
	public static class GUI
	{
		/// <summary>Host: the label of the button clicked in the next OnGUI pass (cleared after it).</summary>
		public static string clicked;
		public static void Label(Rect position, string text) { }
	}
	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return text == GUI.clicked; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}

	// ---- Resources ----
	/// <summary>Reads the project's Resources/ folder (found next to Game.csproj walking up from the app's and the current
	/// directory). A file of any extension whose name, without extension, is the path
	/// loads as a TextAsset when the requested type allows one. A missing Sprite, Texture, Material, AudioClip, Font or
	/// GameObject (a prefab: not in the scene, only instantiated) is a blank placeholder named after the path, the same object on each load;
	/// anything else missing is null.</summary>
	public static class Resources
	{
		static string root;
		static readonly Dictionary<(Type, string), Object> placeholders = new Dictionary<(Type, string), Object>();

		public static string folder { get { return root ?? (root = Locate()); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				var file = FindFile(path);
				if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			}
			if (placeholders.TryGetValue((type, path), out var o) && o != null) return o;
			string name = Path.GetFileName(path);
			if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
			else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(1, 1);
			else if (type == typeof(Material)) o = new Material();
			else if (type == typeof(AudioClip)) o = new AudioClip();
			else if (type == typeof(Font)) o = new Font();
			else if (type == typeof(GameObject)) { o = Engine.Prefab(new GameObject(name)); }
			else return null;
			o.name = name;
			placeholders[(type, path)] = o;
			return o;
		}

		static string FindFile(string path)
		{
			if (folder == null) return null;
			var dir = Path.Combine(folder, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string stem = Path.GetFileName(path);
			return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
				.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == stem || Path.GetFileName(f) == stem);
		}

		static string Locate()
		{
			foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
				for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (File.Exists(Path.Combine(d.FullName, "Game.csproj")) && Directory.Exists(Path.Combine(d.FullName, "Resources")))
						return Path.Combine(d.FullName, "Resources");
			return null;
		}
	}

	// ---- WWW ----
	/// <summary>A real HTTP GET made in the background (System.Net.Http); a coroutine yielding it waits until it is done, and
	/// the frame that checks it waits for the answer, so the reply is in before the host's fast frames leave the scene.
	/// Any failure (no network, timeout after WWW.timeoutSeconds, an HTTP error status) is reported in error.</summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		public static float timeoutSeconds = 15f;
		static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		volatile bool done;
		string failure;
		byte[] data = new byte[0];

		public override bool keepWaiting { get { SpinWait.SpinUntil(() => done); return false; } }
		public string error { get { return done ? failure : null; } }
		public string text { get { return done ? Encoding.UTF8.GetString(data).TrimStart('\uFEFF') : ""; } }
		/// <summary>A blank 2x2 texture: the game reads only the exit ad images, which the SDK stand-in switches off.</summary>
		public Texture2D texture { get { return new Texture2D(2, 2); } }

		public WWW(string url)
		{
			cancel.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
			Task.Run(async () =>
			{
				try
				{
					using (var resp = await client.GetAsync(url, cancel.Token))
					{
						data = await resp.Content.ReadAsByteArrayAsync(cancel.Token);
						if (!resp.IsSuccessStatusCode) failure = (int)resp.StatusCode + " " + resp.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					failure = e is OperationCanceledException ? "Request timed out or was cancelled" : (string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message);
				}
				done = true;
			});
		}

		public void Dispose() { cancel.Cancel(); }
	}
}
