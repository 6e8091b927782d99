/*
 * Slides the time-attack task card and its start button in over a half-transparent backdrop and
 * back out. Task_In activates AlphaBg at 0.5 alpha and raises TaskObj and Btn_Start after 0.2 s.
 * Task_Out lowers both, plus targetBgNew, and fades the backdrop to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_TaskTimeAttack : MonoBehaviour
{
	public static Tween_TaskTimeAttack myScript;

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

		// easeOutBack makes each element overshoot its target y before settling. Both start after
		// 0.2 s.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -170, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));

		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -250, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));


		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;
	}
	public void Task_Out()
	{
		// easeInBack pulls each element back slightly before it drops away. Btn_Start goes to
		// -1500, past the card's -600, and targetBgNew starts 0.2 s later.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -1500, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInBack));
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// false on entry and true on exit, mirroring Task_In.
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
	}
}
