/*
 * Runs the single-ball mode: SetSingleBall shows the ball counter and task intro, Start_SingleBall
 * sets GameManager's flags to begin play, and CheckGameStatus refreshes the counter and ends the
 * round at zero or below. Nothing in this class sets BallCount, and the only ending is game over,
 * which brings the dummy character back, resets player and swipe, checks the score and opens the
 * popup after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSingle : MonoBehaviour
{
    public static ModeSingle myScript;
    public int BallCount;

	public GameObject Panel1;
	public GameObject Logo_Ball;
	public Text Text_TtlBallCount;
	public Text Text_BallCount;

	void Awake()
    {
        myScript = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // gamestart stays false until Start_SingleBall sets it.
        GameManager.myScript.gamestart = false;
    }

    public void SetSingleBall()
    {
        Panel1.gameObject.SetActive(true);
		Text_TtlBallCount.text = "BALL LEFT";
		Text_BallCount.text = "" + BallCount;
		Logo_Ball.gameObject.SetActive(true);
		Tween_TaskSingleBall.myScript.Task_In();
    }

    public void Start_SingleBall() {
        GameManager.myScript.Is_DummyToGame = true;
        GameManager.myScript.Is_GameStarted = true;
        GameManager.myScript.Is_GameToDummy = false;
        GameManager.myScript.DummyChar.gameObject.SetActive(false);
        GameManager.myScript.SetPlayerPosition();
        GameManager.myScript.gamestart = true;
    }

    public void CheckGameStatus()
    {
		Text_BallCount.text = "" + BallCount;
        if(BallCount <= 0)
        {
            print("Game Over Balls : " + BallCount);
            Call_GameOver();
        }
    }

    public void Call_GameOver()
    {
        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();
        Swipe.myScript.SwipeReset();
        GameManager.myScript.checkScore();
        Invoke("showLevelCompletePopup3", 3.0f);
    }

    void showLevelCompletePopup3()
    {
        Tween_GOTrnmt.myScript.GO_In();
    }
}
