/*
 * Opens and closes the About screen by scaling its back button, the Btn_MG object and the about
 * panel. Opening also records AtAbout in MenuManager.
 */
using UnityEngine;

public class Tween_About : MonoBehaviour 
{
	public static Tween_About myScript ;
	public GameObject Btn_Back ;
	public GameObject Btn_MG ;
	public GameObject AboutObj ;

	void Awake()
	{
		myScript = this;
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void About_In (int Val)
	{
		MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtAbout;
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		// Only y is tweened here, so Btn_MG's x scale must already be nonzero for it to appear.
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(AboutObj.gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));

	}

	public void About_Out (int Val)
	{
		// Zero-time tweens collapse every element at once; GameMenuState is not changed here.
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",0, "y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(AboutObj.gameObject, iTween.Hash("x",0, "y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		

	}
}
