/*
 * Slides the arcade task panel and start button into view over a half-dimmed AlphaBg. Closing
 * slides them and targetBgNew back out while AlphaBg fades away. The dimming is handed to
 * AlphaBg's AlphaScriptIsFrom: these methods set its target alpha and then call AlphFade.
 */
using UnityEngine;

public class Tween_ArcadeTask : MonoBehaviour 
{
	public static Tween_ArcadeTask myScript;
	public GameObject TaskObj ;
	public GameObject AlphaBg ;
	public GameObject Btn_Start ;
	public GameObject targetBgNew;
	
	void Awake()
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

	public void Task_In ()
	{
		AlphaBg.gameObject.SetActive(true);
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0.5f;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();

		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y",-170,"time",0.5f ,"islocal",true,"delay",0.2f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y",-250,"time",0.5f ,"islocal",true,"delay",0.2f,"easetype",iTween.EaseType.easeOutBack));
		// The flag is read only when the fade completes, so setting it after AlphFade still
		// applies to this fade; false keeps AlphaBg active at 0.5 alpha.
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = false;
	}

	public void Task_Out ()
	{
		Debug.Log ("task out");
		iTween.MoveTo(TaskObj.gameObject, iTween.Hash("y",-600,"time",0.5f ,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(Btn_Start.gameObject, iTween.Hash("y",-1500,"time",0.5f ,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(targetBgNew.gameObject, iTween.Hash("y",-600,"time",0.5f ,"islocal",true,"delay",0.3f,"easetype",iTween.EaseType.easeInBack));
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphaValue = 0f;
		AlphaBg.GetComponent<AlphaScriptIsFrom>().AlphFade();
		// True makes OnSpriteFadeComplete deactivate AlphaBg once it reaches alpha 0, in image
		// mode.
		AlphaBg.GetComponent<AlphaScriptIsFrom>().IsNeedImageFalse = true;
	}
}
