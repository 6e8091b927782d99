// Scenes GamePlay and Multiplayer_gameplay, built as the scene files would hold them.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class GameScene
{
	/// <summary>The shooter's Animator parameter (GameManager.PlayeAnimState): 1 plays the throw clip, 0 the idle one.</summary>
	public const string AnimState = "State";

	public static void Build(bool multiplayer)
	{
		// Creation order is Awake/Start order: what sets a static in Awake/Start comes before its readers.
		// playfab_obj (its mee) comes from the menu's kept LanguageSetup object, CharacterMat_Load (the shop's skins) from the menu too.
		// Each source has its clip: the music tracks loop, the effects are short.
		foreach (var source in Kit.Fill(Kit.Add<SoundManager>("SoundManager")).GetComponentsInChildren<AudioSource>())
		{
			source.clip = new AudioClip { name = source.name, length = 1f };
			source.loop = source.name == "playareasnd" || source.name == "atstartsnd" || source.name == "selectionpagesnd";
			source.playOnAwake = false;
		}
		// ModeTournament.Start reads the level table in the first frame: the menu's AllLevelsData has loaded it.
		// Multiplayer_gameplay's own objects go here, before GameManager, whose Start reads them; the AI
		// shooter's objects are GameManager's fields (AiShooter, below).
		if (multiplayer) Multiplayer();

		// ModeTournament.Start shows its level's panels in every mode; Tween_PlayArea.Start then sets the mode's own.
		var trn = Kit.Add<ModeTournament>("ModeTournament");
		trn.BallCount = 100; // the inspector's count, kept by levels with no ball limit
		var area = Kit.Fill(Kit.Add<Tween_PlayArea>("PlayArea"), "Panel1!", "Panel2!", "Panel3!", "Panel4!", "_mPDetails!", "Btn_Pause+Button");
		trn.Panel1 = area.Panel1; trn.Panel2 = area.Panel2; trn.Panel3 = area.Panel3; trn.Panel4 = area.Panel4;
		Kit.Fill(trn);
		Into(area.Panel1, trn, "Logo_Timer", "Text_TtlTimeLeft", "Text_Time");
		Into(area.Panel2, trn, "Text_TtlBallsLeft", "Text_ballcount");
		Into(area.Panel3, trn, "Text_TtlTargetScore", "Text_TargetScore");
		Into(area.Panel4, trn, "Text_TtlGoals", "Text_Goals");
		var arc = Kit.Add<ModeArcade>("ModeArcade");
		arc.Panel1 = area.Panel2;
		Into(area.Panel2, Kit.Fill(arc), "Logo_Ball", "Text_TtlBallCount", "Text_BallCount");
		var tim = Kit.Add<ModeTimeAttack>("ModeTimeAttack");
		tim.Panel1 = area.Panel1; tim.TimerTimeInSec = 60; tim.BallCount = 1;
		Into(area.Panel1, Kit.Fill(tim), "Text_TtlTimeLeft", "Text_Time");
		var sgl = Kit.Add<ModeSingle>("ModeSingle");
		sgl.Panel1 = area.Panel2; sgl.BallCount = 1;
		Into(area.Panel2, Kit.Fill(sgl), "Logo_Ball", "Text_TtlBallCount", "Text_BallCount");
		var prc = Kit.Add<ModePractise>("ModePractise");
		prc.BallCount = 1;
		var tut = Kit.Add<ModeTutorial>("ModeTutorial");
		tut.BallCount = 1;
		Kit.Fill(Kit.Add<HelpManager>("HelpManager"), "HelpHand!", "HelpArrow!", "HelpBarText!", "UpBar!", "Baskets:3+Image").Compl_TutObj.transform.localScale = new Vector3(0, 0, 1);
		Kit.Fill(Kit.Add<Tween_Contrl>("Controls"));
		// Each task popup's start button: the popup out, the mode started (which brings the controls in).
		var t1 = Task<Tween_TaskTrnmt>(); Start(t1.Btn_Start, t1.Task_Out, trn.StartTournment);
		var t2 = Task<Tween_ArcadeTask>(); Start(t2.Btn_Start, t2.Task_Out, arc.Start_Aracde);
		var t3 = Task<Tween_TaskTimeAttack>(); Start(t3.Btn_Start, t3.Task_Out, tim.Start_TimeAttack);
		var t4 = Task<Tween_TaskSingleBall>(); Start(t4.Btn_Start, t4.Task_Out, sgl.Start_SingleBall);
		var t5 = Task<Tween_Practice>(); Start(t5.Btn_Start, t5.Task_Out, prc.Start_Practise);
		var t6 = Task<Tween_Tutorial>(); Start(t6.Btn_Start, t6.Tutorial_Out, tut.Start_Tutorial);
		// The ask-help popup starts closed, as PopUp_In opens it: no size, its camera off, the backdrop hidden.
		var ask = Kit.Fill(Kit.Add<Tween_AskHelp>("Tween_AskHelp"), "PopUpCamera+Camera", "AlphaObj+Image+AlphaScriptIsFrom!");
		ask.PopUpObj.transform.localScale = Vector3.zero;
		ask.PopUpCamera.GetComponent<Camera>().enabled = false;

		Kit.Add<Swipe>("Swipe").SwipeTime = 0.8f;
		var sc = Kit.Fill(Kit.Add<SwipeControler>("SwipeControler"), "-ForceBar", "ForceBars:2", "PointerMarks:2");
		sc.MultipliValues = new[] { 10f, 12f }; sc.ValuesIn_Y = new[] { 5f, 5.5f }; sc.ValuesIn_Z = new[] { 8f, 9f };
		Kit.Fill(Kit.Add<ScoreManager>("ScoreManager"));
		var fx = Kit.Fill(Kit.Add<Text_EffectManager>("Text_EffectManager"), "Text_EffectObj1+Text+TextUPtween", "Text_EffectObj2+Text+TextUPtween", "-Text_TextToShow");
		foreach (var t in new[] { fx.Text_EffectObj1, fx.Text_EffectObj2 }) Engine.Prefab(t).GetComponent<TextUPtween>().Is_Pos1 = true;

		// The hoop: colliders named and tagged as BallScript reads them.
		var hoop = Kit.Obj("Hoop");
		Collider Col(string name, string tag, bool trigger = false)
		{
			var c = Kit.Add<BoxCollider>(name, hoop);
			c.tag = tag; c.isTrigger = trigger;
			return c;
		}
		Col("Ring", "Ring"); Col("Ground", "Ground"); Col("HoopTrigger1", "HoopTrigger1", true); Col("HoopTrigger2", "HoopTrigger2", true);
		var bonus = Kit.Add<BoardBonusManager>("BoardBonusManager");
		// The boards are named as RemoveBouns names them; ApplyBouns4/5 rename them Board_4/Board_5 while a bonus is up.
		bonus.Boards = Enumerable.Range(0, 4).Select(i => Col("BoardRigidBody", "Board").gameObject).ToArray();
		bonus.BoardsPlate = new[] { "Plate_4", "Plate_5" }.Select(n => Kit.Add<SpriteRenderer>(n, hoop).gameObject).ToArray();
		bonus.DefaultColor = Color.white;
		Kit.Fill(bonus, "ShowBonusImg+SpriteRenderer", "ballsBonus:2", "xpBonus:2", "timeBonus:3", "scoreBonus:3");

		var pause = Kit.Fill(Kit.Add<PauseManager>("PauseManager"), "PausePage!");
		Into(pause.PausePage, pause);
		// The star effects are particles that particaleFront draws in front, each shown as its star comes in.
		var go = Kit.Fill(Kit.Add<Tween_GOTrnmt>("Tween_GOTrnmt"), "GOTrnmtObj!", "st1!", "st2!", "st3!", "highscores_obj!",
			"staref1+ParticleSystem+Renderer+particaleFront!", "staref2+ParticleSystem+Renderer+particaleFront!", "staref3+ParticleSystem+Renderer+particaleFront!");
		Kit.Add<Text>("Text", go.Btn_Retry);
		Into(go.GOTrnmtObj, go);
		Into(go.GOTrnmtObj, go, "Btn_Retry", "Btn_Menu");

		var gm = Kit.Add<GameManager>("GameManager");
		if (multiplayer) AiShooter(gm);
		gm.PlayeAnimState = AnimState;
		gm.PlayerObject = Kit.Obj("PlayerObject", gm.gameObject);
		gm.PlayerBallPos = Kit.Obj("PlayerBallPos", gm.PlayerObject);
		gm.MainPlayers = new GameObject[5];
		gm.PlayerSAnims = new Animator[5];
		for (int i = 0; i < 5; i++)
		{
			// The player's animated object: its throw clip's events reach BallThrowEvent on the same object.
			var anim = (gm.MainPlayers[i] = Skinned("Player" + (i + 1), gm.PlayerObject)).AddComponent<Animator>();
			anim.gameObject.AddComponent<BallThrowEvent>();
			anim.AddClipEvent(AnimState, 1, 0.1f, "BallTrowStarted");
			anim.AddClipEvent(AnimState, 1, 0.5f, "BallThrowEventF");
			anim.AddClipEvent(AnimState, 0, 0.3f, "PlayBounceSound");
			gm.PlayerSAnims[i] = anim;
		}
		gm.DummyChar = Kit.Obj("DummyChar", gm.gameObject);
		gm.DummyCharacters = Enumerable.Range(1, 5).Select(i => Skinned("Dummy" + i, gm.DummyChar)).ToArray();
		var ball = Kit.Obj("PlayerBall", null, typeof(MeshRenderer), typeof(SphereCollider), typeof(Rigidbody), typeof(AudioSource));
		ball.GetComponent<Rigidbody>().isKinematic = true;
		Kit.Fill(ball.AddComponent<BallScript>(), "Effect_Fire!", "Effect_Magic!");
		gm.PlayerBall = Engine.Prefab(ball);
		Kit.Fill(gm, "-PlayerAnim", "-PlayerDummyBall", "-BallClone", "-Ai_BallClone", "PlayersDummyBalls+MeshRenderer+DummyBallScript",
			"DummyPlayerBall+MeshRenderer", "MainCamera+Camera+SplineController+SplineInterpolator+CameraShake", "DummyCamera+Camera",
			"PlayerPosRanges:2", "Pos_Cam:1", "HoopNets:1+Cloth", "Courts:4!", "AllModes:6", "comboObject+Image!");
		gm.MainCamera.tag = "MainCamera";
		foreach (var d in gm.PlayersDummyBalls) Kit.Fill(d.GetComponent<DummyBallScript>(), "FireEffect!", "MagicEffect!");
	}

	/// <summary>The match: its manager with the search page and the network avatars, the Photon connection, the result page.</summary>
	static void Multiplayer()
	{
		var match = Kit.Fill(Kit.Add<BasketMultiPlayerManager>("BasketMultiPlayerManager"), "SearchingPage!", "PlayerImages:6", "-OtherPlayer",
			"newPlayerObject+PhotonView+OnNetworkReceiver+posCheck", "newPlayerObject2+posCheck",
			"_mball1+MeshRenderer+SphereCollider+Rigidbody+OppBallScript", "_mball2+MeshRenderer+SphereCollider+Rigidbody+OppBallScript");
		Kit.Obj("searching_opponent", match.SearchingPage, typeof(Text), typeof(setLanguageText));
		// The master's avatar carries the receiver of the match's RPCs, over the avatar's own PhotonView.
		var receiver = match.newPlayerObject.GetComponent<OnNetworkReceiver>();
		foreach (var (field, value) in new (string, object)[] { ("_photon", receiver.GetComponent<PhotonView>()), ("myTransform", receiver.transform) })
			typeof(OnNetworkReceiver).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(receiver, value);
		foreach (var avatar in new[] { match.newPlayerObject, match.newPlayerObject2 }) Kit.Fill(avatar.GetComponent<posCheck>(), "-_opball");
		Kit.Add<OnConnectionHandler>("OnConnectionHandler");

		// The result page: texts on the page, the rematch answer on its confirm popup.
		var lc = Kit.Fill(Kit.Add<MultiplayerLevelComplete>("MultiplayerLevelComplete"), "gamepage!", "remacthPop!", "ComformPop!", "rematchBtn+Button",
			"changeHeroPic+Image", "changeOpponentPic+Image", "youWonImg!", "youLostImg!", "matchDrawImg!", "winningBadge!", "paperBlaseEffect!", "heroWonEffect!",
			"oppenentWonEffect!", "heroBadge!", "oppBadge!", "sharingPopupNew!", "areYouSurePopupNew!");
		Into(lc.gamepage, lc);
		Into(lc.ComformPop, lc, "_infoTxt");
		Into(lc.sharingPopupNew, lc, "sharepopuptext");
		Into(lc.ratingPopupNew, lc, "ratepopuptext");
	}

	/// <summary>GameManager's AI shooter: on its range, turned by AiposMid; the throw clip's event reaches AiBallThrowEvent, which throws the AI ball.</summary>
	static void AiShooter(GameManager gm)
	{
		gm.AiposMid = Kit.Obj("AiposMid");
		gm.AiPlayerPosRanges = Kit.Obj("AiPlayerPosRanges", gm.AiposMid);
		gm.AiPlayerObj = Kit.Obj("AiPlayerObj", gm.AiPlayerPosRanges);
		gm.AiPlayerObj.SetActive(false);
		gm.AiPlayerAnim = Kit.Add<Animator>("AiPlayer", gm.AiPlayerObj);
		gm.AiPlayerAnim.gameObject.AddComponent<AiBallThrowEvent>();
		gm.AiPlayerAnim.AddClipEvent("AnimState", 1, 0.5f, "BallThrowEventF");
		gm.AiPlayerBallPos = Kit.Obj("AiPlayerBallPos", gm.AiPlayerAnim.gameObject);
		gm.AiPlayerDummyBall = Kit.Obj("AiPlayerDummyBall", gm.AiPlayerAnim.gameObject);
		var ball = Kit.Obj("AiPlayerBall", null, typeof(MeshRenderer), typeof(SphereCollider), typeof(Rigidbody), typeof(AiBallScript));
		ball.GetComponent<Rigidbody>().isKinematic = true;
		Kit.Obj("Effect_Fire", ball).SetActive(false);
		gm.AiPlayerBall = Engine.Prefab(ball);
	}

	static T Task<T>() where T : Component
	{
		return Kit.Fill(Kit.Add<T>(typeof(T).Name), "AlphaBg+Image+AlphaScriptIsFrom", "Btn_Start+Button");
	}

	/// <summary>A start button's OnClick list, as the scene wires it.</summary>
	static void Start(GameObject button, params UnityAction[] calls)
	{
		foreach (var c in calls) button.GetComponent<Button>().onClick.AddListener(c);
	}

	/// <summary>Puts the objects of a component's fields (all its Text fields when none are named) under a parent, as the scene nests them.</summary>
	static void Into(GameObject parent, Component c, params string[] fields)
	{
		var fs = fields.Length > 0 ? fields.Select(n => c.GetType().GetField(n)) : c.GetType().GetFields().Where(f => f.FieldType == typeof(Text));
		foreach (var f in fs)
		{
			var v = f.GetValue(c);
			(v as GameObject ?? ((Component)v).gameObject).transform.SetParent(parent.transform, false);
		}
	}

	static GameObject Skinned(string name, GameObject parent)
	{
		var go = Kit.Obj(name, parent);
		go.AddComponent<SkinnedMeshRenderer>().sharedMaterials = Enumerable.Range(0, 5).Select(i => new Material()).ToArray();
		return go;
	}
}
