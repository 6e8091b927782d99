/*
 * Shows the tournament target card. Start reads ModeTournament's current level target and writes
 * either a ball-count goal or a time goal into targetText. Task_In and Task_Out slide the card and
 * start button over a half-transparent backdrop.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_TaskTrnmt : MonoBehaviour
{
	public static Tween_TaskTrnmt myScript;

	public GameObject TaskObj;
	public GameObject AlphaBg;
	public GameObject Btn_Start;
	public GameObject Btn_Menu;
	public GameObject targetBgNew;
	public Text targetText;

	//use this for initialization
	void Awake()
	{

		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		// ModeTournament.myScript must already be set when this Start runs. A positive ball count
		// gives a ball-limited goal, e.g. score 50 and balls 6 gives "Score 50 in 6 Balls". Zero
		// or fewer balls is treated as a timed level and also sets timeval.
		if (ModeTournament.myScript.currentLevelTarget.balls > 0)
		{
			targetText.text = "Score " + ModeTournament.myScript.currentLevelTarget.score + " in " + ModeTournament.myScript.currentLevelTarget.balls + " Balls";

		}
		else
		{
			targetText.text = "Score " + ModeTournament.myScript.currentLevelTarget.score + " in " + ModeTournament.myScript.currentLevelTarget.time + " Seconds";
			ModeTournament.myScript.timeval = true;

		}

	}
	public void Task_In()
	{
		AlphaBg.gameObject.SetActive(true);
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.5f;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// Unlike the other task cards, entry moves targetBgNew, to y -15, instead of TaskObj. It
		// leads the start button by 0.1 s.
		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y", -15, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -250, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));


		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;
	}
	public void Task_Out()
	{
		// Exit still drops TaskObj as well as targetBgNew, so both end at y -600.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -1500, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInBack));
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
	}

}
