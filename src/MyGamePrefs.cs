/*
 * Holds the PlayerPrefs key names, scene build indices and pack prices the game shares, plus
 * static helpers over the stored XP total. AddXp, DeductXp and Getcoins all use the TotalXp key,
 * so the "coins" that Getcoins returns are the same number the XP changes move.
 */
using UnityEngine;



public class MyGamePrefs : MonoBehaviour 
{

	//PlayerPrefKeys
	public static string Is_NeedTut = "Is_NeedTutA";
	public static string SelGameMode = "SelGameModeA";
	public static string TotalXp = "TotalXpB";
	public static string TotalGold = "TotalGoldC";
	public static string TotalHighScore_Trnmt = "TotalHighScore_Trnmt";
	public static string TotalHighScore_Arcade = "TotalHighScore_Arcade";
	public static string TotalHighScore_Timer = "TotalHighScore_Timer";
	public static string TotalHighScore_Single = "TotalHighScore_Single";
	public static string TotalHighScore_BLock = "TotalHighScore_BLock";
	public static string TotalHighScore_Practice = "TotalHighScore_Practice";
	
	// static vaiables
	public static int Menu = 0;
	/// <summary>
	/// Build index of the loading scene. StarGame loads it after setting LoadingManager.SceneName.
	/// </summary>
	public static int LoadingScene = 1;
	public static int GamePlay = 2;

	//Skin PlayerPrefs'
	public static string Unlckd_Player  = "Unlckd_PlayerA";
	public static string Unlckd_Jersy = "Unlckd_JersyA";
	public static string Unlckd_Short = "Unlckd_Short";
	public static string Unlckd_Shoe = "Unlckd_ShoeA";
	public static string Unlckd_Band = "Unlckd_BandA";
	public static string Unlckd_Caps = "Unlckd_CapsA";
	public static string Unlckd_HeadSet = "Unlckd_HeadSetA";
	public static string Unlckd_Gogal = "Unlckd_GogalA";

	public static string Selected_Player = "Selected_PlayerA";
	public static string Selected_Jersy = "Selected_JersyA";
	public static string Selected_Short = "Selected_Short";
	public static string Selected_Shoe = "Selected_ShoeA";
	public static string Selected_Band = "Selected_BandA";
	public static string Selected_Caps = "Selected_CapsA";
	public static string Selected_HeadSet = "Selected_HeadSetA";
	public static string Selected_Gogal = "Selected_GogalA";

	//Ball Skin Player Prefs
	public static string Ulckd_Ball = "Ulckd_BallA";
	public static string Selected_Ball = "Selectede_BallA";




	public static int iCurrentLevel = 1;

	//Theme Player Prefs
	public static string Unlckd_Theme = "Unlckd_ThemeA";
	public static string Selected_Theme = "Selected_ThemeB";

	//Hoop Player Prefs
	public static string Total_Hoops = "Total_HoopsA";
	public static string Total_FLHoops = "Total_FLHoopsB";

	public static string ConnectedFb = "ConnectedFb";


	/// <summary>
	/// Pack prices as plain values. Nothing in this class reads them.
	/// </summary>
	public static int iCoinsForMiniPack = 5000;
	public static int iCoinsForBoosterPack = 12000;
	public static int iCoinsForSuperPack = 25000;
	public static int iCoinsForProPack = 60000;
	public static int iCoinsForMegaPack = 100000;



	public static void DeductXp(int _Xp)
	{
		PlayerPrefs.SetInt(TotalXp, PlayerPrefs.GetInt(TotalXp) - _Xp);
		print(PlayerPrefs.GetInt(TotalXp)+" totalxp");
	}
	/// <summary>
	/// Read, add, write back on the stored total. A missing key reads as 0, so the first AddXp(200)
	/// stores 200.
	/// </summary>
	public static void AddXp(int _Xp)
	{
		PlayerPrefs.SetInt(TotalXp, PlayerPrefs.GetInt(TotalXp) + _Xp);

	}


	/// <summary>
	/// True once setshare has run. Only the key's presence counts, not its value.
	/// </summary>
	public static bool shared()
	{
		bool result=false;

		if(PlayerPrefs.HasKey("sharedyes"))
		{
			result=true;
		}
		return result;
		
	}

	
	public static void setshare()
	{

		PlayerPrefs.SetInt("sharedyes",1);
	}

	/// <summary>
	/// Returns 0 when no XP has ever been stored, since PlayerPrefs.GetInt defaults to 0.
	/// </summary>
	public static int Getcoins()
	{
		int coins= PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
		
		return coins;
	}

	
	
	
	
}
