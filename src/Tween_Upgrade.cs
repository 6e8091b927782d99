using UnityEngine;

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
}
