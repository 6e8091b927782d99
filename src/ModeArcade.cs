/*
 * Runs the arcade mode around a ball allowance: SetArcade shows the ball counter and task intro,
 * Start_Aracde sets GameManager's flags to begin play, and CheckGameStatus refreshes the counter
 * and ends the round once the count reaches zero. Both ending paths bring the dummy character
 * back, reset player and swipe, check the score and open the end popup three seconds later; only
 * Call_LEVELCOMPLETE passes "complete".
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeArcade : MonoBehaviour
{
    public static ModeArcade myScript;
	public int BallCount;

	public GameObject Panel1;
	public GameObject Logo_Ball;
	public Text Text_TtlBallCount;
	public Text Text_BallCount;


	void Awake()
    {
        myScript = this;
        // The allowance starts at five when the component wakes.
        BallCount = 5;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

	public void SetArcade() {
		Panel1.gameObject.SetActive(true);
		Logo_Ball.gameObject.SetActive(true);
		Text_TtlBallCount.text = "BALL LEFT";
		Text_BallCount.text = "" + BallCount;
		Tween_ArcadeTask.myScript.Task_In();
	}

	public void Start_Aracde() {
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
        // Testing <= 0 rather than == 0 also ends the round if the count has gone negative.
        if (BallCount <= 0)
        {
            print("Game Over Balls : " + BallCount);
            Call_GameOver();
        }
    }

    public void Call_LEVELCOMPLETE()
    {
        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        GameManager.myScript.Is_GameToDummy = true;
        GameManager.myScript.DummyChar.gameObject.SetActive(true);
        GameManager.myScript.ResetPlayer();
        Swipe.myScript.SwipeReset();
        GameManager.myScript.checkScore();
        // The popup waits three seconds; Invoke finds showLevelCompletePopup1 by its name string.
        Invoke("showLevelCompletePopup1", 3.0f);
    }

    void showLevelCompletePopup1()
    {
        Tween_GOTrnmt.myScript.GO_In("complete");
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
        Invoke("showLevelCompletePopup2", 3.0f);
    }

    void showLevelCompletePopup2()
    {
        Tween_GOTrnmt.myScript.GO_In();
    }

}
