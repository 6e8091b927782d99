/*
 * Opens the cash pack screen from whichever menu screen is current and, on closing, can return to
 * it. CashPack_In first lets CheckLastState close the current screen and record it as a code in
 * Value. It then sets state AtCP and scales the four packs in with staggered delays. CashPack_Out
 * hides everything and, when asked to reopen, maps Value back to the matching screen's opening
 * method.
 */
using UnityEngine;

public class Tween_CashPack : MonoBehaviour 
{
	public static Tween_CashPack myScript;

	public GameObject Ttl ;
	public GameObject Btn_Back ;
	public GameObject Btn_MG ;
	public GameObject Pack1 ;
	public GameObject Pack2 ;
	public GameObject Pack3 ;
	public GameObject Pack4 ;
	public GameObject BG_Packs;
	/// <summary>
	/// Set from CashPack_Out's argument, and forced to false in CheckLastState's gold pack branch
	/// before that screen is closed.
	/// </summary>
	private bool	  Is_GoOut ;
	/// <summary>
	/// Code of the screen to return to: 1 menu, 2 game mode, 3 options, 4 store, 5 upgrade, 6 ball
	/// select, 7 court select, 8 about, 9 credits, 10 upgrade-only. A gold pack origin copies
	/// Tween_GoldPack's own code, and with no matching state the field keeps its last or Inspector
	/// value.
	/// </summary>
	public int		  Value ;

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

	public void CashPack_In (int Val=1)
	{
		// Set to 3 before CheckLastState runs, so any Upgrade_Out called from there already sees
		// this value.
		Tween_Upgrade.myScript.CameFromP = 3 ;
		// Must run before the state is overwritten with AtCP below, because it reads the previous
		// state to choose Value.
		CheckLastState();
		MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtCP;
		BG_Packs.gameObject.SetActive(true);
		// After a 0.1 second delay, a zero-time move pushes the upgrade character far off to the
		// side.
		iTween.MoveTo(Tween_Upgrade.myScript.UpgradeChar.gameObject, iTween.Hash("x",-1000, "time",0f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("y",1 ,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		// Delays grow by 0.1 second per pack, so the packs pop in one after another.
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash("x",1 ,"y",1 , "time",1f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash("x",1 ,"y",1 , "time",1f,"delay",0.2f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash("x",1 ,"y",1 , "time",1f,"delay",0.3f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash("x",1 ,"y",1 , "time",1f,"delay",0.4f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// When Is_Reopen is true, reopens the screen stored in Value; false only hides the packs, for
	/// callers opening another screen themselves.
	/// </summary>
	public void CashPack_Out (bool Is_Reopen)
	{
		Is_GoOut = Is_Reopen;
		BG_Packs.gameObject.SetActive(false);
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x",0, "y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("y",0 ,"time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash("x",0 ,"y",0 , "time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash("x",0 ,"y",0 , "time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash("x",0 ,"y",0 , "time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash("x",0 ,"y",0 , "time",0f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));

		if(Is_GoOut)
		{
			// Codes 0 and 4 both reopen the store; any code outside 0 to 10 reopens nothing.
			if(Value == 0)
			{
				Tween_Store.myScript.Store_In();
			}
			else if(Value == 1)
			{
				Tween_Menu.myScript.Menu_InFast();
			}
			else if(Value == 2)
			{
				Tween_GameMode.myScript.ModeSel_In();
			}
			else if(Value == 3)
			{
				Tween_Options.myScript.Tween_In();
			}
			else if(Value == 4)
			{
				Tween_Store.myScript.Store_In();
			}
			else if(Value == 5)
			{
				Tween_Upgrade.myScript.Upgrade_In(0);
			}
			else if(Value == 6)
			{
				Tween_BallSel.myScript.BalSel_In();
			}
			else if(Value == 7)
			{
				Tween_CourtSel.myScript.CourtSel_In();
			}
			else if(Value == 8)
			{
				Tween_About.myScript.About_In(0);
			}
			else if(Value == 9)
			{
				Tween_Credits.myScript.Credits_In (0);
			}
			else if(Value == 10)
			{
				Tween_Upgrade.myScript.Upgrade_In(1);
			}
		}
	}
	
	public void CheckLastState() 
	{
		// Each check is a separate if on the current state. Every branch records the code that
		// CashPack_Out later uses and closes that screen.
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtMenu) 
		{
			Value = 1 ;
			Tween_Menu.myScript.Menu_Out();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtGameMode) 
		{
			Value = 2 ;
			Tween_GameMode.myScript.ModeSel_Out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtSettings) 
		{
			Value = 3 ;
			Tween_Options.myScript.Tween_Out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtStore ) 
		{
			Value = 4 ;
			Tween_Store.myScript.Store_Out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtUpgrade ) 
		{
			Value = 5 ;
			Tween_Upgrade.myScript.Upgrade_Out();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.BallSel) 
		{
			Value = 6 ;
			Tween_BallSel.myScript.BalSel_out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtCourtSel ) 
		{
			Value = 7 ;
			Tween_CourtSel.myScript.CourtSel_Out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtAbout ) 
		{
			Value = 8 ;
			Tween_About.myScript.About_Out (0);
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtCredits ) 
		{
			Value = 9 ;
			Tween_Credits.myScript.Credits_Out (0);
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtUpgrdaeOnly ) 
		{
			Value = 10 ;
			Tween_Upgrade.myScript.CameFromP = 3 ;
			Tween_Upgrade.myScript.Upgrade_Out ();
		}
		if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtGP) 
		{
			// When coming from the gold pack, the return target is inherited from that screen, and
			// the gold pack is closed without reopening anything.
			Value = Tween_GoldPack.myScript.Value;
			Is_GoOut = false ;
			Tween_GoldPack.myScript.GoldPack_Out(Is_GoOut);
		}
	}
}
