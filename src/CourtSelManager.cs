/*
 * Drives court selection. Unlock flags are kept in PlayerPrefs as one '0' or '1' per court, and
 * only the first court is unlocked by default. Count_Theme is the 1-based court on screen;
 * Next_Theme and Back_Theme keep it within 1 to ThemeObj.Length. Each step calls CheckLock_Court
 * and then CheckCurrentTheme to set the buttons, panels and visible court. Purchse_Check spends XP
 * to unlock a court, and LoadGame saves Count_Theme as the chosen theme before calling
 * MenuManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CourtSelManager : MonoBehaviour {
	
	public static CourtSelManager myScript;
	public GameObject Btn_Next;
	[HideInInspector]
	public char[] UnlckdTheme;
	public int SelectedTheme;
	public int Count_Theme;
	public GameObject[] ThemeObj;
	public GameObject[] Buy_Btns;
	public GameObject[] PricePanel;
	public GameObject[] AvailPanel;
	public Vector2[] CourtPrice;
	
	void Awake () 
	{
		myScript = this;
		
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Theme))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Theme,"1000");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Theme))
		{
			PlayerPrefs.SetInt(MyGamePrefs.Selected_Theme,1);
		}
	}
	void Start ()
	{
		
		LoadValues();
		
	}
	public void LoadValues()
	{
		UnlckdTheme= PlayerPrefs.GetString(MyGamePrefs.Unlckd_Theme).ToCharArray();
		// Browsing always restarts at court 1, and the stored Selected_Theme is not read here.
		SelectedTheme =  1;
		Count_Theme = 1;
		CheckLock_Court(Count_Theme); 
		CheckCurrentTheme();
		
	}
	void Update () 
	{
		
	}
	public void CheckLock_Court(int CourtNo)
	{
		// An unlocked court passes 10 to mean that no court is locked, so CheckBuy shows no buy
		// button.
		if(UnlckdTheme[CourtNo-1]=='1')
		{
			CheckBuy(10);
		}
		else
		{  
			Btn_Next.gameObject.SetActive(false);
			CheckBuy(CourtNo-1);
		}
	}
	
	public void Purchse_Check(int CourtCount)
	{ 
		if(UnlckdTheme[CourtCount-1]!='1')
		{
			// Here XP equal to the price is enough.
			if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=(int)CourtPrice[CourtCount-1].x)
			{
				
				UnlckdTheme[Count_Theme-1] = '1';
				
				// The flag is saved before the XP is deducted. CheckBuy then hides the buy button
				// and shows Next again.
				PlayerPrefs.SetString(MyGamePrefs.Unlckd_Theme,new string(UnlckdTheme));
				MyGamePrefs.DeductXp((int)CourtPrice[CourtCount-1].x);
				
				CheckBuy(Count_Theme-1); 
			}
			else
			{ 
				
				Tween_StorePopUp.myScript.PopUp_In();
			}
		}
	}
	
	/// <summary>
	/// Value is the 0-based court on screen while it is locked (10 when none is): that court shows its
	/// buy button and XP price in place of Next, and every unlocked court its available panel.
	/// </summary>
	public void CheckBuy(int Value)
	{
		for(int i=0;i<ThemeObj.Length;i++)
		{
			bool locked = i==Value && UnlckdTheme[i]!='1';
			Buy_Btns[i].SetActive(locked);
			PricePanel[i].SetActive(locked);
			PricePanel[i].GetComponentInChildren<Text>(true).text = "XP "+(int)CourtPrice[i].x;
			AvailPanel[i].SetActive(UnlckdTheme[i]=='1');
		}
		// The length check stops the value 10 from being used as an index: with four courts, a
		// value of 10 simply shows Next.
		Btn_Next.SetActive(Value>=ThemeObj.Length || UnlckdTheme[Value]=='1');
	}
	public void Next_Theme()
	{
		if(Count_Theme<ThemeObj.Length)
		{
			Count_Theme++;
			CheckLock_Court(Count_Theme);
			CheckCurrentTheme();
		}
	}
	public void Back_Theme()
	{
		if(Count_Theme>1)
		{
			Count_Theme--;
			CheckLock_Court(Count_Theme);
			CheckCurrentTheme();
		}
	}
	/// <summary>
	/// Shows only the court on screen, Count_Theme (1-based).
	/// </summary>
	public void CheckCurrentTheme()
	{
		for(int i=0;i<ThemeObj.Length;i++)
		{
			ThemeObj[i].SetActive(i==Count_Theme-1);
		}
	}
	public void LoadGame() 
	{
		// The 1-based court on screen becomes the saved theme.
		PlayerPrefs.SetInt(MyGamePrefs.Selected_Theme, Count_Theme);
		MenuManager.myScript.LoadGame();
	}
}
