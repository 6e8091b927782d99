using UnityEngine;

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
		
		// One char per court, where '1' means unlocked. The default unlocks only the first of
		// four.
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
		// The view always starts at court 1. The saved Selected_Theme is written only by LoadGame.
		SelectedTheme =  1;
		Count_Theme = 1;
		CheckLock_Court(Count_Theme); 
		CheckCurrentTheme();
		
	}
	void Update () 
	{
		
	}
	/// <summary>
	/// CourtNo counts from 1. An unlocked court passes 10 to CheckBuy, and a locked one hides Next
	/// and passes its 0-based index.
	/// </summary>
	public void CheckLock_Court(int CourtNo)
	{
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
			// Here XP equal to the price is enough. The x component holds the price.
			if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=(int)CourtPrice[CourtCount-1].x)
			{
				
				UnlckdTheme[Count_Theme-1] = '1';
				
				PlayerPrefs.SetString(MyGamePrefs.Unlckd_Theme,new string(UnlckdTheme));
				
				CheckBuy(Count_Theme-1); 
			}
			else
			{ 
				
				Tween_StorePopUp.myScript.PopUp_In();
			}
		}
	}
	
	public void CheckBuy(int Value)
	{
	}
	public void Next_Theme()
	{
	}
	public void Back_Theme()
	{
	}
	public void CheckCurrentTheme()
	{
	}
	public void LoadGame() 
	{
		// Saves the court on screen as the selection before loading.
		PlayerPrefs.SetInt(MyGamePrefs.Selected_Theme, Count_Theme);
		MenuManager.myScript.LoadGame();
	}
}
