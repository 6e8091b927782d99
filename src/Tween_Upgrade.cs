using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu animator for the upgrade screen; reached through the static myScript, so only one instance
/// should exist in a scene.
/// </summary>
public class Tween_Upgrade : MonoBehaviour 
{
	public static Tween_Upgrade myScript;
	public GameObject UpgradeChar, Charpos, Ttl, Btn_Back, Btn_Play, PriceBar, CharBar, ItemBar, Bar_ListJersy;
	
	/// <summary>
	/// 0 means the screen was opened from mode select, 1 from the main menu; Upgrade_Out uses it to
	/// decide where to return.
	/// </summary>
	public int CameFromP=0;   
	/// <summary>
	/// Background shown behind this screen; every other page hides it when it comes in.
	/// </summary>
	public GameObject themeBG;
	/// <summary>
	/// Read by CharacterMat_Load in the next scene: true registers and keeps its loaded skins.
	/// GameManager clears it for multiplayer, which is entered without this screen.
	/// </summary>
	public static bool comingfromUpgrade = true;
	/// <summary>
	/// The value this screen was last opened with (the selected game mode, or 7 for multiplayer).
	/// </summary>
	public static int playingModeIs;
	void Awake()
	{
		myScript=this;		
	}
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	/// <summary>
	/// Any CameFrom other than 0 is treated as the menu-only route (CameFromP 1).
	/// </summary>
	public void Upgrade_In(int CameFrom)
	{
		playingModeIs=CameFrom;
		Tween_Menu.myLastPageIs="upgrade";
		themeBG.SetActive(true);
		if(CameFrom==0)
		{
			CameFromP=0;
			MenuManager.myScript.GameMenuState=MenuManager.GameMenuStates.AtUpgrade;
		}
		else
		{
			CameFromP=1;
			MenuManager.myScript.GameMenuState=MenuManager.GameMenuStates.AtUpgrdaeOnly;
		}
        iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(UpgradeChar.gameObject,iTween.Hash("x",Charpos.transform.position.x,"y",Charpos.transform.position.y,"time",0.25,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(UpgradeChar.gameObject,iTween.Hash("x",Charpos.transform.localScale.x,"y",Charpos.transform.localScale.y,"z",Charpos.transform.localScale.z,"time",0.25,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(UpgradeChar.gameObject,iTween.Hash("y",Charpos.transform.localEulerAngles.y,"time",0.25,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
		
		iTween.ScaleTo(Ttl.gameObject,iTween.Hash("y",1,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Back.gameObject,iTween.Hash("x",1,"y",1,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(CharBar.gameObject,iTween.Hash("y",1,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		// The key here is "X" in capitals, unlike the lowercase keys used elsewhere.
		iTween.ScaleTo(ItemBar.gameObject,iTween.Hash("X",1,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		
		// Passing 1 highlights the first item tab and collapses the other item lists.
		UpgradeManager.myScript.Check_ItemList(1);
		// Re-applies the stored player so the model and its outfit materials match the saved
		// selection.
		UpgradeManager.myScript.CheckPlayer(UpgradeManager.myScript.Selected_Player);
		// Buy buttons and prices are shown only for what is still locked.
		Refreshpage();
	}
	
	/// <summary>
	/// All tweens use time 0 so the screen collapses at once before the next menu animates in.
	/// </summary>
	public void Upgrade_Out()
	{
		iTween.ScaleTo(Ttl.gameObject,iTween.Hash("y",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Back.gameObject,iTween.Hash("x",0,"y",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Play.gameObject,iTween.Hash("x",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(CharBar.gameObject,iTween.Hash("y",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(ItemBar.gameObject,iTween.Hash("X",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Bar_ListJersy.gameObject,iTween.Hash("X",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		
		// 10 matches no tab index, so every item logo goes white, every arrow is hidden and every
		// item list is collapsed.
		UpgradeManager.myScript.Check_ItemList(10);	
		
		iTween.ScaleTo(PriceBar.gameObject,iTween.Hash("y",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		themeBG.SetActive(false);
		// Any other value, such as the 5 set after trying to buy an owned player, returns to
		// neither menu.
		if(CameFromP==0)
		{	
			Tween_GameMode.myScript.ModeSel_In();
		}
		else if(CameFromP==1)
		{	
			Tween_Menu.myScript.Menu_InFast();
		}
	}
	/// <summary>
	/// Closes this screen for a page opened over it (the store), returning to no menu; the page
	/// brings it back through Tween_Menu.myLastPageIs.
	/// </summary>
	public void MoveUpgradeBack()
	{
		CameFromP=3;
		Upgrade_Out();
		iTween.MoveTo(UpgradeChar.gameObject,iTween.Hash("x",-1000,"time",0f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Rereads every unlock string, since a purchase made elsewhere (unlock all) changes only
	/// PlayerPrefs, then updates all buy buttons.
	/// </summary>
	public void Refreshpage()
	{
		UpgradeManager.myScript.CheckJersy_Items();
		UpgradeManager.myScript.CheckShort_Items();
		UpgradeManager.myScript.CheckShoe_Items();
		UpgradeManager.myScript.CheckBand_Items();
		checkPlayerLockBtn();
		checkShirtLockBtn();
		checkShotLockBtn();
		checkShoesLockBtn();
		checkBandsLockBtn();
	}

	/// <summary>
	/// The shown player (Sel_TempPlayer, 1-based) gets the buy prompt with its price while locked.
	/// Once bought the prompt goes and the item lists open again, which CheckPlayer collapsed for
	/// the locked player.
	/// </summary>
	public void checkPlayerLockBtn()
	{
		UpgradeManager upgrade=UpgradeManager.myScript;
		upgrade.Unlckd_Player=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Player)).ToCharArray();
		int shown=upgrade.Sel_TempPlayer>0 ? upgrade.Sel_TempPlayer : upgrade.Selected_Player;
		if(upgrade.Unlckd_Player[shown-1]=='1')
		{
			upgrade.BuyImage.gameObject.SetActive(false);
			upgrade.Check_ItemList(1);
		}
		else
		{
			upgrade.BuyImage.gameObject.SetActive(true);
			upgrade.Text_PriceCash.GetComponent<Text>().text=""+upgrade.PlayerPrice[shown-1];
		}
	}

	public void checkShirtLockBtn()
	{
		SetItemLocks(MyGamePrefs.Unlckd_Jersy, UpgradeManager.myScript.Item_JersyBtnBuy, UpgradeManager.myScript.Items_JersyPrice);
	}

	public void checkShotLockBtn()
	{
		SetItemLocks(MyGamePrefs.Unlckd_Short, UpgradeManager.myScript.Item_ShortBtnBuy, UpgradeManager.myScript.Items_ShortPrice);
	}

	public void checkShoesLockBtn()
	{
		SetItemLocks(MyGamePrefs.Unlckd_Shoe, UpgradeManager.myScript.Item_ShoeBtnBuy, UpgradeManager.myScript.Items_ShoePrice);
	}

	public void checkBandsLockBtn()
	{
		SetItemLocks(MyGamePrefs.Unlckd_Band, UpgradeManager.myScript.Item_BandBtnBuy, UpgradeManager.myScript.Items_BandPrice);
	}

	/// <summary>
	/// Item i of a list is item i+1 of its unlock string: its buy button and price show only while
	/// that char is not '1'.
	/// </summary>
	void SetItemLocks(string UnlockKey, GameObject[] BuyBtns, GameObject[] Prices)
	{
		string unlocked=PlayerPrefs.GetString(UnlockKey);
		for(int i=0;i<BuyBtns.Length;i++)
		{
			bool bought=unlocked[i]=='1';
			BuyBtns[i].gameObject.SetActive(!bought);
			Prices[i].gameObject.SetActive(!bought);
		}
	}
}
