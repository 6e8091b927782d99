/*
 * Runs one tournament level chosen by the static CurrentTheme and CurrentLevel, which outlive
 * scene loads and carry the choice in. Start turns them into a global index from 1 to 60, builds
 * that level's TournamentTarget from AllLevelsData and shows a panel for each target kind it uses;
 * SetPlayArea and StartTournment follow before play. During play UpdateGoals, CheckGameStatus and
 * the timer all go through CheckScoreAndGoals, which records a win at most once per load, advances
 * the level or unlocks the next theme, and ends the round. Results reach the end popup two seconds
 * later through pendingResult.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeTournament : MonoBehaviour
{
    public static ModeTournament myScript;
    public int BallCount;
    
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;
    public GameObject Panel4;
    public GameObject Logo_Timer;
    public Text Text_TtlTimeLeft;
    public Text Text_TtlBallsLeft;
    public Text Text_TtlTargetScore;
    public Text Text_TtlGoals;
    public Text Text_Time;
    public Text Text_ballcount;
    public Text Text_TargetScore;
    public Text Text_Goals;

    public int[] TargetScore;
    public int[] TargetTime;

    public static int CurrentLevel = 1;
    public static int CurrentTheme = 1;

    /// <summary>
    /// Targets are kept by global index, so 61 slots leave indices 1 to 60 for three themes of 20
    /// levels.
    /// </summary>
    public static TournamentTarget[]
        targets = new TournamentTarget[61];

    public float TimerTimeInSec;
    public float TimerTimeTemp;
    int min = 0;
    int sec = 0;
    public bool Is_TimerStart = false;

    public bool Is_NeedToSetNextLevel;
    /// <summary>
    /// The level being played; its time, balls, score and goals each count only when above zero,
    /// and the -1 arguments in CreateLevels mark a kind that does not apply.
    /// </summary>
    public TournamentTarget currentLevelTarget;

    private bool Is_LevelRecorded = false;
    private bool lvfailed = false;
	public bool timeval = false;
    /// <summary>
    /// Holds the result for the delayed popup, because Invoke cannot pass arguments.
    /// </summary>
    private string pendingResult;

    public string timeTextNew;

    void Awake()
    {
        myScript = this;
    }

    private void CreateLevels()
    {
       
        for (int i = 0; i < 2; i++)
        {
            switch (i)
            {
                //TournamentTarget(float time, int balls, int score, int goals)
                //1st level balls and goals
                case 0:
                    targets[0] = new TournamentTarget(-1, 2, -1, 1);
                    break;
                //2nd level time
                case 1:
                    targets[1] = new TournamentTarget(60, -1, -1, 2);
                    break;
                //3rd level balls and score
                case 2:
                    targets[2] = new TournamentTarget(-1, 5, 10, -1);
                    break;
                //4th level balls and goals
                case 3:
                    targets[3] = new TournamentTarget(-1, 10, -1, 4);
                    break;
                //5th level balls and goals
                case 4:
                    targets[4] = new TournamentTarget(-1, 10, -1, 4);
                    break;
                //6th level balls and goals
                case 5:
                    targets[5] = new TournamentTarget(-1, 10, -1, 4);
                    break;
            }
        }
    }

    void Start()
    {
		timeval = false;
		// Converts the level within the theme into a global index: theme 2 level 5 becomes 25, and
		// theme 3 level 5 becomes 45. Level 21 of theme 3, left by completing its last level, has no
		// next theme, so the last level, 60, is played again.
		if (CurrentTheme == 2)
        {
            CurrentLevel = CurrentLevel + 20;
        }
        if(CurrentTheme == 3)
        {
			CurrentLevel = Mathf.Clamp(CurrentLevel + 40, 41, 60);
		}
        print("getting level no:" + CurrentLevel);
        AllLevelsData.GetMyLeveldata(CurrentLevel);
        // The level's values are read from AllLevelsData right after GetMyLeveldata and stored at
        // the global index.
        targets[CurrentLevel] = new TournamentTarget(AllLevelsData.BB_time, AllLevelsData.BB_balls, AllLevelsData.BB_Score, AllLevelsData.BB_goals);
        // Converts back to a level within its theme, which also rolls over: theme 1 level 21, left
        // by finishing level 20, stays 21 above, falls in 21 to 40 here and becomes theme 2 level
        // 1; theme 2 level 21 goes to 41 and becomes theme 3 level 1.
        if (CurrentLevel > 0 && CurrentLevel <= 20)
        {
            CurrentTheme = 1;
        }
        if (CurrentLevel > 20 && CurrentLevel <= 40)
        {
			CurrentLevel = CurrentLevel - 20;
			CurrentTheme = 2;
        }
        if(CurrentLevel > 40 && CurrentLevel <= 60)
        {
			CurrentLevel = CurrentLevel - 40;
			CurrentTheme = 3;
        }

		// Rebuilds the same global index: theme 2 level 5 was stored at 25 and is read back as 5 +
		// 20.
		currentLevelTarget = targets[CurrentLevel + (CurrentTheme - 1) * 20];
        // Levels without a ball limit keep the BallCount already on the component.
        if (currentLevelTarget.balls > 0)
        {
            BallCount = currentLevelTarget.balls;
        }
        // Is_LevelRecorded lets each level load record completion only once.
        Is_LevelRecorded = false;
        AlignPanels();
        GameManager.myScript.gamestart = false;
    }

    void AlignPanels()
    {
        // All panels are hidden first, then one ShowPanel call is made for each target kind the
        // level uses, with the 1 in a different argument position for each kind.
        Tween_PlayArea.myScript.HideAllPanels();
        if (currentLevelTarget.time > 0)
        {
            Tween_PlayArea.myScript.ShowPanel(1, 0, 0, 0);
        }
        if (currentLevelTarget.balls > 0)
        {
            Tween_PlayArea.myScript.ShowPanel(0, 1, 0, 0);
        }
        if (currentLevelTarget.score > 0)
        {
            Tween_PlayArea.myScript.ShowPanel(0, 0, 1, 0);
        }
        if (currentLevelTarget.goals > 0)
        {
            Tween_PlayArea.myScript.ShowPanel(0, 0, 0, 1);
        }
    }

    public void Update()
    {
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTournament)
        {
            if (currentLevelTarget.time > 0)
            {
                TimeCal();
            }

        }
    }

    public void UpdateGoals()
    {
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTournament)
        {
            if (currentLevelTarget.balls > 0)
            {
                Text_ballcount.text = BallCount.ToString();
            }
            if (currentLevelTarget.goals > 0)
            {
                // Shows the goals still needed: a target of 4 with 1 basket scored shows 3.
                Text_Goals.text = (currentLevelTarget.goals - GameManager.myScript.TotalBaskets).ToString();
                CheckScoreAndGoals();
            }
            if (currentLevelTarget.score > 0)
            {
                // When a level has both goals and score, CheckScoreAndGoals runs twice here; the
                // second run records nothing new because Is_LevelRecorded is already set.
                CheckScoreAndGoals();    
            }
        }
        // The score label is refreshed only while its panel is active, in the form "score
        // /target".
        if(Text_TargetScore.transform.parent.gameObject.activeInHierarchy)
            Text_TargetScore.text = ScoreManager.myScript.ScoreCount + " /" + currentLevelTarget.score.ToString();
    }

    public void SetPlayArea()
    {
        // Each target kind the level uses gets its panel switched on and its starting text; kinds
        // at zero or below are left as they were.
        if (currentLevelTarget.time > 0)
        {
            Panel1.gameObject.SetActive(true);
            Logo_Timer.gameObject.SetActive(true);
            Text_TtlTimeLeft.text = "Time Left : ";
        }
        if (currentLevelTarget.balls > 0)
        {
            Panel2.gameObject.SetActive(true);
            Text_TtlBallsLeft.text = "Balls Left : ";
            Text_ballcount.text = currentLevelTarget.balls.ToString();
        }
        if (currentLevelTarget.score > 0)
        {
            Panel3.gameObject.SetActive(true);
            Text_TtlTargetScore.text = "Target: ";
            Text_TargetScore.text = "0/" + currentLevelTarget.score.ToString();
        }
        if (currentLevelTarget.goals > 0)
        {
            Panel4.gameObject.SetActive(true);
            Text_TtlGoals.text = "Target:";
            Text_Goals.text = currentLevelTarget.goals.ToString();
        }
        Tween_TaskTrnmt.myScript.Task_In();
    }

    public void StartTournment()
    {
        SoundManager.myScript.ballgrnd_hitsnd.volume = 0.45f;
        GameManager.myScript.Is_DummyToGame = true;
        GameManager.myScript.Is_GameStarted = true;
        GameManager.myScript.Is_GameToDummy = false;
        GameManager.myScript.DummyChar.gameObject.SetActive(false);
        GameManager.myScript.SetPlayerPosition();

        // An untimed level loads its non-positive time here, but Update never ticks it.
        TimerTimeTemp = currentLevelTarget.time;
        Is_TimerStart = true;
        GameManager.myScript.gamestart = true;
    }

    public void NextLevelSet()
    {
        // Returns to the dummy character and shows the task intro again; currentLevelTarget is not
        // changed here.
        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();

        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();
        Tween_TaskTrnmt.myScript.Task_In();

        Swipe.myScript.SwipeReset();
    }

    public void ShowGO()
    {
        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();
        Swipe.myScript.SwipeReset();
        // The popup opens two seconds later with no result argument.
        Invoke("showLevelCompletePopup5", 2.0f);
    }

    void showLevelCompletePopup5()
    {
        Tween_GOTrnmt.myScript.GO_In();
    }

    public void CheckGameStatus()
    {
        // Running out of balls is a failure only if the level's completion is not recorded, by
        // this check or by the UpdateGoals just before it (Is_LevelRecorded).
        if (BallCount <= 0)
        {
            print("Game Over Balls : " + BallCount);
            // The last ball can still win: if it met the target, this call records completion and
            // the failure below is skipped.
            bool completed = CheckScoreAndGoals();
            if (Is_LevelRecorded == false)
            {
                Call_GameOver("fail");
            }
            print("IS GOAL RESCH COMP:" + completed);
        }
    }

    private bool CheckScoreAndGoals()
    {
        bool recordedNow = false;
        bool targetMet = false;
        // Three target shapes: score only compares ScoreManager's score, goals only compares
        // GameManager's basket total, and when both are set the basket total alone decides.
        if (currentLevelTarget.score > 0 && currentLevelTarget.goals <= 0 && ScoreManager.myScript.ScoreCount >= currentLevelTarget.score)
        {
            targetMet = true;
        }
        if (currentLevelTarget.goals > 0 && currentLevelTarget.score <= 0 && GameManager.myScript.TotalBaskets >= currentLevelTarget.goals)
        {
            targetMet = true;
        }
        if (currentLevelTarget.goals > 0 && currentLevelTarget.score > 0 && GameManager.myScript.TotalBaskets >= currentLevelTarget.goals)
        {
            targetMet = true;
        }
        if (targetMet == true)
        {
            // Stopping the round also stops TimeCal, whose outer check needs Is_GameStarted.
            GameManager.myScript.Is_GameStarted = false;
            // CurrentLevel is the level within the theme here, 1 to 20 after Start; completing
            // level 7 shows the "complete" popup, moves CurrentLevel to 8 and calls
            // LevelLockers.UnlockLevelLock with the theme and 8.
            if (CurrentLevel < 20 && Is_LevelRecorded == false)
            {
                Call_GameOver("complete");
                Is_LevelRecorded = true;
                CurrentLevel++;
				LevelLockers.UnlockLevelLock(CurrentTheme, CurrentLevel);
				recordedNow = true;
            }
            // Is_LevelRecorded, set in the branch above, stops this branch from also firing after
            // level 19 has just been raised to 20.
            if(CurrentLevel == 20 && Is_LevelRecorded == false)
            {
				Call_GameOver("complete");
				Is_LevelRecorded = true;
				// CurrentLevel becomes 21, which Start, if it runs again with these values, turns
				// into level 1 of the following theme, or level 60 again in theme 3.
				CurrentLevel++;
                // Finishing level 20 of theme 1 or 2 unlocks the next theme; theme 3 unlocks
                // nothing. The menu's tournament page is not loaded here; it reads the lock when it opens.
                if(CurrentTheme == 1)
                {
					LevelLockers.UnLockTheme(2);
                }
                else if(CurrentTheme == 2)
				{
					LevelLockers.UnLockTheme(3);
				}
				recordedNow = true;
			}
            // These run on every call that finds the target met, recorded or not, and the
            // play-area sound is stopped two seconds later.
            GameManager.myScript.Isplayerreset = false;
            GameManager.animsnd = false;
            Invoke("Callsndoff", 2f);
        }
        // True only on the call that records completion; later calls with the target still met
        // return false.
        return recordedNow;
    }

    void Callsndoff()
    {
        SoundManager.myScript.playareasnd.Stop();
    }

    public void Call_GameOver(string result = null)
    {
        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();
        Swipe.myScript.SwipeReset();
        // Stored because the popup is opened by Invoke two seconds later; a second call within
        // that time replaces the result.
        pendingResult = result;
        Invoke("showLevelCompletePopup6", 2.0f);
    }

    void showLevelCompletePopup6()
    {
        Tween_GOTrnmt.myScript.GO_In(pendingResult);
    }

    private void TimeCal()
    {
        if (GameManager.myScript != null)
        {
            if (Is_TimerStart == true && GameManager.myScript.Is_GameStarted == true)
            {
                if (TimerTimeTemp > 0)
                {
                    TimerTimeTemp -= Time.deltaTime;
                    min = Mathf.CeilToInt(TimerTimeTemp) / 60;
                    sec = Mathf.CeilToInt(TimerTimeTemp) % 60;
                    Text_Time.text = "" + min.ToString("00") + ":" + sec.ToString("00");
                    Is_NeedToSetNextLevel = false;
                }
                else if (TimerTimeTemp <= 0 && lvfailed == false)
                {
                    // At zero the target is checked one last time, and a level recorded by this
                    // check is not failed.
                    bool completed = CheckScoreAndGoals();
                    if (completed == false && lvfailed == false)
                    {
                        Call_GameOver("fail");
                        GameManager.myScript.Isplayerreset = false;
                        // lvfailed, which nothing in this class resets, keeps the time-out failure
                        // from firing twice; Isplayerreset is cleared here as it is on a win.
                        lvfailed = true;
                    }
                    print("IS GOAL RESCH TIME COMP:" + completed);
                }
            }
        }
    }
}
