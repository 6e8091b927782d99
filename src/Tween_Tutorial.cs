/*
 * Slides the tutorial card and its start button in over a half-transparent backdrop and back out.
 * There is no target background to move.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_Tutorial : MonoBehaviour
{
	public static Tween_Tutorial myScript;

	public GameObject TaskObj;
	public GameObject AlphaBg;
	public GameObject Btn_Start;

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

	public void Tutorial_In()
	{
		AlphaBg.gameObject.SetActive(true);
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.5f;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		// Card and button rise together after 0.2 s, each overshooting slightly with easeOutBack.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -170, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));

		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -250, "time", .5, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));


		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;



	}
	public void Tutorial_Out()
	{
		// Btn_Start falls to y -1500 and TaskObj to -600. Both start after 0.1 s with easeInBack,
		// which pulls back before accelerating away.
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y", -600, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y", -1500, "time", .5, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInBack));
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
	}

}
