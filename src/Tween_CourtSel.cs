/*
 * Enters court selection, or the tournament level canvas in tournament mode, and closes the court
 * screen. The mode is read from the PlayerPrefs key MyGamePrefs.SelGameMode.
 */
using UnityEngine;

public class Tween_CourtSel : MonoBehaviour 
{
	public static Tween_CourtSel myScript;
	public  GameObject Ttl ;
	public  GameObject Btn_Back ;
	public  GameObject Btn_Next ;
	public  GameObject PanelList ;
	public  GameObject Back ;
	public  GameObject Next ;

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

	public void CourtSel_In ()
	{
		print("hello"+PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		// A value of 1 routes to Tween_BallSel's tournament canvas and leaves GameMenuState
		// unchanged. Any other value, including the default 0 for a missing key, opens the regular
		// court screen.
		if(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 1){//if tournament selected=1
			Tween_BallSel.myScript.TournamentLevelSelectionIn();
		}else{
			MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtCourtSel;
			CourtSelManager.myScript.LoadValues();
		}
	}
	
	public void CourtSel_Out ()
	{
		// Btn_Back shrinks over one second while the other elements vanish instantly.
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",0, "y",0 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Next.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(PanelList.gameObject, iTween.Hash("x",0, "y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Back.gameObject, iTween.Hash("x",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Next.gameObject, iTween.Hash("x",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		
		// Called after every close with the fixed argument 10.
		CourtSelManager.myScript.CheckBuy(10);
	}
}
