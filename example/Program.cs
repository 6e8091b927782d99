// The start: a console host that does Unity's part. It registers the four scenes, opens the menu,
// runs the frame loop and turns typed commands into what a player does.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static bool Quit;

	/// <summary>Registers the scenes with their builders, as Unity's build settings list them.</summary>
	public static void RegisterScenes()
	{
		SceneManager.Register("Menu_new", 0, MenuScene.Build);
		SceneManager.Register("Loading", 1, LoadingScene.Build);
		SceneManager.Register("GamePlay", 2, () => GameScene.Build(false));
		SceneManager.Register("Multiplayer_gameplay", 3, () => GameScene.Build(true));
	}

	/// <summary>A fresh start of the game: a new process's engine, the menu loaded and its first frame run.</summary>
	public static void Start()
	{
		Engine.Reset();
		Quit = false;
		RegisterScenes();
		SceneManager.LoadScene(0);
		SceneManager.LoadPending();
		Engine.Step();
	}

	public static void Main(string[] args)
	{
		Application.quitting += () => Quit = true;
		Start();
		Console.WriteLine("Scene " + SceneManager.GetActiveScene().name + ". Commands: tap [Object/]Type.Method [arg] | type Object text | swipe x1 y1 x2 y2 | contact [Ball] NameOrTag | rpc Method args | key Escape | wait N | show | quit");
		string line;
		while (!Quit && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			try { Console.WriteLine(Do(line)); }
			catch (Exception ex) { Console.WriteLine("! " + (ex.InnerException ?? ex).Message); }
		}
	}

	/// <summary>Carries out one typed command and says what came of it.</summary>
	public static string Do(string line)
	{
		var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string rest = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0].ToLowerInvariant())
		{
			case "tap": return Tap(rest);
			case "type": return Type(rest);
			case "swipe": return Swipe(rest.Split(' ').Select(float.Parse).ToArray());
			case "contact": return Contact(rest);
			case "rpc": return Rpc(rest.Split(' '));
			case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); Engine.Step(); return "pressed " + rest;
			case "wait": Engine.Run(float.Parse(rest)); return "waited " + rest + "s";
			case "show": return Show();
			case "quit": Quit = true; return "bye";
			default: return "? unknown command " + parts[0];
		}
	}

	static T Find<T>(Func<T, bool> match) where T : Component
	{
		var all = Engine.Objects.SelectMany(g => g.GetComponents<T>()).Where(match).ToList();
		return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
	}

	/// <summary>tap [Object/]Type.Method [arg]: what a Button's OnClick does, calling a public method of a component in the scene (on that object if named).</summary>
	static string Tap(string rest)
	{
		var words = rest.Split(' ', 2);
		var on = words[0].Contains('/') ? words[0].Substring(0, words[0].IndexOf('/')) : null;
		words[0] = words[0].Substring(words[0].IndexOf('/') + 1);
		var dot = words[0].LastIndexOf('.');
		var type = Kit.TypeNamed(words[0].Substring(0, dot));
		var method = words[0].Substring(dot + 1);
		var target = Find<Component>(c => type.IsInstanceOfType(c) && (on == null || c.name == on)) ?? throw new Exception("no " + type.Name + " in scene");
		var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static).Where(x => x.Name == method)
			.OrderBy(x => x.GetParameters().Length == (words.Length > 1 ? 1 : 0) ? 0 : 1).First();
		var ps = m.GetParameters();
		object[] args = ps.Length == 0 ? null : new[] { Convert.ChangeType(words.Length > 1 ? words[1] : "0", ps[0].ParameterType) };
		m.Invoke(m.IsStatic ? null : target, args);
		Engine.Step();
		return "tapped " + words[0] + (args == null ? "" : " " + args[0]) + " -> " + SceneManager.GetActiveScene().name;
	}

	/// <summary>type Object text: types into the InputField on that object.</summary>
	static string Type(string rest)
	{
		var words = rest.Split(' ', 2);
		var field = Find<InputField>(f => f.name == words[0]) ?? throw new Exception("no InputField " + words[0]);
		field.text = words.Length > 1 ? words[1] : "";
		Engine.Step();
		return "typed '" + field.text + "' into " + words[0];
	}

	/// <summary>swipe x1 y1 x2 y2: a mouse drag over a few frames.</summary>
	public static string Swipe(float[] p)
	{
		Input.SetMouse(new Vector3(p[0], p[1], 0f), true);
		Engine.Step();
		for (int i = 1; i <= 4; i++)
		{
			Input.SetMouse(new Vector3(p[0] + (p[2] - p[0]) * i / 4f, p[1] + (p[3] - p[1]) * i / 4f, 0f), i < 4);
			Engine.Step();
		}
		return "swiped";
	}

	/// <summary>contact [Ball] NameOrTag: the ball in play (or the last active object named Ball, as the computer's AiPlayerBall)
	/// touches that collider, as Unity's physics would report it.</summary>
	public static string Contact(string what)
	{
		var words = what.Split(' ', 2);
		what = words[words.Length - 1];
		var ball = (words.Length > 1 ? Engine.Objects.LastOrDefault(g => g.activeInHierarchy && g.name == words[0]) : BallInPlay()) ?? throw new Exception("no ball in play");
		var col = Find<Collider>(c => c.name == what || c.tag == what) ?? throw new Exception("no collider " + what);
		Physics.Contact(ball, col);
		Engine.Step();
		return ball.name + " touched " + col.name;
	}

	/// <summary>rpc Method args: the other player's RPC arriving at this client, on the match's PhotonView (whole numbers as int, else text).</summary>
	static string Rpc(string[] words)
	{
		var view = Find<OnNetworkReceiver>(r => true)?.GetComponent<PhotonView>() ?? throw new Exception("no OnNetworkReceiver in scene");
		view.RPC(words[0], PhotonTargets.All, words.Skip(1).Select(w => int.TryParse(w, out var n) ? (object)n : w).ToArray());
		Engine.Step();
		return "rpc " + words[0] + " -> " + SceneManager.GetActiveScene().name;
	}

	public static GameObject BallInPlay()
	{
		return Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<BallScript>() != null).LastOrDefault()?.gameObject;
	}

	static string Show()
	{
		var texts = Engine.Objects.Where(g => g.activeInHierarchy && g.transform.lossyScale.x != 0f && g.transform.lossyScale.y != 0f).SelectMany(g => g.GetComponents<Text>())
			.Where(t => !string.IsNullOrEmpty(t.text)).Select(t => t.name + "=\"" + t.text + "\"");
		var sounds = Engine.Objects.SelectMany(g => g.GetComponents<AudioSource>()).Where(a => a.isPlaying).Select(a => a.name);
		return "scene " + SceneManager.GetActiveScene().name + ", XP " + PlayerPrefs.GetInt(MyGamePrefs.TotalXp) + ", sound " + (AudioListener.volume > 0f ? "on" : "off")
			+ (PhotonNetwork.connectionStateDetailed == ClientState.Disconnected ? "" : ", photon " + PhotonNetwork.connectionStateDetailed + (PhotonNetwork.isMasterClient ? " master, room rumnum=" + PhotonNetwork.room.customProperties["rumnum"] : ""))
			+ " playing [" + string.Join(", ", sounds) + "]\n  " + string.Join("\n  ", texts);
	}
}
