/*
 * Keeps the menu's saved settings in PlayerPrefs: it seeds missing keys on wake, copies the stored
 * XP total into the cash label every frame, stores the chosen game mode, and opens the loading
 * scene with the gameplay scene chosen from that mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class MenuManager : MonoBehaviour
{
	public static MenuManager myScript;

	public enum GameMenuStates
	{
		AtMenu,
		AtGameMode,
		AtStore,
		AtSettings,
		AtUpgrade,
		AtUpgrdaeOnly,
		BallSel,
		AtCredits,
		AtAbout,
		AtGP,
		AtCP,
        AtThemeSel,
        AtCourtSel
	}

	public GameMenuStates GameMenuState;
	public Text Text_Cash;
	public Text Text_Gold;
	public int TotalCash;
	public int TotalGold;
	public Tween_BallSel courtsel;

	void Awake()
    {
        myScript = this;
		// Each key is written only when absent, so existing saves survive; gold starts at 1, mode
		// and XP at 0.
		if(!PlayerPrefs.HasKey(MyGamePrefs.SelGameMode))
		{
			PlayerPrefs.SetInt(MyGamePrefs.SelGameMode, 0);
		}

		if(!PlayerPrefs.HasKey(MyGamePrefs.TotalXp))
		{
			PlayerPrefs.SetInt(MyGamePrefs.TotalXp, 0);
		}

		if(!PlayerPrefs.HasKey(MyGamePrefs.TotalGold))
		{
			PlayerPrefs.SetInt(MyGamePrefs.TotalGold, 1);
		}
    }

	public void UpdateTxt()
	{
		TotalCash = PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
		Text_Cash.text = "" + TotalCash;
	}

    void Start()
    {

    }

    void Update()
    {
		TotalCash = PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
		Text_Cash.text = "" + TotalCash;
	}

	public void GameModeSel(int ModeValue)
	{
		PlayerPrefs.SetInt(MyGamePrefs.SelGameMode, ModeValue);
	}

	public void LoadGame()
	{
		print("load game..." + MyGamePrefs.LoadingScene);
		// Mode 7 goes to the multiplayer scene and any other value to GamePlay;
		// LoadingManager.SceneName has to be set before Loading is opened.
		if(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 7)
		{
			LoadingManager.SceneName = "Multiplayer_gameplay";
		}
		else
		{
			LoadingManager.SceneName = "GamePlay";
		}
		
		UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
	}
}
