// GamePlay: throwing, scoring, the six modes, results and pause, and the game side of starting a mode,
// played through the scene as the host builds it.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test opens GamePlay through the Loading scene with a chosen mode, presses the mode popup's
/// start button, then drives throws with Shot and checks scores, counters and results pages.
/// Scoring as the assertions trace it: a clean basket scores 3, a basket that touches something
/// first scores 2, and a basket made with fire active scores 6.
/// </summary>
public class GamePlayTests : GameTest
{
	/// <summary>
	/// A basket with no other contact. Passed to Shot it gives 3 points, as the "Nice Shot\n3 pts!"
	/// check below shows.
	/// </summary>
	static readonly string[] Clean = { "HoopTrigger1", "HoopTrigger2" };

	/// <summary>Enters GamePlay as MenuManager.LoadGame does, with the mode the mode page stores; a fixed seed keeps the rolls the same.</summary>
	static void Enter(int mode)
	{
		PlayerPrefs.SetInt(MyGamePrefs.SelGameMode, mode);
		LoadingManager.SceneName = "GamePlay";
		SceneManager.LoadScene("Loading");
		Engine.Run(0.2f);
		// Seeded after the scene has loaded, so the rolls made during play start from the same
		// state each run.
		Random.InitState(6);
	}

	/// <summary>The task popup's start button.</summary>
	static void Begin<T>() where T : Component
	{
		((GameObject)typeof(T).GetField("Btn_Start").GetValue(One<T>())).GetComponent<Button>().Click();
	}

	/// <summary>
	/// One throw: a 700 px upward swipe, the given contacts one second later, then the ground one
	/// second after that. With no contacts it is a miss. The last two seconds let the next ball
	/// come into play, so each Shot takes 4 s of game time.
	/// </summary>
	static void Shot(params string[] contacts)
	{
		Do("swipe 500 200 500 900");
		Do("wait 1");
		foreach (var c in contacts) Do("contact " + c);
		Do("wait 1");
		Do("contact Ground");
		Do("wait 2");
	}

	[Fact]
	public void EachModeIsSetUpWithItsNamePanelAndHeroText()
	{
		// Mode 6 is shown on panel 5. Only the tournament's hero text reads "Target : ".
		foreach (var (mode, name, panel, hero) in new[] { (0, "TUTORIAL", 0, "Score : "), (1, "TOURNAMENT", 1, "Target : "), (2, "ARCADE", 2, "Score : "),
			(3, "TIME ATTACK", 3, "Score : "), (4, "SINGLE BALL", 4, "Score : "), (6, "PRACTICE", 5, "Score : ") })
		{
			Program.Start();
			Enter(mode);
			var gm = GameManager.myScript;
			Assert.Equal(name, gm.GameModeName);
			Assert.Equal(hero, gm.heroNameText.text);
			// Exactly one of the six mode panels may be active, and it must be the listed one.
			Assert.Equal(new[] { panel }, Enumerable.Range(0, 6).Where(i => gm.AllModes[i].activeSelf));
			Assert.Empty(Engine.Exceptions);
		}
	}

