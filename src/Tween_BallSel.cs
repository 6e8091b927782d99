/*
 * Runs the ball-selection screen transitions and toggles the tournament canvas. BalSel_In records
 * BallSel in MenuManager, moves and spins Tween_Upgrade's character, scales the screen's elements
 * in and reloads ball textures through BallUpgrade. BalSel_out collapses those elements instantly.
 * Tournament level selection is shown and hidden by activating TournamentCanvas, which Start hides
 * first.
 */
using UnityEngine;

public class Tween_BallSel : MonoBehaviour 
{
	public static Tween_BallSel myScript ;
	public GameObject Ttl ;
	public GameObject Btn_Back ;
	public GameObject Btn_MG ;
	public GameObject Panel ;
	public GameObject BallList ;
	
	public GameObject TournamentCanvas;
	
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{
		// Keeps the canvas hidden at scene start until TournamentLevelSelectionIn asks for it.
		TournamentCanvas.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void BalSel_In ()
	{
		MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.BallSel;
		iTween.MoveTo(Tween_Upgrade.myScript.UpgradeChar.gameObject, iTween.Hash("x",-19,"y",-32, "time",0.25f,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
		// The rotation runs 2 seconds with elastic easing while the move takes 0.25, so the
		// character arrives first and keeps swinging.
		iTween.RotateTo(Tween_Upgrade.myScript.UpgradeChar.gameObject, iTween.Hash("y",131, "time",2f ,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel.gameObject, iTween.Hash("x",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(BallList.gameObject, iTween.Hash("x",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		BallUpgrade.myScript.Load_BallTexture();
	}
	
	public void TournamentLevelSelectionIn(){
		
		// Activation is deferred through Invoke by method name, so renaming ShowTournamentCanvas
		// breaks this call without a compile error.
		Invoke("ShowTournamentCanvas", 0.0f);	
		
	}
	
	void ShowTournamentCanvas(){
		
		TournamentCanvas.SetActive(true);		
	}
	
	public void HideTournamentCanvas(){
		
		TournamentCanvas.SetActive(false);
	}

	public void BalSel_out ()
	{
		// Each hash zeroes only the axes it names, which are the same axes BalSel_In grows.
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",0, "y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel.gameObject, iTween.Hash("x",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(BallList.gameObject, iTween.Hash("x",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}
}
