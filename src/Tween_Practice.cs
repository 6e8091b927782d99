/*
 * Slides the practice task card and its start button in over a half-transparent backdrop and back
 * out again. Task_In activates AlphaBg, sets its AlphaScriptIsFrom value to 0.5 and calls
 * AlphFade, then raises TaskObj and Btn_Start after 0.2 s. Task_Out drops both, plus targetBgNew,
 * and fades the backdrop to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_Practice : MonoBehaviour
{
	public static Tween_Practice myScript;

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

		// easeOutBack overshoots the target y slightly before settling. Both tweens share the 0.2
		// s delay, so the card and button arrive together.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -170, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));

		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -250, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));


		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;



	}
	public void Task_Out()
	{





		// Btn_Start falls to y -1500, well past TaskObj's -600. targetBgNew starts 0.2 s after the
		// other two.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -1500, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));

		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInBack));

		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// Set to false on entry and true on exit; these two methods are the only places here that
		// change it.
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;




	}









}
