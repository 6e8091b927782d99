/*
 * Keeps the upgrade shop's state: which of five players and which jersey, short, shoe and band
 * items are unlocked, and which item each player wears, all as digit strings in PlayerPrefs. Awake
 * seeds those strings on first run. Start loads them into char arrays, then CheckPlayer shows the
 * saved player and the CheckSelected methods copy the chosen item materials onto that player's
 * mesh. Tween_Upgrade drives the screen through CheckPlayer, Check_ItemList and the Check*_Items
 * refreshes. The PuchaseCheck methods spend TotalXp, write the unlock string back and call
 * Tween_Upgrade's lock-button checks. Players and items are 1-based numbers, stored at index
 * number minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeManager : MonoBehaviour 
{
	public static UpgradeManager myScript;

	public	Image thisMaskImg,thisMaskImg1,thisMaskImg2;

	public 	GameObject[] Players;
	
	public GameObject Btn_Buy;
	public GameObject BuyImage, BuyImage2, BuyText, Text_PriceCash, Text_PriceGold;
	/// <summary>
	/// Indexed by player number minus one; shown as the buy price and compared against TotalXp in
	/// PuchaseCheck_Player.
	/// </summary>
	public int[] PlayerPrice;
	
	public Image[] Item_Logos;
	public Image[] Arrow;
	
	/// <summary>
	/// Check_ItemList indexes Item_Logos, Arrow and ItemsList_Bars with the same i up to
	/// Item_Logos.Length, so the other two must be at least that long.
	/// </summary>
	public GameObject[] ItemsList_Bars;

	[HideInInspector]
	public	int Unlckd_Jersy=0;
	[HideInInspector]
	public int Unlckd_Band=0;
	[HideInInspector]
	public int Unlckd_Shoe=0;
	[HideInInspector]
	public	int Unlckd_Short=0;
	[HideInInspector]
	public int Unlckd_Caps=0;
	[HideInInspector]
	public int Unlckd_HeadSet=0;
	[HideInInspector]
	public int Unlckd_Gogal=0;
	
	/// <summary>
	/// Tween_Upgrade.SetItemLocks pairs entry i of a type's price and buy-button arrays with char i
	/// of that type's unlock string and hides both once it is '1'.
	/// </summary>
	public GameObject[] Items_JersyLogo, Items_JersyPrice, Item_JersyBtnBuy;
	public GameObject[] Items_ShortLogo, Items_ShortPrice, Item_ShortBtnBuy;
	public GameObject[] Items_ShoeLogo, Items_ShoePrice, Item_ShoeBtnBuy;
	public GameObject[] Items_BandLogo, Items_BandPrice, Item_BandBtnBuy;
	
	/// <summary>
	/// Indexed by item number minus one in the matching PuchaseCheck method.
	/// </summary>
	public int[] Price_ItemJersy;
	public int[] Price_ItemShortPrice;
	public int[] Price_ItemShoePrice;
	public int[] Price_ItemBandPrice;

	[HideInInspector]
	public int Selected_Player=0;
	/// <summary>
	/// Char i holds the item number worn by player i+1, so the default "111111" dresses everyone in
	/// item 1; only the first four arrays are loaded here.
	/// </summary>
	[HideInInspector]
	public char[] Selected_Jersy, Selected_Short, Selected_Shoe, Selected_Band, Selected_Cap, Selected_Gogals,Selected_HeadSet;
	[HideInInspector]
	public Material[] Mat_Jersy, Mat_Short, Mat_Shoe, Mat_Band;
	/// <summary>
	/// Char i is '1' when player i+1 is unlocked; reread from PlayerPrefs in Start, checkNewPlayer
	/// and Tween_Upgrade.checkPlayerLockBtn, and written back on purchase.
	/// </summary>
	[HideInInspector]
	public 	char[] Unlckd_Player;
	
	/// <summary>
	/// The player on display, which may be locked; Selected_Player only moves to an unlocked player
	/// and is the one saved.
	/// </summary>
	[HideInInspector]
	public 	int Sel_TempPlayer;
	[HideInInspector]
	public  char[] Temp_Jersy, Temp_Short, Temp_Shoe, Temp_Band;
	
	void Awake()
	{
		myScript=this;
		
		// Defaults are written only when a key is missing, so saved progress survives restarts;
		// "100000" leaves just the first entry of each list unlocked, and completedtimes is zeroed
		// only alongside the first player key.
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Player))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Player, "100000");
			PlayerPrefs.SetInt("completedtimes",0);
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Player))
		{
			PlayerPrefs.SetInt(MyGamePrefs.Selected_Player, 1);
		}
		//ITEM UNLOCK CHECK...IF IT HAS NO..SET '100000' AS ID
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Jersy))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Jersy, "100000");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Short))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Short, "100000");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Shoe))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Shoe, "100000");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Band))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Band, "100000");
		}
		
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Caps))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Caps, "100000");
		}
		
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_HeadSet))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_HeadSet, "100000");
		}
		
		if(!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Gogal))
		{
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Gogal, "100000");
		}
		
		
		//ITEMS SELECTION CHECK FOR 6 PLAYERS
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Jersy))
		{
			PlayerPrefs.SetString(MyGamePrefs.Selected_Jersy, "111111");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Short))
		{
			PlayerPrefs.SetString(MyGamePrefs.Selected_Short, "111111");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Shoe))
		{
			PlayerPrefs.SetString(MyGamePrefs.Selected_Shoe, "111111");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Band))
		{
			PlayerPrefs.SetString(MyGamePrefs.Selected_Band, "111111");
		}

		// The masks stay off from Awake until Start has loaded and dressed the selected player.
		thisMaskImg.enabled=false;
		thisMaskImg1.enabled=false;
		thisMaskImg2.enabled=false;
	}
	// Use this for initialization
	void Start () 
	{		
		// These must load before CheckPlayer, whose unlocked branch indexes them by
		// Selected_Player minus one.
		Selected_Jersy=(PlayerPrefs.GetString(MyGamePrefs.Selected_Jersy)).ToCharArray();
		Selected_Short=(PlayerPrefs.GetString(MyGamePrefs.Selected_Short)).ToCharArray();
		Selected_Shoe=(PlayerPrefs.GetString(MyGamePrefs.Selected_Shoe)).ToCharArray();
		Selected_Band=(PlayerPrefs.GetString(MyGamePrefs.Selected_Band)).ToCharArray();
		
		Unlckd_Player=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Player)).ToCharArray();
		Selected_Player=PlayerPrefs.GetInt(MyGamePrefs.Selected_Player);
		
		// Each call only refreshes its Temp_ array from PlayerPrefs.
		CheckJersy_Items();
		CheckShort_Items();
		CheckShoe_Items();
		CheckBand_Items();

		// Shows and dresses the saved player; because it is unlocked, the buy prompt branch is not
		// reached.
		CheckPlayer(Selected_Player);
		BallUpgrade.myScript.Load_BallTexture();


		thisMaskImg.enabled=true;
		thisMaskImg1.enabled=true;
		thisMaskImg2.enabled=true;

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
 	public void LoadMatOfPlayers()
	{
		// Passes each of the first five stored choices through the CheckSelected methods, which
		// always write to and dress Selected_Player's slot, not slot i.
		for(int i=0;i<5;i++)
		{
			CheckSelected_Jersy(Selected_Jersy[i].ToString());
			CheckSelected_Short(Selected_Short[i].ToString());
			CheckSelected_Shoe(Selected_Shoe[i].ToString());
			CheckSelected_Band(Selected_Band[i].ToString());
		}
	}	
	
	public void checkNewPlayer(int PlayerNum)
	{
		Unlckd_Player=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Player)).ToCharArray();
		// A locked number does nothing here, so the current display stays as it was.
		if(Unlckd_Player[PlayerNum-1]=='1')
		CheckPlayer(PlayerNum);
	}
	
	public  void CheckPlayer(int PlayerVal)
	{
		// Exactly one of the five players matches PlayerVal; a value outside 1 to 5 hides all five
		// and leaves Sel_TempPlayer unchanged.
		for(int i=0;i<5;i++)
		{
			if(PlayerVal-1==i)
			{
				iTween.RotateTo(Players[i].gameObject,iTween.Hash("y",0,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));

				Sel_TempPlayer=PlayerVal;
				
				if(Unlckd_Player[i]=='1')
				{	
					Players[i].gameObject.SetActive(true);
					
					print("Debug test 1");
					// Written to PlayerPrefs first and read back, so the field and the saved value
					// always agree.
					PlayerPrefs.SetInt(MyGamePrefs.Selected_Player,PlayerVal);
					Selected_Player=PlayerPrefs.GetInt(MyGamePrefs.Selected_Player);
					
					// Reapplies this player's stored items; each CheckSelected call changes
					// nothing for an item that is no longer unlocked.
					CheckSelected_Jersy(Selected_Jersy[Selected_Player-1].ToString());
					CheckSelected_Short(Selected_Short[Selected_Player-1].ToString());
					CheckSelected_Shoe(Selected_Shoe[Selected_Player-1].ToString());
					CheckSelected_Band(Selected_Band[Selected_Player-1].ToString());
				}
				else
				{
					print("Debug test 2");
						// The buy prompt appears only in the two upgrade menu states; elsewhere a
						// locked player is just hidden from the others.
						if(MenuManager.myScript.GameMenuState==MenuManager.GameMenuStates.AtUpgrade || MenuManager.myScript.GameMenuState==MenuManager.GameMenuStates.AtUpgrdaeOnly)
						{	
							BuyImage.gameObject.SetActive(true);
							BuyText.GetComponent<Text>().text="BUYa";
							Text_PriceCash.GetComponent<Text>().text=""+PlayerPrice[PlayerVal-1];
							// With fewer than ten tabs no index equals 9, so every tab is dimmed
							// and every item list collapsed while a locked player is shown.
							Check_ItemList(10);
						}
				}
			}
			else
			{
				// The non-selected players are hidden; the matching one is only activated in the
				// unlocked branch.
				Players[i].gameObject.SetActive(false);
			}	
		}
	}	
	
	
	/// <summary>
	/// Unlike CheckPlayer, it leaves the other players' visibility alone, hides the buy prompt and
	/// reloads the ball texture for an unlocked player, and does nothing beyond the rotation for a
	/// locked one.
	/// </summary>
	public  void CheckPlayerNEW(int PlayerVal)
	{
		for(int i=0;i<5;i++)
		{
			if(PlayerVal-1==i)
			{				
				iTween.RotateTo(Players[i].gameObject,iTween.Hash("y",0,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
				Sel_TempPlayer=PlayerVal;
				
				if(Unlckd_Player[i]=='1')
				{	
					Players[i].gameObject.SetActive(true);
					
					print("Debug test 1");
					PlayerPrefs.SetInt(MyGamePrefs.Selected_Player,PlayerVal);
					Selected_Player=PlayerPrefs.GetInt(MyGamePrefs.Selected_Player);
					
					CheckSelected_Jersy(Selected_Jersy[Selected_Player-1].ToString());
					CheckSelected_Short(Selected_Short[Selected_Player-1].ToString());
					CheckSelected_Shoe(Selected_Shoe[Selected_Player-1].ToString());
					CheckSelected_Band(Selected_Band[Selected_Player-1].ToString());
					BuyImage.gameObject.SetActive(false);
					
					BallUpgrade.myScript.Load_BallTexture();
				}
				else
				{
					print("Debug test 2");
				}
			}
			else
			{
				print(i+"index");
			}	
		}
	}
	
	/// <summary>
	/// ItemVal is 1-based: tab ItemVal turns yellow with its arrow and its list grows over half a
	/// second, while every other tab turns white and its list shrinks at once.
	/// </summary>
	public  void Check_ItemList(int ItemVal)
	{	
		for(int i=0;i<Item_Logos.Length;i++)
		{	
			if(ItemVal-1==i)
			{
				Item_Logos[i].color=Color.yellow;
				Arrow[i].gameObject.SetActive(true);
				iTween.ScaleTo(ItemsList_Bars[i].gameObject,iTween.Hash("X",1,"time",0.5,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
			}
			else
			{
				Item_Logos[i].color=Color.white;
				Arrow[i].gameObject.SetActive(false);
				iTween.ScaleTo(ItemsList_Bars[i].gameObject,iTween.Hash("X",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
			}
		}		
	}
	
	
	public  void PuchaseCheck_Player()
	{
		print("................"+Sel_TempPlayer);
		// Sel_TempPlayer is the player being shown; it must be 1 to 5 or the array reads throw.
		if(Unlckd_Player[Sel_TempPlayer-1]!='1')
		{
			if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=PlayerPrice[Sel_TempPlayer-1])
			{	
				// The unlock is saved before CheckPlayer runs so its unlocked branch activates,
				// saves and dresses the new player.
				Unlckd_Player[Sel_TempPlayer-1]='1';
				PlayerPrefs.SetString(MyGamePrefs.Unlckd_Player, new string(Unlckd_Player));
				//SET SELECTED PLAYER IF WE ARE HERE
				Selected_Player=Sel_TempPlayer;
				PlayerPrefs.SetInt(MyGamePrefs.Selected_Player,Selected_Player);
				
				CheckPlayer(Selected_Player);

				// Sel_TempPlayer still holds the bought player here, since CheckPlayer just set it
				// to the same number.
				MyGamePrefs.DeductXp(PlayerPrice[Sel_TempPlayer-1]);

				// Hides the buy prompt and reopens item list 1 now that the player is owned.
				Tween_Upgrade.myScript.checkPlayerLockBtn();
			}
			else
			{
				print("No Money");
				Tween_StorePopUp.myScript.PopUp_In();
				//NO MONEY TO PURCHASE
			}
		}
		else
		{
			print("Player Unlockd Already");
			// Upgrade_Out only opens a page for CameFromP 0 or 1, so after this the next
			// Upgrade_Out returns to neither mode select nor menu.
			Tween_Upgrade.myScript.CameFromP=5;
		}
	}
	
	///// JERSY CHECKS
	public  void CheckJersy_Items()
	{
		// Its lasting effect is refreshing Temp_Jersy; the loop reads chars 0 to 5, so the stored
		// string needs at least six.
		Temp_Jersy=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Jersy)).ToCharArray();
		print("Jersy : "+Temp_Jersy[0]);
		for(int i=0;i<6;i++)
		{
			if(Temp_Jersy[i]=='1')
			{
			}
		}
	}
	
	public  void PuchaseCheck_Jersy(int JersyValue)
	{	
		// Example: buying jersey 3 with XP at least Price_ItemJersy[2] turns "100000" into
		// "101000", saves it, then deducts the price.
		if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=Price_ItemJersy[JersyValue-1])
		{	
			Temp_Jersy=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Jersy)).ToCharArray();
			Temp_Jersy[JersyValue-1]='1';
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Jersy,new string(Temp_Jersy));


			MyGamePrefs.DeductXp(int.Parse(""+Price_ItemJersy[JersyValue-1]));

			print(JersyValue+" JersyValue ");
			CheckJersy_Items();
			Tween_Upgrade.myScript.checkShirtLockBtn();
		}
		else
		{
			//NO MONEY
			Tween_StorePopUp.myScript.PopUp_In();
		}
	}
	
	public void CheckSelected_Jersy(string JersyCount)
	{
		// JersyCount must be a single digit from 1 up to the string length: int.Parse turns it
		// into the index and Convert.ToChar rejects strings longer than one char.
		char[] Temp_Jersy=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Jersy)).ToCharArray();

		print("****************************"+Temp_Jersy[int.Parse(JersyCount)-1]);
		// Example: player 2 choosing unlocked jersey 3 changes Selected_Jersy "111111" to
		// "131111"; a locked jersey changes nothing.
		if(Temp_Jersy[int.Parse(JersyCount)-1]=='1')
		{
			//USE THIS ITEM AT THAT PLAYER
			Selected_Jersy[Selected_Player-1]=System.Convert.ToChar(JersyCount);
			print(JersyCount+" jersy :"+Selected_Player);
			PlayerPrefs.SetString(MyGamePrefs.Selected_Jersy,new string(Selected_Jersy));
			// Jerseys alone also save the choice under a per-player key.
			PlayerPrefs.SetString("Selected_JersyA"+Selected_Player,JersyCount);
			
			//SET JERSY MAT TO PLAYER MODEL
			Set_JersyToChar(int.Parse(JersyCount));
		}
	}
	
	/// <summary>
	/// The jersey sits in material slot 1 on players 1, 4 and 5 and slot 2 on players 2 and 3.
	/// </summary>
	public void Set_JersyToChar(int SelectedJersy)
	{
		// Renderer.materials gives this renderer its own material instances, so copying properties
		// into one leaves the shared asset untouched.
		if(Selected_Player==1 || Selected_Player==4 ||Selected_Player==5)
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[1].CopyPropertiesFromMaterial(Mat_Jersy[SelectedJersy-1]);
		else
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[2].CopyPropertiesFromMaterial(Mat_Jersy[SelectedJersy-1]);
	}
	
	///// SHORT CHECK
	public  void CheckShort_Items()
	{
		Temp_Short=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Short)).ToCharArray();
		for(int i=0;i<6;i++)
		{
			if(Temp_Short[i]=='1')
			{
			}
		}
	}
	
	/// <summary>
	/// The unlock is saved before XP is deducted; the two are independent, so the order only
	/// matters if DeductXp fails.
	/// </summary>
	public  void PuchaseCheck_Short(int ShortValue)
	{	
		if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=Price_ItemShortPrice[ShortValue-1])
		{	
			Temp_Short=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Short)).ToCharArray();
			Temp_Short[ShortValue-1]='1';
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Short,new string(Temp_Short));
			print(ShortValue+" ShortValue");
			
			CheckShort_Items();
			MyGamePrefs.DeductXp(Price_ItemShortPrice[ShortValue-1]);
			Tween_Upgrade.myScript.checkShotLockBtn();
		}
		else
		{
			//NO MONEY
			Tween_StorePopUp.myScript.PopUp_In();
		}
	}
	
	/// <summary>
	/// Same digit rules and effect as CheckSelected_Jersy, without the extra per-player key.
	/// </summary>
	public void CheckSelected_Short(string ShortCount)
	{
		char[] Temp_Short=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Short)).ToCharArray();

		print("****************************"+Temp_Short[int.Parse(ShortCount)-1]);
		if(Temp_Short[int.Parse(ShortCount)-1]=='1')
		{
			//USE THIS ITEM AT THAT PLAYER
			Selected_Short[Selected_Player-1]=System.Convert.ToChar(ShortCount);
			PlayerPrefs.SetString(MyGamePrefs.Selected_Short,new string(Selected_Short));
			
			//SET SHORT MAT TO PLAYER MODEL			
			Set_ShortToChar(int.Parse(ShortCount));
		}
	}
	
	/// <summary>
	/// Short slot is 0 on players 1, 4 and 5 and 1 on players 2 and 3.
	/// </summary>
	public void Set_ShortToChar(int SelectedShort)
	{
		if(Selected_Player==1 ||Selected_Player==4 ||Selected_Player==5)
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(Mat_Short[SelectedShort-1]);
		else
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[1].CopyPropertiesFromMaterial(Mat_Short[SelectedShort-1]);
	}
	
	///// SHOE CHECK
	public  void CheckShoe_Items()
	{
		Temp_Shoe=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Shoe)).ToCharArray();
		print("Shoe : "+Temp_Shoe[0]);
		for(int i=0;i<6;i++)
		{
			if(Temp_Shoe[i]=='1')
			{
			}
		}
	}
	public  void PuchaseCheck_Shoe(int ShoeValue)
	{	
		if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=Price_ItemShoePrice[ShoeValue-1])
		{	
			Temp_Shoe=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Shoe)).ToCharArray();
			Temp_Shoe[ShoeValue-1]='1';
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Shoe,new string(Temp_Shoe));
			
			CheckShoe_Items();
			MyGamePrefs.DeductXp(Price_ItemShoePrice[ShoeValue-1]);
			Tween_Upgrade.myScript.checkShoesLockBtn();
		}
		else
		{
			//NO MONEY
			Tween_StorePopUp.myScript.PopUp_In();
		}
	}
	public void CheckSelected_Shoe(string ShoeCount)
	{
		char[] Temp_Shoe=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Shoe)).ToCharArray();

		print("****************************"+Temp_Shoe[int.Parse(ShoeCount)-1]);
		if(Temp_Shoe[int.Parse(ShoeCount)-1]=='1')
		{
			//USE THIS ITEM AT THAT PLAYER
			Selected_Shoe[Selected_Player-1]=System.Convert.ToChar(ShoeCount);
			PlayerPrefs.SetString(MyGamePrefs.Selected_Shoe,new string(Selected_Shoe));
			
			//SET SHOE MAT TO PLAYER MODEL			
			Set_ShoeToChar(int.Parse(ShoeCount));
		}
	}
	
	/// <summary>
	/// Shoe slot is 2 on players 1 and 4, slots 2 and 4 together on player 5, and 3 on players 2
	/// and 3.
	/// </summary>
	public void Set_ShoeToChar(int SelectedShoe)
	{
		if(Selected_Player==1 || Selected_Player==4)
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[2].CopyPropertiesFromMaterial(Mat_Shoe[SelectedShoe-1]);
		else if(Selected_Player==5)
		{
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[2].CopyPropertiesFromMaterial(Mat_Shoe[SelectedShoe-1]);
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[4].CopyPropertiesFromMaterial(Mat_Shoe[SelectedShoe-1]);
		}
		else
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[3].CopyPropertiesFromMaterial(Mat_Shoe[SelectedShoe-1]);
	}
	
	///// BAND CHECK
	public  void CheckBand_Items()
	{
		Temp_Band=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Band)).ToCharArray();
		print("Band : "+Temp_Band[0]);
		for(int i=0;i<6;i++)
		{
			if(Temp_Band[i]=='1')
			{
			}
		}
	}
	public  void PuchaseCheck_Band(int BandValue)
	{	
		if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>=Price_ItemBandPrice[BandValue-1])
		{	
			Temp_Band=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Band)).ToCharArray();
			Temp_Band[BandValue-1]='1';
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Band,new string(Temp_Band));
			
			CheckBand_Items();
			MyGamePrefs.DeductXp(Price_ItemBandPrice[BandValue-1]);
			Tween_Upgrade.myScript.checkBandsLockBtn();
		}
		else
		{
			//NO MONEY
			Tween_StorePopUp.myScript.PopUp_In();
		}
	}
	public void CheckSelected_Band(string BandCount)
	{
		char[] Temp_Band=(PlayerPrefs.GetString(MyGamePrefs.Unlckd_Band)).ToCharArray();

		if(Temp_Band[int.Parse(BandCount)-1]=='1')
		{
			//USE THIS ITEM AT THAT PLAYER
			Selected_Band[Selected_Player-1]=System.Convert.ToChar(BandCount);
			PlayerPrefs.SetString(MyGamePrefs.Selected_Band,new string(Selected_Band));
			
			//SET BAND MAT TO PLAYER MODEL			
			Set_BandToChar(int.Parse(BandCount));
		}
	}
	
	/// <summary>
	/// Band slot is 4 on players 2 and 3 and 3 on players 1, 4 and 5.
	/// </summary>
	public void Set_BandToChar(int SelectedBand)
	{	
		if(Selected_Player==2 || Selected_Player==3)
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[4].CopyPropertiesFromMaterial(Mat_Band[SelectedBand-1]);
		else
		Players[Selected_Player-1].GetComponentInChildren<SkinnedMeshRenderer>().materials[3].CopyPropertiesFromMaterial(Mat_Band[SelectedBand-1]);
	}
	

}
