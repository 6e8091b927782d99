/*
 * Shows a pause screen with the current game's stats, read from GameManager and ScoreManager, and
 * freezes time and stops the play-area music. Pause_Out undoes this: it restarts the music at
 * volume 0.9, sets time scale back to 1 and hides the page.
 */
using UnityEngine;
using UnityEngine.UI;


public class PauseManager : MonoBehaviour {
	

	
	
	#region Public Variables:
	public static PauseManager myScript;
	public GameObject PausePage;
	public Text Text_GameMode,Text_Shots,Text_Baskets,Text_FlawLess,Text_Bonus;
	#endregion
	
	#region Main Methods:
	void Awake() {
		// The static field holds whichever instance woke last, so other scripts reach this one
		// without searching.
		myScript = this;
	}
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	
	public void Pause_In()
	{
		Text_GameMode.text = "" + GameManager.myScript.GameModeName;
		Text_Shots.text    = ": " + GameManager.myScript.TotalShots.ToString();
		Text_Baskets.text  = ": " + GameManager.myScript.TotalBaskets.ToString();
		Text_FlawLess.text = ": " +GameManager.myScript.FlawlessCount.ToString();
		Text_Bonus.text    = ": " + ScoreManager.myScript.TotalBonusScore.ToString();

		// Swipe.LateUpdate returns early while timeScale is 0, so no throw can be taken while
		// paused.
		Time.timeScale = 0;
		PausePage.gameObject.SetActive(true);
		SoundManager.myScript.playareasnd.Stop();

	}
	
	public void Pause_Out()
	{
		SoundManager.myScript.playareasnd.Play();
		SoundManager.myScript.playareasnd.volume = 0.9f;
		
		Time.timeScale = 1;
		PausePage.gameObject.SetActive(false);

	}
	#endregion
}