	[Fact]
	public void SwipeThrowsTheBallWithItsForceAndTheNextBallFollows()
	{
		Enter(2);
		Begin<Tween_ArcadeTask>();
		var ball = Program.BallInPlay();
		Do("swipe 500 200 500 900");
		float y = Swipe.myScript.Value_Y;
		// 700 × 3/4 / 650 ≈ 0.808.
		Assert.InRange(y, 0.8f, 0.81f); // 3/4 of a 700 px drag over 650 px
		// The ball's forward force is the swipe value times the controller's multiplier, compared
		// to three decimal places.
		Assert.Equal(y * SwipeControler.myScript.MultipliValue, BallScript.myScript.BallForce.z, 3);
		Do("wait 1"); // the throw clip's event has thrown it
		var rb = ball.GetComponent<Rigidbody>();
		Assert.False(rb.isKinematic);
		Assert.True(rb.velocity.z > 9f && rb.velocity.y > 4f);
		Assert.Equal(1, GameManager.myScript.TotalShots);
		Assert.False(GameManager.myScript.PlayerDummyBall.activeSelf);
		Do("wait 3");
		// Four seconds after the swipe a different ball is in play and is waiting, kinematic, for
		// the next throw.
		Assert.NotSame(ball, Program.BallInPlay());
		Assert.True(Program.BallInPlay().GetComponent<Rigidbody>().isKinematic);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ContactsScoreCleanTouchedAndBonusBasketsAndFireDoubles()
	{
		Enter(2);
		Begin<Tween_ArcadeTask>();
		Do("swipe 500 200 500 900");
		Do("wait 1");
		Do("contact HoopTrigger1");
		Do("contact HoopTrigger2");
		Assert.Contains("Nice Shot\n3 pts!", Do("show"));
		Assert.True(GameManager.myScript.comboObject.activeSelf);
		Do("wait 1");
		Do("contact Ground");
		Do("wait 2");
		Shot(Clean);
		Shot(Clean); // the third clean basket fills the fire bar; the third shot's reset rolls a board bonus
		Assert.True(ScoreManager.myScript.Is_FireActivate);
		Assert.True(BoardBonusManager.myScript.ShowBonusImg.activeSelf);
		// The rolled bonus adds 2 balls, which shows in the ball count after the next shot.
		Assert.Equal(2, BoardBonusManager.AddBalls);
		Shot(Clean); // 6 with fire, which then ends, and 2 bonus balls; the fourth basket puts up a board bonus
		// 3 + 3 + 3 + 6: the third clean basket lights fire, and only the fourth scores double.
		Assert.Equal(15, ScoreManager.myScript.ScoreCount);
		Assert.Equal("7", ModeArcade.myScript.Text_BallCount.text);
		string board = BoardBonusManager.myScript.Boards[0].name;
		Assert.Contains(board, new[] { "Board_4", "Board_5" });
		// The character after "Board_" is the board's digit, 4 or 5, which is also the bonus it
		// pays.
		int bonus = board[6] - '0';
		Shot(board, "HoopTrigger1", "HoopTrigger2");
		// A board that has been hit is renamed, so the bonus cannot be collected twice.
		Assert.Equal("BoardRigidBody", BoardBonusManager.myScript.Boards[0].name);
		Random.InitState(5); // the sixth shot's reset rolls 10 XP, paid by the next basket
		Shot("Ring", "HoopTrigger1", "HoopTrigger2");
		Shot(Clean);
		Shot("HoopTrigger2"); // no basket without HoopTrigger1
		// The board shot scores 2 plus the bonus, the ring shot 2, the clean shot 3 and the last
		// shot 0.
		Assert.Equal(15 + 2 + bonus + 2 + 3, ScoreManager.myScript.ScoreCount);
		Assert.Equal(bonus, ScoreManager.myScript.TotalBonusScore);
		Assert.Equal(1010, Xp);
		// Five clean baskets count: the first shot, the three Shot(Clean) calls and the clean shot
		// after the ring. The two touched ones are the board and ring shots.
		Assert.Equal(5, PlayerPrefs.GetInt(MyGamePrefs.Total_FLHoops));
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.Total_Hoops));
		// The HoopTrigger2-only shot counts as a miss, taking the count from 7 to 6.
		Assert.Equal("6", ModeArcade.myScript.Text_BallCount.text); // one miss
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>A match picked on the tournament page.</summary>
	static void EnterLevel(int level, int theme = 1)
	{
		// The statics are set before Enter, in the same way the tournament page sets them.
		ModeTournament.CurrentTheme = theme;
		ModeTournament.CurrentLevel = level;
		Enter(1);
		Begin<Tween_TaskTrnmt>();
	}

