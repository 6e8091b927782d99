/*
 * Shows a help popup by enabling its camera, fading AlphaObj to 0.9 alpha and scaling PopUpObj to
 * full size with elastic easing. PopUp_Out fades AlphaObj to 0, marks it for deactivation when the
 * fade ends, and shrinks the popup over one second.
 */
using UnityEngine;

public class Tween_AskHelp : MonoBehaviour 
{
	public static Tween_AskHelp myScript;
	public  GameObject PopUpCamera ;
	public  GameObject PopUpCanvas ;
	public  GameObject PopUpObj ;
	public  GameObject AlphaObj ;
	
	void Awake ()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void PopUp_In ()
	{
		// The camera stays enabled after PopUp_Out; only the overlay and the popup are hidden.
		PopUpCamera.GetComponent<Camera>().enabled = true;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.9f;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;
		AlphaObj.gameObject.SetActive(true);
		iTween.ScaleTo(PopUpObj.gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}

	public void PopUp_Out ()
	{
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0f;
		AlphaObj.GetComponent<AlphaScriptIsFrom>().AlphFade();
		AlphaObj.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
		iTween.ScaleTo(PopUpObj.gameObject, iTween.Hash("x",0, "y",0 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}
}
