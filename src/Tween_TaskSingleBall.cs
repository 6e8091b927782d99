/*
 * Slides the single-ball task card and its start button in over a half-transparent backdrop and
 * back out. Task_In activates AlphaBg, sets its AlphaScriptIsFrom value to 0.5, fades, and raises
 * TaskObj and Btn_Start after 0.2 s. Task_Out lowers both, plus targetBgNew, and fades the
 * backdrop to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_TaskSingleBall : MonoBehaviour
{
	public static Tween_TaskSingleBall myScript;

	public GameObject TaskObj;
	public GameObject AlphaBg;
	public GameObject Btn_Start;
	public GameObject targetBgNew;


	//use this for initialization
	void Awake()
	{

		myScript = this;


	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}



	public void Task_In()
	{
		AlphaBg.gameObject.SetActive(true);
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.5f;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// easeOutBack overshoots slightly before settling. The shared 0.2 s delay lands the card
		// and button together.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -170, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));

		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -250, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));


		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;



	}
	public void Task_Out()
	{





		// The button falls to y -1500 and the card to -600. targetBgNew waits 0.3 s, 0.2 s behind
		// the others.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -1500, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));

		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInBack));

		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// Cleared on entry and set on exit; only these two methods change it here.
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;




	}









}