	[Fact]
	public void TournamentLevelCompletesWithStarsXpAndTheNextLevelUnlocked()
	{
		int xp = Xp;
		EnterLevel(1); // 10 balls, score 6
		Assert.Equal("Score 6 in 10 Balls", One<Tween_TaskTrnmt>().targetText.text);
		// Seven misses use 7 of the 10 balls.
		for (int i = 0; i < 7; i++) Shot();
		// A miss that bounces again before the ball goes, and a basket that bounces back into the net, count once.
		Do("swipe 500 200 500 900");
		Do("wait 2");
		Do("contact Ground");
		Do("wait 1.6");
		// A second ground contact on the same throw still uses one ball.
		Do("contact Ground");
		Do("wait 0.4");
		Shot("HoopTrigger1", "HoopTrigger2", "HoopTrigger2");
		// Nine balls used, one left. The repeated HoopTrigger2 scored one basket of 3.
		Assert.Equal("1", ModeTournament.myScript.Text_ballcount.text);
		Assert.Equal("3 /6", ModeTournament.myScript.Text_TargetScore.text);
		Shot(Clean); // the target reached with the last ball
		Do("wait 1");
		var go = Tween_GOTrnmt.myScript;
		Assert.Equal("LEVEL COMPLETE", go.gametitle.text);
		// Two baskets in ten balls.
		Assert.Equal(" 20%", go.Ratio.text);
		Assert.Equal(xp + 100, Xp);
		Assert.Equal(1, LevelLockers.GetLevelStars(1, 1));
		// Index 1 of theme 1's locks is level 2, now 0, meaning unlocked. A failed level 2 leaves
		// index 2 still locked below.
		Assert.Equal(0, LevelLockers.GetLocks(1)[1]);
		Do("wait 1.5"); // the star's effect comes in drawn in front
		Assert.Equal("StarEffectLC", go.staref1.GetComponent<Renderer>().sortingLayerName);
		Do("tap GameManager.Call_LoadScene_New this"); // NEXT: back to the tournament page
		Do("wait 0.2");
		Assert.Equal("Menu_new", Scene);
		Assert.True(Tween_TournamentMode.myscript.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TimedTournamentLevelFailsWhenTimeRunsOutAndLevel20UnlocksTheNextTheme()
	{
		EnterLevel(2); // 60 s, score 8
		// 3 points against a target of 8, so running out the 60 s fails the level.
		Shot(Clean);
		Do("wait 60");
		Assert.Equal("LEVEL FAIL", Tween_GOTrnmt.myScript.gametitle.text);
		Assert.Equal(1, LevelLockers.GetLocks(1)[2]);
		Program.Start();
		EnterLevel(20); // 60 s, score 26
		for (int i = 0; i < 8; i++) Shot(Clean);
		Do("wait 3");
		Assert.Equal("LEVEL COMPLETE", Tween_GOTrnmt.myScript.gametitle.text);
		// Finishing level 20 of theme 1 unlocks theme 2.
		Assert.Equal(0, LevelLockers.CheckThemeLock(2));
		Program.Start();
		EnterLevel(20, 3); // 90 s, score 34: the last level has no next, so playing on plays it again
		for (int i = 0; i < 10; i++) Shot(Clean);
		Do("wait 3");
		Assert.Equal("LEVEL COMPLETE", Tween_GOTrnmt.myScript.gametitle.text);
		Do("tap GameManager.OnReplayLevelCLick");
		Do("wait 0.2");
		// The replay reloads GamePlay with the same theme and level, not a following one.
		Assert.Equal((3, 20, "GamePlay"), (ModeTournament.CurrentTheme, ModeTournament.CurrentLevel, Scene));
		Assert.Equal(34, ModeTournament.myScript.currentLevelTarget.score);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AMissEndsFireAndTheNextFireLastsTwoBaskets()
	{
		Enter(6);
		Begin<Tween_Practice>();
		for (int i = 0; i < 3; i++) Shot(Clean);
		Assert.True(ScoreManager.myScript.Is_FireActivate);
		Shot();
		Assert.False(ScoreManager.myScript.Is_FireActivate);
		for (int i = 0; i < 3; i++) Shot(Clean);
		Assert.True(ScoreManager.myScript.Is_FireActivate);
		Shot(Clean);
		// Three clean baskets score 9 with fire lit only after the third. The miss puts fire out,
		// the next three score 9 again, and the fire basket scores 6 and ends fire.
		Assert.Equal(9 + 9 + 6, ScoreManager.myScript.ScoreCount);
		Assert.False(ScoreManager.myScript.Is_FireActivate);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ArcadeEndsWhenItsBallsAreMissedWithHighScoreAndLeaderboard()
	{
		Enter(2);
		Begin<Tween_ArcadeTask>();
		Shot(Clean);
		for (int i = 0; i < 5; i++) Shot();
		// One basket and five misses empty the count, so arcade starts here with six balls.
		Assert.Equal("0", ModeArcade.myScript.Text_BallCount.text);
		Do("wait 3");
		Assert.True(Tween_GOTrnmt.myScript.GOTrnmtObj.activeSelf);
		// The three points of the single basket become the stored arcade best.
		Assert.Equal(3, PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade));
		Assert.Equal(3, playfab_obj._playerScores[0]); // pushed and read back from the leaderboard
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TimeAttackCountsDownAndEndsAtZero()
	{
		Enter(3);
		Begin<Tween_TaskTimeAttack>();
		Shot(Clean);
		// The 60 s clock less the 4 s one Shot spends, shown as minutes:seconds.
		Assert.Equal("00:56", ModeTimeAttack.myScript.Text_Time.text);
		Shot(Clean);
		Do("wait 56");
		// The clock stops at zero rather than going negative. The extra 4 s let the results page
		// appear.
		Assert.Equal("00:00", ModeTimeAttack.myScript.Text_Time.text);
		Do("wait 4");
		// Two clean baskets: 3 + 3.
		Assert.Equal(" 6", Tween_GOTrnmt.myScript.TotalHighScore.text);
		Assert.Equal(6, PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SingleBallEndsAtTheFirstMiss()
	{
		Enter(4);
		Begin<Tween_TaskSingleBall>();
		Shot(Clean);
		Shot(Clean);
		// The first miss ends the run. Two clean baskets give the stored 6.
		Shot();
		Do("wait 3");
		Assert.Equal("SINGLE BALL", Tween_GOTrnmt.myScript.GameMode.text);
		Assert.Equal(6, PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PracticeKeepsGivingBalls()
	{
		Enter(6);
		Begin<Tween_Practice>();
		// Four misses in a row neither end practice nor stop new balls from coming.
		for (int i = 0; i < 4; i++) Shot();
		Shot(Clean);
		Assert.Equal(3, ScoreManager.myScript.ScoreCount);
		Assert.NotNull(Program.BallInPlay());
		Assert.False(Tween_GOTrnmt.myScript.GOTrnmtObj.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TutorialShowsItsHelpAndEndsAfterThreeGoals()
	{
		Enter(0);
		Begin<Tween_Tutorial>();
		Do("wait 1.5");
		var help = HelpManager.myScript;
		Assert.True(help.HelpHand.activeSelf && help.UpBar.activeSelf);
		Shot(Clean); // the first basket ends the shooting step and sets the 3 goals
		Assert.Equal("Let's aim for 3 Goals!", help.Text_UpBar.text);
		// The goal counter starts from 0 once the goals are set, so the first basket is not
		// counted.
		Assert.Equal(0, help.BasketCount);
		Shot(Clean);
		Shot();
		Shot(Clean);
		Shot(Clean);
		// The miss between the baskets leaves the counter at three baskets.
		Assert.Equal(3, help.BasketCount);
		// The completion panel has finished scaling in to full size.
		Assert.Equal(Vector3.one, help.Compl_TutObj.transform.localScale);
		Assert.True(GameManager.myScript.Is_GameToDummy);
		Assert.Null(Program.BallInPlay());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ResultsPageReplaysAndGoesHome()
	{
		Enter(4);
		Begin<Tween_TaskSingleBall>();
		Shot();
		Do("wait 3");
		Assert.Equal("TRY AGAIN", Tween_GOTrnmt.myScript.Btn_Retry.GetComponentInChildren<Text>().text);
		// On this results page the button reloads GamePlay. After a completed tournament level the
		// same tap returns to the menu.
		Do("tap GameManager.Call_LoadScene_New this");
		Do("wait 0.2");
		Assert.Equal("GamePlay", Scene);
		Assert.False(Tween_GOTrnmt.myScript.GOTrnmtObj.activeSelf);
		Do("tap GameManager.homeBtnClicked_New");
		Do("wait 0.2");
		Assert.Equal("Menu_new", Scene);
		// The menu can tell it was entered through the home button.
		Assert.True(Tween_Menu.clickedHomeBtn);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PauseStopsTimeAndMusicAndResumeRestoresThem()
	{
		Enter(3);
		Begin<Tween_TaskTimeAttack>();
		Do("wait 1");
		Do("tap PauseManager.Pause_In");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(SoundManager.myScript.playareasnd.isPlaying);
		Assert.Contains("Text_GameMode=\"TIME ATTACK\"", Do("show"));
		string left = ModeTimeAttack.myScript.Text_Time.text;
		Do("wait 5");
		// The countdown text does not change while the time scale is 0.
		Assert.Equal(left, ModeTimeAttack.myScript.Text_Time.text);
		Do("tap PauseManager.Pause_Out");
		// Resuming puts the scale back to 1, not to an earlier value.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(SoundManager.myScript.playareasnd.isPlaying);
		Assert.False(PauseManager.myScript.PausePage.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}
}
