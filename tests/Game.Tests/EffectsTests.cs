// The effect and utility components that no scene builder places, each attached to an object
// in the running scene and run for some frames, as Unity would run them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test starts from a fresh scene set up by GameTest and finishes by checking that Engine
/// recorded no exceptions, so a component that throws in Update fails its test even when every
/// other assertion holds.
/// </summary>
public class EffectsTests : GameTest
{
	/// <summary>
	/// Passes when got lies within tol of want, both ends included; the default of 0.05 absorbs the
	/// drift of float animations stepped frame by frame.
	/// </summary>
	static void Near(float want, float got, float tol = 0.05f) { Assert.InRange(got, want - tol, want + tol); }

	/// <summary>Runs frames for that many seconds, returning the value read after each.</summary>
	static List<float> Track(float seconds, Func<float> read)
	{
		var seen = new List<float>();
		// The frame count is seconds divided by Engine.FrameTime, rounded to the nearest whole
		// frame, so a duration that is not a whole number of frames runs to the closest frame
		// rather than falling short.
		for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) { Engine.Step(); seen.Add(read()); }
		return seen;
	}

	[Fact]
	public void TweensTurnScaleAndMoveTheirObjects()
	{
		// Tween_AskHelp.myScript is set only once the GamePlay scene has loaded and a frame has
		// run, which is why the Step follows before the tweens are added.
		UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay"); // the ask-help popup is the play scene's
		Engine.Step();
		var rotate = Kit.Add<Rotate>("rotate").transform;
		var spin = Kit.Add<RotateRandom>("spin").transform;
		var scale = Kit.Add<ScaleObj>("scale").transform;
		var move = Kit.Add<MoveSample>("move").transform;
		var turn = Kit.Add<RotateSample>("turn").transform;
		var pop = Kit.Add<TextUPtween>("pop");
		// Is_Pos1 together with a zero start scale makes the pop both rise and grow, which is what
		// the checks on position.y and localScale.x further down expect.
		pop.Is_Pos1 = true;
		pop.transform.localScale = Vector3.zero;
		var ask = Tween_AskHelp.myScript;
		Assert.False(ask.PopUpCamera.GetComponent<Camera>().enabled || ask.AlphaObj.activeSelf); // closed until asked
		ask.PopUp_In();
		// The frame number is recorded so the RotateRandom check can work out how many 3-degree
		// steps have run since this point.
		int f0 = Time.frameCount;

		// The x positions seen over this first 1.2 s must reach the far end of MoveSample's path;
		// the Track call that follows must see it come back.
		var xs = Track(1.2f, () => move.position.x);
		// Trace: one turn every 15 s, run backwards for 1.2 s, is 360 - 28.8 = 331.2 degrees, with
		// 1.5 degrees of slack for the frame rounding in Track.
		Near(360f - 360f * 1.2f / 15f, rotate.eulerAngles.z, 1.5f); // a full turn back in 15 s
		// The outer % 360 turns a whole number of full turns back into 0 rather than 360, which is
		// how Unity reports eulerAngles.
		Near((360f - 3f * (Time.frameCount - f0) % 360f) % 360f, spin.eulerAngles.z); // 3 degrees a frame
		Near(200f, pop.transform.localPosition.y); // drifts 200 up, pops to full size
		Near(1f, pop.transform.localScale.x);
		Assert.True(ask.PopUpCamera.GetComponent<Camera>().enabled && ask.AlphaObj.activeSelf);
		Near(0.9f, ask.AlphaObj.GetComponent<Image>().color.a); // the backdrop fades in
		Near(1f, ask.PopUpObj.transform.localScale.x); // the popup scales in
		Near(-1f, (turn.rotation * Vector3.forward).y); // RotateSample: a quarter turn on x
		var scales = new List<float>();
		// The same frames feed two lists: the scale samples for ScaleObj's pulse and the x
		// positions for MoveSample's return trip.
		var back = Track(1.4f, () => { scales.Add(scale.localScale.x); return move.position.x; });
		// A destroyed Unity object compares equal to null through Unity's overloaded ==, so this
		// checks destruction without needing another reference to the object.
		Assert.True(pop == null); // gone after 1.5 s
		Near(2f, xs.Max()); Near(0f, back.Min()); // MoveSample: 2 along x and back
		// The tolerance is tighter than the default 0.05, because the pulse range is only 0.1
		// wide.
		Near(0.9f, scales.Min(), 0.02f); Near(1f, scales.Max(), 0.02f); // ScaleObj pulses 0.9..1
		ask.PopUp_Out();
		// 1.2 s is allowed for the out tween to finish and for the backdrop to be switched off.
		Engine.Run(1.2f);
		Assert.False(ask.AlphaObj.activeSelf);
		Near(0f, ask.PopUpObj.transform.localScale.x);
		Assert.Empty(Engine.Exceptions);
	}

	static Camera MainCamera()
	{
		// When the scene has no camera tagged MainCamera, one is added, and the tag is set either
		// way, so Camera.main finds it afterwards.
		var cam = Camera.main ?? Kit.Add<Camera>("Main Camera");
		cam.tag = "MainCamera";
		return cam;
	}

	[Fact]
	public void TextsCountDownSizeFadeAndChangeColour()
	{
		// Kit.Obj builds the object with a Text component already on it before ColorChange is
		// added, because with Is_Text set ColorChange colours that Text.
		var colour = Kit.Obj("colour", null, typeof(Text)).AddComponent<ColorChange>();
		colour.Is_Text = true;
		var timer = Kit.Add<TimerScript>("timer");
		timer.Text_Time = Kit.Add<Text>("time");
		// 65.5 s is chosen so that the minute and second fields, and the rounding up of part
		// seconds, all show in the text.
		timer.TimerTimeInSec = 65.5f;
		// Kit.Fill fills the component's fields from the specs given; here Texts gets two GUIText
		// entries.
		var sizer = Kit.Fill(Kit.Add<TextSizer>("sizer"), "Texts:2+GUIText");
		var up = Kit.Fill(Kit.Obj("up", null, typeof(GUIText)).AddComponent<Text_Up>(), "MainText+GUIText!", "MainText2+GUIText!");
		var source = Kit.Add<GUIText>("score");
		// The source's y of 0.4 is where the risen "+5" is measured from below.
		source.transform.localPosition = new Vector3(0.3f, 0.4f, 0f);
		var shaped = Kit.Obj("shaped", null, typeof(TextMesh), typeof(GUIText)).AddComponent<Fix3dTextCS>();
		var shapedGui = shaped.gameObject.AddComponent<FixGUITextCS>();
		shaped.text = shapedGui.text = "\u0645\u0631\u062d\u0628\u0627 1";
		MainCamera();
		Engine.Step();
		up.TextUp(source, 5);
		// Both the moving text and a clone at a point are started in the same frame; the clone is
		// checked after the fade.
		up.TextUpClone(source, 5, Vector3.zero);

		// Each tracked frame's red value goes into a set, and more than 20 distinct values in one
		// second shows the colour changes from frame to frame.
		var colours = Track(1f, () => colour.GetComponent<Text>().color.r).Distinct().Count();
		Assert.True(colours > 20); // a new colour every frame
		Assert.Equal("01:05", timer.Text_Time.text); // 64.5 s left, seconds round up
		Assert.All(sizer.Texts, t => Assert.Equal(Screen.width / 50, t.fontSize)); // 1080 / 50 = 21
		Assert.Equal("+5", up.GetComponent<GUIText>().text); // shown at the source, rises, fades out
		// After the tracked second the text is 0.055 above the source's y of 0.4.
		Near(0.455f, up.transform.localPosition.y, 0.001f);
		Engine.Run(0.2f);
		// 0.2 s further on the fade has brought alpha down to zero.
		Near(0f, up.GetComponent<GUIText>().color.a, 0.001f);
		Assert.Equal("+5", up.Clone.GetComponent<GUIText>().text); // a copy of MainText at the point
		Assert.True(up.Clone.activeSelf && up.Clone.GetComponent<GUIText>().fontSize == 30);
		// Trace: 64.5 - 0.2 - 61 leaves 3.3 s, which rounds up to 4 and so reads "00:04".
		Engine.Run(61f);
		Assert.Equal("00:04", timer.Text_Time.text);
		Assert.Equal(Color.red, timer.Text_Time.color); // red under 5 s
		// The remaining time is now below zero, and the display is expected to stop at "00:00"
		// rather than show a negative value.
		Engine.Run(5f);
		Assert.Equal("00:00", timer.Text_Time.text);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void UtilitiesEndKeepDrawAndLoad()
	{
		var fx = Kit.Obj("fx", null, typeof(ParticleSystem), typeof(CFX_AutoDestructShuriken));
		var fxHide = Kit.Obj("fxHide", null, typeof(ParticleSystem), typeof(CFX_AutoDestructShuriken));
		// With a duration of 1 s, the 0.6 s check below falls during playback and the 1.6 s check
		// falls after it.
		fx.GetComponent<ParticleSystem>().duration = fxHide.GetComponent<ParticleSystem>().duration = 1f;
		fxHide.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		var gone = Kit.Add<OnStartDelete>("gone").gameObject;
		var dribble = Kit.Obj("dribble", null, typeof(Animation), typeof(BallDibble));
		// 32 entries, one for each Unity layer, so that CameraRenderingScript can write the entry
		// for layer 12.
		MainCamera().layerCullDistances = new float[32];
		Kit.Add<CameraRenderingScript>("culling");
		var help = Kit.Add<CFX_InspectorHelp>("help");
		help.Locked = true;
		var themes = Kit.Add<ThemesHandler>("themes");
		var theme = Kit.Obj("theme1", themes.gameObject);
		theme.SetActive(false);
		// Themes is a non-public field, so it is set by reflection; if the field is renamed,
		// GetField returns null and SetValue throws a NullReferenceException.
		typeof(ThemesHandler).GetField("Themes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(themes, new[] { theme });
		var manager = Kit.Add<ThemesManager>("themesManager");
		var paths = Kit.Add<ThemesPathHandler>("themesPath");
		var reporter = Kit.Obj("reporter", null, typeof(Reporter), typeof(ReporterGUI)).GetComponent<Reporter>();
		Kit.Add<SampleInfo>("sampleInfo");
		var keep = new[] { Kit.Add<DontDestroy>("keep").gameObject, Kit.Add<DontDestroyOnLoad>("keepToo").gameObject };
		// A single Step runs Awake and Start on every component added above, and the assertions
		// that follow depend on that one frame.
		Engine.Step();

		Assert.True(gone == null); // OnStartDelete: removed at start
		Near(0.85f, dribble.GetComponent<Animation>()["Take 001"].speed); // dribble clip at 85%
		Assert.Equal(10f, Camera.main.layerCullDistances[12]); // layer 12 culled beyond 10
		Assert.True(theme.activeSelf); // first theme switched on
		Assert.Same(manager, ThemesManager.Instance);
		Assert.Same(paths, ThemesPathHandler.Instance);
		help.SendMessage("Unlock"); // its inspector context menu
		Assert.False(help.Locked);
		// The label is set before the Step so that SampleInfo sees its button pressed when it
		// draws its GUI in that frame.
		GUI.clicked = "http://itween.pixelplacement.com";
		Engine.Step();
		Assert.Contains("http://itween.pixelplacement.com", Application.openedURLs); // SampleInfo's link button
		Engine.Run(0.6f);
		Assert.True(fx != null && fxHide.activeSelf); // particles still playing
		Engine.Run(1f);
		Assert.True(fx == null); // ended: destroyed...
		Assert.True(fxHide != null && !fxHide.activeSelf); // ...or only hidden
		// There is one draw for every frame stepped since the Reporter was added, so the draw
		// count trails Time.frameCount by one.
		Assert.Equal(Time.frameCount - 1, reporter.drawCount); // Reporter drawn every frame

		var web = Kit.Add<OnClickLoadSomething>("web");
		web.ResourceTypeToLoad = OnClickLoadSomething.ResourceTypeOption.Web;
		web.ResourceToLoad = "https://example.com/";
		// A Web resource opens ResourceToLoad as a URL.
		web.OnClick();
		Assert.Contains("https://example.com/", Application.openedURLs);
		var load = Kit.Add<OnClickLoadSomething>("load");
		// The resource type is left at its default here, and the name "Loading" is then loaded as
		// a scene.
		load.ResourceToLoad = "Loading";
		load.OnClick();
		Engine.Step();
		Assert.Equal("Loading", Scene); // the named scene loaded...
		// The scene change destroys load's own object, while both kinds of keep-alive object
		// survive it.
		Assert.True(load == null && keep.All(k => k != null)); // ...keeping the DontDestroy objects
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void NetworkAndShooterHelpersAct()
	{
		var cube = Engine.Prefab(new GameObject("EffectsCube"));
		cube.AddComponent<ClickAndDrag>();
		cube.AddComponent<OnClickDestroy>();
		// PhotonNetwork.Instantiate looks prefabs up by name in this cache, both when spawning on
		// join and for the RPC-destroy cube below.
		PhotonNetwork.PrefabCache["EffectsCube"] = cube;
		var spawner = Kit.Add<OnJoinedInstantiate>("spawner");
		spawner.SpawnPosition = Kit.Obj("spawn").transform;
		spawner.SpawnPosition.position = new Vector3(5f, 0f, 0f);
		spawner.PrefabsToInstantiate = new[] { cube };
		MainCamera().gameObject.AddComponent<InputToEvent>();
		PhotonNetwork.ConnectUsingSettings("1");
		// The connection gets 0.1 s to complete before a room is created, and joining that room is
		// what sets off OnJoinedInstantiate.
		Engine.Run(0.1f);
		PhotonNetwork.CreateRoom("effects", null, null);
		Engine.Step();
		var spawned = GameObject.Find("EffectsCube(Clone)"); // spawned on joining...
		// The distance is checked rather than an exact position, so the check holds whichever
		// direction the spawn offset takes.
		Near(2f, Vector3.Distance(spawner.SpawnPosition.position, spawned.transform.position), 0.001f); // ...2 from the spawn point

		var start = spawned.transform.position;
		// The mouse is pressed at the screen origin and held there for a frame before it moves, so
		// the drag starts on that frame.
		Input.SetMouse(Vector3.zero, true);
		Engine.Step();
		Input.SetMouse(new Vector3(100f, 50f, 0f), true);
		Engine.Run(1f);
		Input.SetMouse(new Vector3(100f, 50f, 0f), false);
		var moved = spawned.transform.position - start; // dragged toward +10 x, +5 z
		// The cursor moved 100 by 50 in screen space; the cube has to follow it partly within 1 s,
		// at twice as far along x as along z, and stay at y = 0.
		Assert.True(moved.x > 2f && moved.x < 10f && Math.Abs(moved.x - 2f * moved.z) < 0.01f && moved.y == 0f);
		var byRpc = PhotonNetwork.Instantiate("EffectsCube", Vector3.zero, Quaternion.identity, 0).GetComponent<OnClickDestroy>();
		byRpc.DestroyByRpc = true;
		PhotonNetwork.PrefabCache.Remove("EffectsCube");
		spawned.GetComponent<OnClickDestroy>().OnClick();
		// One click destroys its cube directly, while the DestroyByRpc one goes through the
		// network; both are gone after one Step.
		byRpc.OnClick();
		Engine.Step();
		Assert.True(spawned == null && byRpc == null); // both clicked away

		// The menus are looked up by type name and driven through MenuBase, whose Press reports
		// whether a button with that label was drawn.
		var token = (MenuBase)Kit.Obj("fbToken").AddComponent(Kit.TypeNamed("AccessTokenMenu"));
		Assert.True(token.Press("Refresh Access Token"));
		var links = (MenuBase)Kit.Obj("fbLinks").AddComponent(Kit.TypeNamed("AppLinks"));
		Assert.Equal(new[] { "Get App Link" }, links.Draw()); // deferred links only on mobile
		Assert.True(links.Press("Get App Link"));

		Kit.Obj("Ring").transform.position = new Vector3(0f, 3f, 5f);
		var gm = Kit.Obj("gameManager");
		gm.SetActive(false);
		GameManager.myScript = gm.AddComponent<GameManager>();
		// Four slots, so that the thrown ball can be stored in slot 1.
		GameManager.myScript.ClothSpereCol = new ClothSphereColliderPair[4];
		var shooter = Kit.Obj("shooter", Kit.Obj("mid", Kit.Obj("pos")), typeof(Animator));
		var ai = shooter.AddComponent<AIController>();
		ai.ballref = Engine.Prefab(Kit.Obj("aiBall", null, typeof(MeshRenderer), typeof(Rigidbody), typeof(SphereCollider)));
		ai.dummyball = Kit.Obj("dummy", shooter);
		var anim = shooter.GetComponent<Animator>();
		// The release event fires halfway through AnimState 1, which is why 0.6 s after Throw is
		// enough for the ball to be out.
		anim.AddClipEvent("AnimState", 1, 0.5f, "BallThrowEventF", 0); // the throw clip's release event
		Engine.Step();
		// Exactly one of the three difficulty flags may be set after Start.
		Assert.Equal(1, new[] { AIController.easy, AIController.medium_diff, AIController.Hard_diff }.Count(d => d));
		AIController.EnableThrow = true;
		ai.Throw();
		Engine.Run(0.6f);
		var ball = GameObject.Find("OpponentBall"); // released with its impulse
		Assert.True(ball.GetComponent<MeshRenderer>().enabled && !ai.dummyball.activeSelf);
		// The velocity is compared exactly, so any change to the impulse numbers breaks this
		// assertion.
		Assert.Equal(new Vector3(0.1f, 6.3f, -6.3f * 5.23f), ball.GetComponent<Rigidbody>().velocity);
		Assert.Same(ball.GetComponent<SphereCollider>(), GameManager.myScript.ClothSpereCol[1].first);
		Engine.Run(0.5f);
		// 1.1 s after Throw the animator is back in state 0.
		Assert.Equal(0, anim.GetInteger("AnimState")); // back to idle after 1 s
		Engine.Run(4.5f);
		// 5.6 s after the first throw, the dummy ball is back and a second throw has begun.
		Assert.True(ai.dummyball.activeSelf && anim.GetInteger("AnimState") == 1); // next throw
		ai.StopThrowing();
		Engine.Run(1.5f);
		// 7.1 s have passed since the first release.
		Assert.True(ball == null); // first ball gone after 6 s
		Assert.Empty(Engine.Exceptions);
	}
}
