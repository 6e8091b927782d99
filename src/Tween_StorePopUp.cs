/*
 * Shows and hides a pop-up drawn by its own camera over a dimmed backdrop. Start fades the
 * AlphaScriptIsFrom backdrop to 0. PopUp_In enables PopUpCamera, fades the backdrop to 0.9 and
 * drops PopUpObj to local y 0. PopUp_Close and PopUp_Out both send it to y 600 and fade the
 * backdrop to 0. PopUp_Out also moves the upgrade and multiplayer pages out and opens the store
 * through Tween_Store.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_StorePopUp : MonoBehaviour
{
	public static Tween_StorePopUp myScript;

	public GameObject PopUpCamera;
	public GameObject PopUpCanvas;

	public GameObject AlphaObj;
	public GameObject PopUpObj;

	//use this for initialization
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
	}

	// Update is called once per frame
	void Update()
	{

	}
	public void PopUp_In()
	{
		PopUpCamera.GetComponent<Camera>().enabled = true;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.9f;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;
		AlphaObj.gameObject.SetActive(true);
		// easeOutBack carries the pop-up slightly past y 0 before it settles.
		iTween.MoveTo(PopUpObj.gameObject, iTween.Hash("y", 0, "islocal", true, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutBack));



	}
	public void PopUp_Close()
	{
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
		// Reverses only the pop-up itself; it leaves PopUpCamera enabled and the other pages as
		// they are.
		iTween.MoveTo(PopUpObj.gameObject, iTween.Hash("y", 600, "islocal", true, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutBack));

	}
	public void PopUp_Out()
	{
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
		iTween.MoveTo(PopUpObj.gameObject, iTween.Hash("y", 600, "islocal", true, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutBack));
		Tween_Upgrade.myScript.MoveUpgradeBack();
		multiplayerTweenNew.myScript.MultiplayerPageOut();
		// storeIn_DelayNew starts Store_In 0.8 s later, so the store enters after the two pages
		// above have begun leaving.
		Tween_Store.myScript.storeIn_DelayNew();
	}
}
