using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs one multiplayer match: searches for an opponent through Photon, falls back to a match
/// against the computer when nobody joins within SearchTime, then times the race and hands the
/// result to MultiplayerLevelComplete.
/// </summary>
public class BasketMultiPlayerManager : MonoBehaviour
{
	private static BasketMultiPlayerManager _instance = null;

	/// <summary>
	/// Found in the scene the first time it is read; stays null if no instance exists.
	/// </summary>
	public static BasketMultiPlayerManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(BasketMultiPlayerManager)) as BasketMultiPlayerManager;
			}
			return _instance;
		}
	}

	/// <summary>
	/// True once the computer has taken the opponent's place; the play scripts then skip every
	/// network call.
	/// </summary>
	public static bool AiMatch_bool;
	/// <summary>
	/// The computer's accuracy; exactly one is set for a match against it. Static, so a rematch
	/// keeps it.
	/// </summary>
	public static bool easy, medium_diff, Hard_diff;
	/// <summary>
	/// Set before reloading for a rematch against the computer: the next search is skipped and
	/// the same opponent plays again.
	/// </summary>
	public static bool AiAgain;
	/// <summary>
	/// Set when the race is over; the computer makes no new ball after that.
	/// </summary>
	public static bool Aicompleted;
	/// <summary>
	/// Set by OnNetworkReceiver when the opponent's court arrives.
	/// </summary>
	public static bool mopCreated;
	/// <summary>
	/// True while the search page is up.
	/// </summary>
	public static bool searchingpage;
	/// <summary>
	/// Stays true if the scene is left before a race starts, so the menu's multiplayer page
	/// knows it came back from the search page.
	/// </summary>
	public static bool frmsearchpage;
	/// <summary>
	/// True once Photon has connected in this match; it is not cleared by the disconnect that ends
	/// every match, so the result page can still offer a rematch against the computer.
	/// </summary>
	public static bool ConntectedTonetWork;
	public static int _mopScore;
	public static string _mopName = string.Empty;
	/// <summary>
	/// Picture of the last opponent, kept for a rematch.
	/// </summary>
	static int lastOpponentImage;

	public GameObject SearchingPage;
	public Text Text_Time;
	public Text _moPtext;
	/// <summary>
	/// Indexed by the stored heroPic value, which is 1-based, so entry 0 is the default picture.
	/// </summary>
	public Sprite[] PlayerImages;
	/// <summary>
	/// Network avatars: the master client shoots from newPlayerObject, the other client from
	/// newPlayerObject2. _mball1 and _mball2 replay the opponent's throws on each side.
	/// </summary>
	public GameObject newPlayerObject, newPlayerObject2;
	public GameObject _mball1, _mball2;
	public float SearchTime = 8f;
	public float RaceTime = 60f;

	/// <summary>
	/// The opponent's avatar, set by OtherPlayer_recheck.
	/// </summary>
	[HideInInspector]
	public GameObject OtherPlayer;
	[HideInInspector]
	public int opponentImgIndex;
	/// <summary>
	/// Whole seconds the race has left; GameManager copies it into GameBalls, so a new ball is
	/// given only while it is above 0.
	/// </summary>
	[HideInInspector]
	public int BallCount;

	float raceTimeLeft;
	bool isAiRematch;
	bool opponentFound;
	bool raceStarted;
	bool raceRunning;
	bool matchOver;
	string resultMsg = "null";

	/// <summary>
	/// Statics outlive the scene, so each match starts clean; a rematch keeps only the opponent's
	/// name, picture and difficulty.
	/// </summary>
	void Awake()
	{
		_instance = this;
		AiMatch_bool = false;
		Aicompleted = false;
		mopCreated = false;
		_mopScore = 0;
		BallCount = Mathf.CeilToInt(RaceTime);
	}

	void Update()
	{
		if (PhotonNetwork.connected)
		{
			ConntectedTonetWork = true;
		}
		if (searchingpage && !opponentFound && !AiMatch_bool && PhotonNetwork.inRoom && PhotonNetwork.otherPlayers.Length > 0)
		{
			OpponentFound();
		}
		if (!raceRunning)
		{
			return;
		}
		if (!AiMatch_bool)
		{
			// Losing our own room counts as leaving the match; OnNetworkReceiver stops the race
			// when the opponent leaves it.
			if (!PhotonNetwork.inRoom)
			{
				EndMatch("MEleft");
				return;
			}
			if (PhotonNetwork.otherPlayers.Length == 0 || !GameManager.myScript.isMultiPlayerRaceStart)
			{
				MakeitFail();
				return;
			}
		}
		raceTimeLeft -= Time.deltaTime;
		BallCount = Mathf.CeilToInt(Mathf.Max(raceTimeLeft, 0f));
		ShowTime();
		if (raceTimeLeft <= 0f)
		{
			EndMatch("null");
		}
	}

	/// <summary>
	/// Called by OnConnectionHandler as it connects. Shows the search page and gives the room
	/// SearchTime to find an opponent before the computer plays instead.
	/// </summary>
	public void RequestToSearching()
	{
		ConntectedTonetWork = PhotonNetwork.connected;
		searchingpage = true;
		frmsearchpage = true;
		SearchingPage.SetActive(true);
		if (AiAgain)
		{
			// Used up here, so leaving the rematch does not skip the next search.
			AiAgain = false;
			isAiRematch = true;
			StartAiMatch();
			return;
		}
		Invoke("StartAiMatch", SearchTime);
	}

	/// <summary>
	/// Both sides send their details; the master also sends its court to everyone, buffered, and
	/// OnNetworkReceiver.RequestToSetTheme starts the race on each side when it arrives.
	/// </summary>
	void OpponentFound()
	{
		opponentFound = true;
		OtherPlayer_recheck();
		OnNetworkReceiver.Instance.OnRequestSetToDetails(PhotonTargets.Others, playfab_obj._myName, playfab_obj._mycountryCode, playfab_obj._mycountryname, PlayerPrefs.GetInt(Tween_Menu.heroPic));
		if (PhotonNetwork.isMasterClient)
		{
			OnNetworkReceiver.Instance.RequestToMethod(GameManager.myScript.SelectedCourt);
		}
	}

	/// <summary>
	/// No race started within the search time (a found opponent whose court never came counts
	/// too), so the computer becomes the opponent.
	/// </summary>
	void StartAiMatch()
	{
		if (raceStarted || AiMatch_bool)
		{
			return;
		}
		CancelInvoke("StartAiMatch");
		AiMatch_bool = true;
		// Leaves the room, so nobody joins a match the computer is already playing.
		if (PhotonNetwork.connected)
		{
			PhotonNetwork.Disconnect();
		}
		if (!isAiRematch || !(easy || medium_diff || Hard_diff))
		{
			int level = Random.Range(0, 3);
			easy = level == 0;
			medium_diff = level == 1;
			Hard_diff = level == 2;
		}
		if (!isAiRematch || _mopName == string.Empty)
		{
			// The computer plays under a "player_N" name, as a new player is named.
			_mopName = "player_" + Random.Range(256, 3998);
			lastOpponentImage = PlayerImages.Length > 1 ? Random.Range(1, PlayerImages.Length) : 0;
		}
		UpdateOpDetails(_mopName, string.Empty, string.Empty, lastOpponentImage);
		// The network avatars stay out of a match against the computer, which shoots with
		// GameManager's AI player.
		newPlayerObject.SetActive(false);
		newPlayerObject2.SetActive(false);
		RequestToStartRace();
	}

	/// <summary>
	/// True while a human opponent is in the room; also points OtherPlayer at the opponent's
	/// avatar (newPlayerObject2 on the master client, newPlayerObject on the other).
	/// </summary>
	public bool OtherPlayer_recheck()
	{
		if (AiMatch_bool || !PhotonNetwork.inRoom || PhotonNetwork.otherPlayers.Length == 0)
		{
			return false;
		}
		OtherPlayer = PhotonNetwork.isMasterClient ? newPlayerObject2 : newPlayerObject;
		return true;
	}

	/// <summary>
	/// Shows the opponent's name and keeps its picture for the result page.
	/// </summary>
	public void UpdateOpDetails(string _name, string _countrycode, string _countryname, int profileimage_num)
	{
		opponentImgIndex = profileimage_num;
		lastOpponentImage = profileimage_num;
		_moPtext.text = _name;
	}

	/// <summary>
	/// Starts the race once, whichever of the theme RPC and the computer fallback comes first:
	/// scores and clock reset, and the player placed for the first ball.
	/// </summary>
	public void RequestToStartRace()
	{
		if (raceStarted)
		{
			return;
		}
		raceStarted = true;
		CancelInvoke("StartAiMatch");
		searchingpage = false;
		frmsearchpage = false;
		SearchingPage.SetActive(false);

		GameManager game = GameManager.myScript;
		// The court received with the theme, or this player's own, is the one shown.
		for (int i = 0; i < game.Courts.Length; i++)
		{
			game.Courts[i].SetActive(i == game.SelectedCourt - 1);
		}

		_mopScore = 0;
		ScoreManager.myScript.UpdateOpScore();
		raceTimeLeft = RaceTime;
		BallCount = Mathf.CeilToInt(raceTimeLeft);
		ShowTime();
		Aicompleted = false;
		raceRunning = true;

		game.Is_DummyToGame = true;
		game.Is_GameStarted = true;
		game.Is_GameToDummy = false;
		game.isMultiPlayerRaceStart = true;
		game.SetPlayerPosition();
		game.gamestart = true;

		if (AiMatch_bool)
		{
			game.ResetAiBAll();
		}
		else
		{
			game.AiPlayerObj.SetActive(false);
		}
	}

	/// <summary>
	/// The opponent is gone, so the match ends as won by the one who stayed. The computer cannot
	/// leave, so a match against it ends on the scores; before the race, or once it is over, this
	/// does nothing.
	/// </summary>
	public void MakeitFail()
	{
		if (!raceStarted)
		{
			return;
		}
		EndMatch(AiMatch_bool ? "null" : "playerleft");
	}

	/// <summary>
	/// Ends the race for both sides once; the result page follows 4 seconds later, which leaves
	/// the last balls time to land and score.
	/// </summary>
	void EndMatch(string _msg)
	{
		if (matchOver)
		{
			return;
		}
		matchOver = true;
		raceRunning = false;
		resultMsg = _msg;
		Aicompleted = true;
		CancelInvoke("StartAiMatch");
		GameManager.myScript.Is_GameStarted = false;
		GameManager.myScript.isMultiPlayerRaceStart = false;
		BallCount = 0;
		ShowTime();
		Invoke("ShowGO", 1.0f);
	}

	void ShowGO()
	{
		Tween_PlayArea.myScript.PalyArea_Out();
		Tween_Contrl.myScript.Controls_Out();

		GameManager.myScript.Is_GameToDummy = true;
		GameManager.myScript.DummyChar.gameObject.SetActive(true);
		GameManager.myScript.ResetPlayer();
		Swipe.myScript.SwipeReset();
		Invoke("showMultiplayerCompletePopup", 3.0f);
	}

	void showMultiplayerCompletePopup()
	{
		MultiplayerLevelComplete.myScript.showMultiplayerComplete(resultMsg);
	}

	/// <summary>
	/// Shows the seconds left as mm:ss, e.g. 75 as 01:15.
	/// </summary>
	void ShowTime()
	{
		Text_Time.text = (BallCount / 60).ToString("00") + ":" + (BallCount % 60).ToString("00");
	}
}
