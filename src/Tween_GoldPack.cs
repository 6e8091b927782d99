/*
 * Shows and hides a gold-pack screen with iTween and remembers which screen it covered so that
 * screen can be brought back. GoldPack_In first calls CheckLastState, which reads MenuManager's
 * GameMenuState, hides the matching screen and records a code for it in Value. Only after that
 * does it set the state to AtGP and scale in the buttons and the four packs. GoldPack_Out snaps
 * every widget to zero scale and, when asked to reopen, sends Value to the matching screen's entry
 * method. CheckLastState must read the state before GoldPack_In overwrites it, so that order has
 * to stay.
 */
using UnityEngine;

/// <summary>
/// Gold-pack store screen. Entering hides whichever screen was active and records it in Value;
/// leaving with Is_Reopen true reopens that screen.
/// </summary>
public class Tween_GoldPack : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the instance that last woke, so other screens can reach this one without a
	/// reference.
	/// </summary>
	public static Tween_GoldPack myScript;
	
	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_MG;
	
	public GameObject Pack1;
	public GameObject Pack2;
	public GameObject Pack3;
	public GameObject Pack4;
	
	public GameObject BG_Packs;
	
	/// <summary>
	/// Screen codes: 1 menu, 2 game mode, 3 settings, 4 store, 5 upgrade, 6 ball select, 7 court
	/// select, 8 about, 9 credits, 10 upgrade-only. The AtCP case copies the cash pack's own code
	/// instead, and 0, the int default, also reopens the store.
	/// </summary>
	public int Value;
	
	/// <summary>
	/// Holds the last Is_Reopen passed to GoldPack_Out; the AtCP branch of CheckLastState also sets
	/// it to false.
	/// </summary>
	bool Is_GoOut;
	
	
	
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
	
	public void GoldPack_In(int Val)
	{
        // The AtUpgrdaeOnly branch of CheckLastState sets this value again just before it calls
        // Upgrade_Out.
        Tween_Upgrade.myScript.CameFromP = 3;
        // Has to run before the next line, because it branches on the state this screen is about
        // to replace.
        CheckLastState();
        MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtGP;

		BG_Packs.gameObject.SetActive(true);
		
		// With time 0 this jumps the upgrade character to local x -1000 after a 0.1 s delay, out
		// of the way of the packs.
		iTween.MoveTo(Tween_Upgrade.myScript.UpgradeChar.gameObject, iTween.Hash(
            "x", -1000, "time", 0, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.linear));
		
		// Scales up from the zero scale that GoldPack_Out leaves behind; Btn_MG and Ttl tween only
		// y, so their x scale comes from the scene.
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		// The packs start 0.1 s apart and each takes 1 s, so Pack1 settles at 1.1 s and Pack4 at
		// 1.4 s.
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	
	/// <summary>
	/// Is_Reopen false only hides the store, as when another pack screen opens on top of it. True also
	/// reopens the screen saved in Value.
	/// </summary>
	public void  GoldPack_Out(bool Is_Reopen)
	{
		Is_GoOut = Is_Reopen;
		
		BG_Packs.gameObject.SetActive(false);
		
		// A time of 0 applies the zero scale at once, so the elastic ease has no visible effect on
		// the way out.
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Ttl.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Pack1.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Pack2.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Pack3.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Pack4.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		
		// Only a reopen dispatches on Value; a plain hide leaves the previous screen closed.
		if(Is_GoOut)
		{
			// Codes 0 and 4 both call Store_In, so a Value that was never set still lands on the
			// store.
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
					// Codes 5 and 10 both enter the upgrade screen, with arguments 0 and 1
					// respectively.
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
					Tween_Credits.myScript.Credits_In(0);
			}
		    else if (Value == 10)
		    {
		        Tween_Upgrade.myScript.Upgrade_In(1);
		    }
        }
	}
	
	
	/// <summary>
	/// Each test is a separate if that reads GameMenuState again, not an else-if chain.
	/// </summary>
	public void CheckLastState()
	{
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtMenu)
		{
			Value = 1;
			
			Tween_Menu.myScript.Menu_Out();
        }
       
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtGameMode)
		{
			Value = 2;
			
			Tween_GameMode.myScript.ModeSel_Out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtSettings)
		{
			Value = 3;
			
			Tween_Options.myScript.Tween_Out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtStore)
		{
			Value = 4;
			
			Tween_Store.myScript.Store_Out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtUpgrade)
		{
			Value = 5;
			
			Tween_Upgrade.myScript.Upgrade_Out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.BallSel)
		{
			Value = 6;
			
			Tween_BallSel.myScript.BalSel_out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtCourtSel)
		{
			Value = 7;
			
			Tween_CourtSel.myScript.CourtSel_Out();
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtAbout)
		{
			Value = 8;
			
			Tween_About.myScript.About_Out(0);
        }
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtCredits)
		{
			Value = 9;
			
			Tween_Credits.myScript.Credits_Out(0);
        }
        if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtUpgrdaeOnly)
        {
            Value = 10;

            Tween_Upgrade.myScript.CameFromP = 3;

            Tween_Upgrade.myScript.Upgrade_Out();
        }
        // When already at AtGP nothing is hidden and Value keeps its earlier code.
        if (MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtGP)
		{
		}
		
		if(MenuManager.myScript.GameMenuState == MenuManager.GameMenuStates.AtCP)
		{
			// Inherits the cash pack's saved code, so leaving this screen later returns to the
			// screen the cash pack had replaced.
			Value = Tween_CashPack.myScript.Value;

            // Is_GoOut is overwritten by the next GoldPack_Out call; here it only supplies the
            // false passed to CashPack_Out.
            Is_GoOut = false;
			
			Tween_CashPack.myScript.CashPack_Out(Is_GoOut);
		}
	}
	
	
}
