/*
 * Sets up the in-game HUD once per scene from the saved game-mode number. Awake registers the
 * instance in the static myScript and picks a start-up sound. Start then reads
 * MyGamePrefs.SelGameMode from PlayerPrefs and turns on or off the four panels, the player
 * details, the power bar, the pause button and the arcade close button. In Start each ShowPanel
 * call follows HideAllPanels, because ShowPanel only ever activates. Other scripts reach the
 * instance through myScript to slide the HUD (Showdata) or clear it (PalyArea_Out).
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_PlayArea : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; if several instances exist, the last one to wake is the one kept here.
	/// </summary>
	public static Tween_PlayArea myScript;

	public GameObject PlayerDetails;
	public GameObject _mPDetails;

	public GameObject Btn_Pause;
	public GameObject Panel1;
	public GameObject Panel2;
	public GameObject Panel3;
	public GameObject Panel4;
	public GameObject powerBar;
	public GameObject Btn_CloseArcade;

	/// <summary>
	/// Reset in Awake and rebuilt from scratch by PalyArea_In, where only Panel1 to Panel3 add to
	/// it.
	/// </summary>
	int activePanels = 0;
	int GameModeValue;

	public GameObject blackPatch;

	/// <summary>
	/// Two rows of two positions: x is 40 or 200, and y is 409 for the first row and 330 for the
	/// second.
	/// </summary>
	Vector3[] panelloc =
	{
		new Vector3(40f, 409f, 0f),
		new Vector3(200f, 409f, 0f),

		new Vector3(40f, 330f, 0f),
		new Vector3(200f, 330f, 0f),
	};


	void Awake()
	{

		myScript = this;
		activePanels = 0;
		SoundManager.playonui = true;
		// At most one of the two sounds starts here. atstartsnd needs the tutorial flag and a
		// playingModeIs other than 7. playareasnd plays only when the flag is missing. If the flag
		// exists and the mode is 7, neither sound plays.
		if (PlayerPrefs.HasKey("watchedTutorial") && Tween_Upgrade.playingModeIs != 7)
		{
			SoundManager.myScript.atstartsnd.Play();
		}


		if (!PlayerPrefs.HasKey("watchedTutorial"))
		{
			SoundManager.myScript.playareasnd.Play();
		}

	}

	//use this for initialization
	void Start()
	{


		// GetInt returns 0 for a key that was never saved, so a missing mode follows the mode-0
		// branches below.
		GameModeValue = PlayerPrefs.GetInt(MyGamePrefs.SelGameMode);

		// Modes 2 and 4 show only Panel2, and modes 3 and 7 only Panel1. Modes 5 and 6 show no
		// panel. Mode 1 matches none of these, so it never calls HideAllPanels and keeps the
		// panels as the scene had them.
		if (GameModeValue == 2)
		{
			HideAllPanels();
			ShowPanel(0, 1, 0, 0);
		}
		if (GameModeValue == 3)
		{
			HideAllPanels();
			ShowPanel(1, 0, 0, 0);
		}
		if (GameModeValue == 4)
		{
			HideAllPanels();
			ShowPanel(0, 1, 0, 0);
		}
		if (GameModeValue == 5)
		{
			HideAllPanels();
		}

		if (GameModeValue == 6)
		{
			HideAllPanels();
			// Moves the power bar to local y 360 in 0.1 s. The same tween is issued again further
			// down for mode 6.
			iTween.MoveTo(powerBar.gameObject, iTween.Hash("y", 360, "time", 0.1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
		}

		if (GameModeValue == 7)
		{
			HideAllPanels();
			ShowPanel(1, 0, 0, 0);
			_mPDetails.SetActive(true);
		}

		// For modes 2 to 7, HideAllPanels has just turned the power bar off, so every nonzero mode
		// turns it back on here. Mode 0 leaves it off and also hides blackPatch.
		if (GameModeValue == 0)

		{
			HideAllPanels();
			blackPatch.gameObject.SetActive(false);
		}

		else
		{
			powerBar.gameObject.SetActive(true);
		}

		// Modes 0 and 1 hide the player details and every other value shows them, which reverses
		// the earlier HideAllPanels call.
		if (GameModeValue == 1 || GameModeValue == 0)
		{
			PlayerDetails.gameObject.SetActive(false);
		}
		else
		{
			PlayerDetails.gameObject.SetActive(true);
		}


		if (GameModeValue == 6)
		{
			iTween.MoveTo(powerBar.gameObject, iTween.Hash("y", 360, "time", 0.1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
		}

		// Mode 6 swaps the pause button for the arcade close button. The mode-0 check below runs
		// last and hides both.
		if (GameModeValue == 6)
		{
			Btn_Pause.gameObject.SetActive(false);
			Btn_CloseArcade.gameObject.SetActive(true);

		}
		else
		{
			Btn_Pause.gameObject.SetActive(true);
			Btn_CloseArcade.gameObject.SetActive(false);
		}

		if (GameModeValue == 0)
		{
			Btn_Pause.gameObject.SetActive(false);
			Btn_CloseArcade.gameObject.SetActive(false);
		}


	}



	/// <summary>
	/// Also switches off PlayerDetails and powerBar, so a caller that wants those visible must turn
	/// them on again afterwards, as Start does.
	/// </summary>
	public void HideAllPanels()
	{
		Panel1.SetActive(false);
		Panel2.SetActive(false);
		Panel3.SetActive(false);
		Panel4.SetActive(false);

		PlayerDetails.gameObject.SetActive(false);
		powerBar.gameObject.SetActive(false);


	}

	public void arcadeCloseBtn()
	{

	}


	/// <summary>
	/// A positive argument turns on the matching panel, while zero or a negative value leaves it as
	/// it is. Example: ShowPanel(0, 1, 0, 0) activates Panel2 only.
	/// </summary>
	public void ShowPanel(int p1, int p2, int p3, int p4)
	{


		if (p1 > 0)
		{ Panel1.SetActive(true); }
		if (p2 > 0)
		{ Panel2.SetActive(true); }
		if (p3 > 0)
		{ Panel3.SetActive(true); }
		if (p4 > 0)
		{ Panel4.SetActive(true); }



	}

	void Update()
	{
	}




	public void Showdata()
	{
		// Slides PlayerDetails to local y 410 over 0.5 s with linear easing.
		iTween.MoveTo(PlayerDetails.gameObject, iTween.Hash("y", 410, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));

		iTween.MoveTo(powerBar.gameObject, iTween.Hash("X", -200, "time", 0.1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
	}


	/// <summary>
	/// Counts from zero each call. activeInHierarchy is false under an inactive parent, so such a
	/// panel is not counted. Panel4 never adds to the count.
	/// </summary>
	public void PalyArea_In()
	{
		activePanels = 0;

		if (Panel1.activeInHierarchy)
		{
			activePanels++;
		}
		if (Panel2.activeInHierarchy)
		{
			activePanels++;
		}
		if (Panel3.activeInHierarchy)
		{
			print("mmmmmmmmmmmmmmmmmmmmmmmmmmm");
			activePanels++;
		}

		if (Panel4.activeInHierarchy)
		{
		}
	}

	/// <summary>
	/// Panel4 and Btn_CloseArcade keep their current state.
	/// </summary>
	public void PalyArea_Out()
	{
		PlayerDetails.gameObject.SetActive(false);

		Btn_Pause.gameObject.SetActive(false);
		Panel1.gameObject.SetActive(false);
		Panel2.gameObject.SetActive(false);
		Panel3.gameObject.SetActive(false);
		powerBar.gameObject.SetActive(false);
	}







}
