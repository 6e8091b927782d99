/*
 * Runs the time-attack mode as a countdown: Start_TimeAttack begins play and reloads the timer
 * from TimerTimeInSec, Update ticks it only while GameManager's mode is time attack, and reaching
 * zero stops play and calls ShowGO a second later. ShowGO brings the dummy character back, resets
 * player and swipe, checks the score and opens the end popup after three more seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeTimeAttack : MonoBehaviour
{
    public static ModeTimeAttack myScript;
    public int BallCount;
	public GameObject Panel1;
	public Text Text_TtlTimeLeft;
    public Text Text_Time;
    public float TimerTimeInSec;
    public float TimerTimeTemp;
    int min = 0;
    int sec = 0;
    public bool Is_TimerStart = false;

	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		GameManager.myScript.gamestart = false;
	}

    // Update is called once per frame
    void Update()
    {
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTimeAttack)
        {
            TimeCal();
        }
    }

    public void SetTimemMode()
    {
		Panel1.gameObject.SetActive(true);
		Text_TtlTimeLeft.text = "TIME LEFT";
		Tween_TaskTimeAttack.myScript.Task_In();
    }

	public void Start_TimeAttack()
	{
		GameManager.myScript.Is_DummyToGame = true;
		GameManager.myScript.Is_GameStarted = true;
		GameManager.myScript.Is_GameToDummy = false;
		GameManager.myScript.DummyChar.gameObject.SetActive(false);
		GameManager.myScript.SetPlayerPosition();

		// Copying into TimerTimeTemp keeps TimerTimeInSec as the full length, so every start
		// restarts the whole countdown.
		TimerTimeTemp = TimerTimeInSec;
		Is_TimerStart = true;
		GameManager.myScript.gamestart = true;
    }

    void TimeCal()
    {
        if (Is_TimerStart == true && GameManager.myScript.Is_GameStarted == true)
        {
            if (TimerTimeTemp > 0)
            {
                TimerTimeTemp -= Time.deltaTime;
                // Rounding up shows a started second as whole: 90.3 s left gives 91, so 1 minute
                // 31 seconds, "01:31"; 0.2 s left still shows "00:01".
                min = Mathf.CeilToInt(TimerTimeTemp) / 60;
                sec = Mathf.CeilToInt(TimerTimeTemp) % 60;
                Text_Time.text = "" + min.ToString("00") + ":" + sec.ToString("00");
            }
            else if (TimerTimeTemp <= 0)
            {
                // Clearing Is_TimerStart makes this branch run once, so ShowGO is queued only
                // once.
                Is_TimerStart = false;
                GameManager.myScript.Is_GameStarted = false;
                Invoke("ShowGO", 1.0f);
            }
        }
    }

    public void ShowGO()
    {
        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();
        Swipe.myScript.SwipeReset();
        GameManager.myScript.checkScore();
        Invoke("showLevelCompletePopup4", 3.0f);
    }

    void showLevelCompletePopup4()
    {
        Tween_GOTrnmt.myScript.GO_In();
    }
}
