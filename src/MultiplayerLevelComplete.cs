/*
 * Runs the results screen at the end of a multiplayer match and what follows it.
 * showMultiplayerComplete picks win, loss or draw from a leave message or from the two scores,
 * awards XP from the room's entry fee, fills the score panel, closes the Photon connection and may
 * start a simulated rematch request. Rematch traffic with a real opponent goes out as "_ask",
 * "_accepted" or "_decline" through OnNetworkReceiver and comes back in through RematchRequest. An
 * accepted rematch ends in StarGame, which reloads the match scene. Static, unsaved counters pace
 * the rating and sharing popups across matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Photon;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Other scripts reach this component through myScript, which Start sets, so it is only usable once
/// Start has run.
/// </summary>
public class MultiplayerLevelComplete : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Shared result label: "yettoplay" until a match ends, then "You Won", "You Lost" or "Draw".
	/// It is also copied into youWonText.
	/// </summary>
	public static string MatchStatus = "yettoplay";
	public GameObject gamepage;
	public GameObject topPatch; 
	public GameObject bottomPatch;
	public Text heroName;
	public Text opponentName;
	public Text heroScore;
	public Text opponentScore;
	public Text totalXP;
	public Text youWonText;
	public Text congratsTxt;
	public Text _infoTxt;
	/// <summary>
	/// Subtitle shown under the result, set together with MatchStatus in each result branch.
	/// </summary>
	private string Info_txt="yettoplay";
	public static MultiplayerLevelComplete myScript;
	public GameObject remacthPop;
	public GameObject ComformPop;
	public GameObject rematchBtn;
	public GameObject winningBadge;
	public GameObject changeHeroPic;
	public GameObject changeOpponentPic;

	public GameObject youWonImg;
	public GameObject youLostImg;
	public GameObject matchDrawImg;
	public GameObject paperBlaseEffect;
	public GameObject heroWonEffect;
	public GameObject oppenentWonEffect;
	public Text XpGainedText;
	public GameObject factsPageNew;
	public GameObject AlphaBGForFacts;
	public GameObject heroBadge;
	public GameObject oppBadge;
	public Text sharepopuptext;
	public Text ratepopuptext;
	public GameObject wonEffectsNew;

	public static bool RematchStarted;
	/// <summary>
	/// Set by Rematch_ai once the player asks the simulated opponent, which makes
	/// RematchRequestFromAi skip its own popup. Nothing in this class sets it back to false.
	/// </summary>
	private bool AskedRematchtoAi;
	/// <summary>
	/// Last rematch message seen or sent: "Waiting", "_ask", "_decline" or "_left". "_accepted" is
	/// never stored here.
	/// </summary>
	public static string _rematchStatus = "waiting";
	public static bool _rematchASked = true;
	
	/// <summary>
	/// Set to true each time the results screen opens.
	/// </summary>
	public static bool oppFound;

	//rating popup
	public static int showRatingPopup;
	/// <summary>
	/// Each flag lets its threshold in showRatingNow fire once per app run. None of them is saved
	/// to PlayerPrefs.
	/// </summary>
	public static bool showRatingDone_2;
	public static bool showRatingDone_5;
	public static bool showRatingDone_7;
	public static bool showRatingDone_9;
	public static bool showRatingDone_10;
	public GameObject ratingPopupNew;

	//sharing popup
	public static int showSharingPopup;
	/// <summary>
	/// Same once-per-run flags as the rating ones, for the thresholds in showSharingNow.
	/// </summary>
	public static bool showSharingDone_3;
	public static bool showSharingDone_5;
	public static bool showSharingDone_7;
	public static bool showSharingDone_9;
	public static bool showSharingDone_10;
	public GameObject sharingPopupNew;

	//are you sure popup
	public GameObject areYouSurePopupNew;

	/// <summary>
	/// Set when the sharing popup opens. It is not read in this class.
	/// </summary>
	public static bool multiplayerlc ;
	
	void Start ()
	{
		myScript=this;
		// Start hides the facts backdrop and the rating popup, so they appear only through
		// showFactsPage and activateRatingPopup.
		AlphaBGForFacts.gameObject.SetActive(false);
		ratingPopupNew.gameObject.SetActive(false);
	}

	void Update ()
	{
	}

	/// <summary>
	/// Shows the result page once a match ends. "playerleft" counts as a win and "MEleft" as a
	/// loss; any other message falls through to a comparison of the two scores. XP is awarded only
	/// on a win. A loss shows the lost entry fee, taken when the room was entered.
	/// </summary>
	public void showMultiplayerComplete(string _msg="null")
	{
		// Clears the simulated-rematch flag. Only RematchAccept_ai and the accepting roll in
		// RematchResponse_ai set it again.
		BasketMultiPlayerManager.AiAgain =false;
		GameManager.myScript.Isplayerreset=false;

		print("multiplayer complete...................."+_msg);
		RematchStarted = false;

		oppFound = true;

		GameManager.myScript.PlayerObject.transform.parent = null;

		// Leave messages are tested before the scores. A player who stays wins on "playerleft"
		// even while trailing, and "MEleft" loses even while ahead.
		if(_msg == "playerleft")
		{
			MatchStatus = "You Won";
			Info_txt = "Congratulations";
			
			youWonImg.gameObject.SetActive(true);
			youLostImg.gameObject.SetActive(false);
			matchDrawImg.gameObject.SetActive(false);
			winningBadge.gameObject.SetActive(true);

			// Room numbers start at 1, so room 1 reads entry fee index 0. A win pays double the
			// fee: for example, a fee of 100 adds 200 XP.
			int coinsadd=multiplayerTweenNew.myScript.multiplayerentryFees [multiplayerTweenNew.heroRoomNumber - 1]*2;


			XpGainedText.text = "XP Gained : " + coinsadd;

			// Only this leave-win branch stores the reward in Tween_GOTrnmt.CoinsAdded; the score
			// win does not.
			Tween_GOTrnmt.CoinsAdded =coinsadd;
			MyGamePrefs.AddXp(coinsadd);

			paperBlaseEffect.gameObject.SetActive(true);
			heroWonEffect.gameObject.SetActive(true);
			oppenentWonEffect.gameObject.SetActive(false);
			heroBadge.gameObject.SetActive(true);
			oppBadge.gameObject.SetActive(false);	
			Debug.Log("coins added :---- " +coinsadd);		
			Invoke("ShowAdLc", 0f);	
		}

		else if (_msg == "MEleft") {
			MatchStatus = "You Lost";
			Info_txt = "You left the match";
			
			youWonImg.gameObject.SetActive(false);
			youLostImg.gameObject.SetActive(true);
			matchDrawImg.gameObject.SetActive(false);
			winningBadge.gameObject.SetActive(false);
			
			XpGainedText.text = "XP Lost : " + multiplayerTweenNew.myScript.multiplayerentryFees [multiplayerTweenNew.heroRoomNumber - 1];
			
			paperBlaseEffect.gameObject.SetActive(false);
			heroWonEffect.gameObject.SetActive(false);
			oppenentWonEffect.gameObject.SetActive(true);
			heroBadge.gameObject.SetActive(false);
			oppBadge.gameObject.SetActive(true);

			// Losses, whether by leaving or by score, advance the sharing-popup counter. Wins and
			// draws do not.
			showSharingNow();
			
			Invoke("ShowAdLf", 0f);
		}

		else if (ScoreManager.myScript.ScoreCount > BasketMultiPlayerManager._mopScore)
		{
			MatchStatus = "You Won";
			Info_txt = "Congratulations";

			youWonImg.gameObject.SetActive(true);
			youLostImg.gameObject.SetActive(false);
			matchDrawImg.gameObject.SetActive(false);
			winningBadge.gameObject.SetActive(true);
			
			XpGainedText.text = " " + multiplayerTweenNew.myScript.multiplayerentryFees [multiplayerTweenNew.heroRoomNumber - 1]*2;
			
			MyGamePrefs.AddXp(multiplayerTweenNew.myScript.multiplayerentryFees [multiplayerTweenNew.heroRoomNumber - 1]*2);

			paperBlaseEffect.gameObject.SetActive(true);
			heroWonEffect.gameObject.SetActive(true);
			oppenentWonEffect.gameObject.SetActive(false);
			heroBadge.gameObject.SetActive(true);
			oppBadge.gameObject.SetActive(false);
			Invoke("ShowAdLc", 0f);
		}
		else if(ScoreManager.myScript.ScoreCount < BasketMultiPlayerManager._mopScore)
		{
			MatchStatus = "You Lost";
			Info_txt = "well try";
			
			youWonImg.gameObject.SetActive(false);
			youLostImg.gameObject.SetActive(true);
			matchDrawImg.gameObject.SetActive(false);
			winningBadge.gameObject.SetActive(false);

			XpGainedText.text = "XP Lost : " + multiplayerTweenNew.myScript.multiplayerentryFees [multiplayerTweenNew.heroRoomNumber - 1];
			
			paperBlaseEffect.gameObject.SetActive(false);
			heroWonEffect.gameObject.SetActive(false);
			oppenentWonEffect.gameObject.SetActive(true);
			heroBadge.gameObject.SetActive(false);
			oppBadge.gameObject.SetActive(true);
			
			showSharingNow();
			
			Invoke("ShowAdLf", 0f);
		}
		else if(ScoreManager.myScript.ScoreCount == BasketMultiPlayerManager._mopScore)
		{
			MatchStatus = "Draw";
			Info_txt = "Well Try";

			youWonImg.gameObject.SetActive(false);
			youLostImg.gameObject.SetActive(false);
			matchDrawImg.gameObject.SetActive(true);
			winningBadge.gameObject.SetActive(false);

			XpGainedText.text = "Match Draw";
			
			paperBlaseEffect.gameObject.SetActive(false);
			heroWonEffect.gameObject.SetActive(false);
			oppenentWonEffect.gameObject.SetActive(false);
			heroBadge.gameObject.SetActive(false);
			oppBadge.gameObject.SetActive(false);
			// A draw changes no XP and shows no badge or win effect.
			Invoke("ShowAdLf", 0f);
		}
		// A missing hero-picture key reads as 0 and shows the first entry of PlayerImages.
		changeHeroPic.gameObject.GetComponent<Image>().sprite = BasketMultiPlayerManager.Instance.PlayerImages[PlayerPrefs.GetInt(Tween_Menu.heroPic)];
     	changeOpponentPic.gameObject.GetComponent<Image>().sprite = BasketMultiPlayerManager.Instance.PlayerImages[BasketMultiPlayerManager.Instance.opponentImgIndex];
		gamepage.SetActive(true);
		// Only the top patch slides in here. HideCompletPage moves both patches away.
		iTween.MoveTo(topPatch.gameObject, iTween.Hash("y", -60, "time", 0.8f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));

		heroName.text = playfab_obj._myName;
		opponentName.text = BasketMultiPlayerManager.Instance._moPtext.text;
		heroScore.text = "" + ScoreManager.myScript.ScoreCount;
		opponentScore.text = "" + BasketMultiPlayerManager._mopScore;
		// This is read after AddXp, so the total already includes this match's reward.
		totalXP.text = "Total Xp: " + MyGamePrefs.Getcoins().ToString();
		youWonText.text = MatchStatus;
		congratsTxt.text = Info_txt;
		if(_msg =="playerleft")
		{
			Zenritro_Utils2018.jarToast("Player Left the room..!",false,false);
		}
		SoundManager.myScript.playareasnd.Stop();
		SoundManager.myScript.selectionpagesnd.Play();
		// Random.Range with ints excludes the upper bound, so rematchRoll is 0..11. Three of twelve values
		// give a 25% chance of a simulated rematch request from the computer.
		int rematchRoll = UnityEngine.Random.Range(0,12);
		if(rematchRoll == 3 || rematchRoll == 5 || rematchRoll == 10)
		{
			// The simulated request needs ConntectedTonetWork. Without it, the roll has no effect.
			if(BasketMultiPlayerManager.ConntectedTonetWork)
			{
				StartCoroutine("RematchRequestFromAi");
			}
		}
		// The Photon connection is closed once results are shown. DisconnectRoom repeats the same
		// guarded check later.
		if (PhotonNetwork.connected) {
			PhotonNetwork.Disconnect ();
		}
	}

	public void HideCompletPage()
	{
		// Moves the top patch to local y 550 and the bottom patch to local y -385, the bottom one
		// starting 0.6 s later. gamepage is deactivated in the same call that queues the tweens.
		iTween.MoveTo(topPatch.gameObject, iTween.Hash("y", 550, "time", 0.8f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(bottomPatch.gameObject, iTween.Hash("y", -385, "time", 0.8f, "islocal", true, "delay", .8, "easetype", iTween.EaseType.easeOutBack));
		gamepage.SetActive(false);
	}

	
	private void ShowAdLc()
	{
		// Persistent win counter. A missing key reads as 0, so the first win stores 1 and passes 1
		// to showRotationAds.
		int completedcount = PlayerPrefs.GetInt("completedtimes");
		completedcount++;
		PlayerPrefs.SetInt("completedtimes",completedcount);
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt("completedtimes"),AdsPageType.lc,false);
	}
	private void ShowAdLf()
	{
		// Losses and draws pass the stored game-mode value instead of a counter, and change no
		// counter.
		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode),AdsPageType.lf,false);
	}
	

	//for ai rematch request

	IEnumerator RematchRequestFromAi()
	{
		// If Rematch_ai runs during this 2 s wait, AskedRematchtoAi is true and the incoming
		// request is not shown.
		yield return new WaitForSeconds(2f);
		if(!AskedRematchtoAi)
		{
			remacthPop.SetActive(true);
			ComformPop.SetActive(false);
			// The player's own rematch button is disabled while the opponent's request is shown.
			rematchBtn.GetComponent<Button>().interactable =false;
		}
	}
	public void Rematch_ai()
	{
		// Marking the request first stops a pending RematchRequestFromAi from also showing the
		// opponent's request.
		AskedRematchtoAi =true;
		ComformPop.SetActive(true);
		_infoTxt.text = "Request sent to Opponent.";
		StartCoroutine("RematchResponse_ai");
	}
	
	IEnumerator RematchResponse_ai()
	{
		yield return new WaitForSeconds(1f);
		// responseRoll is 0..12. Seven of thirteen values accept and rejoin after 4 s, 10 and 12 decline,
		// and the rest report that the player left. The last two outcomes show after 5 s.
		int responseRoll = UnityEngine.Random.Range(0,13);
		ComformPop.SetActive(true);
		// AiAgain is cleared before the roll and set only on acceptance, so a declined or
		// abandoned request leaves it false.
		BasketMultiPlayerManager.AiAgain = false;
		_infoTxt.text = "Waiting for opponent...";
		rematchBtn.GetComponent<Button>().interactable =false;
		if(responseRoll == 2 || responseRoll == 5 || responseRoll == 8||responseRoll == 9 || responseRoll == 11||responseRoll == 6||responseRoll == 1)
		{
			_infoTxt.text = "Challenge accepted.! Please wait";
			BasketMultiPlayerManager.AiAgain =true;
			
			yield return new WaitForSeconds(4f);
			// The accepting roll rejoins directly through GameManager. The other outcomes leave
			// the player on the results page with rematch disabled.
			GameManager.myScript.JointheRoomAgain_Ai();
		}
		else if(responseRoll == 12||responseRoll == 10)
		{
			yield return new WaitForSeconds(5f);
			_infoTxt.text = "Rematch request declined";
			rematchBtn.GetComponent<Button>().interactable =false;
		}
		else
		{
			yield return new WaitForSeconds(5f);
			_infoTxt.text = "Player Left!";
			rematchBtn.GetComponent<Button>().interactable =false;
		}
	}
	
	//end for ai rematch
	
	public void Rematch()
	{
		// Master and non-master send the same "_ask". The other side handles it in RematchRequest
		// and shows remacthPop.
		if(PhotonNetwork.isMasterClient)
		{
			ComformPop.SetActive(true);
			_infoTxt.text = "Request sent to Opponent.";
			OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_ask");
			_rematchStatus = "Waiting";
		}
		else
		{
			ComformPop.SetActive(true);
			_infoTxt.text = "Request sent to Opponent.";
			OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_ask");
			_rematchStatus = "Waiting";
		}
	}
	
	/// <summary>
	/// Handles rematch messages from the other player. The checks are independent ifs on exact
	/// strings, and any other string changes nothing.
	/// </summary>
	public void RematchRequest(string _msg)
	{
		if(_msg == "_left")
		{
			ComformPop.SetActive(true);
			_infoTxt.text = "Player left the room";
			rematchBtn.GetComponent<Button>().interactable =false;
			_rematchStatus ="_left" ;
			// A leaving opponent triggers a disconnect at once, while a decline waits 1 s before
			// disconnecting.
			Invoke("DisconnectRoom", 0f);
		}
		if(_msg == "_ask")
		{
			remacthPop.SetActive(true);
			_rematchStatus =  "_ask";
		}
		if(_msg == "_decline")
		{
			_rematchStatus =  "_decline";
			ComformPop.SetActive(true);
			_infoTxt.text = "Rematch request declined";
			rematchBtn.GetComponent<Button>().interactable =false;
			Invoke("DisconnectRoom",1f);
		}
		if(_msg=="_accepted")
		{
			print("accepted...");
			rematchBtn.GetComponent<Button>().interactable =false;
			ComformPop.SetActive(true);
			_infoTxt.text = "Challenge accepted!Please wait";
			// JoinAgainRoom hides the confirm popup and starts the new match.
			Invoke("JoinAgainRoom", 1f);
		}
	}

	/// <summary>
	/// Shows the dimming backdrop, then slides the facts page to local y 220 after a 0.43 s delay.
	/// </summary>
	public void showFactsPage()
	{
		AlphaBGForFacts.gameObject.SetActive(true);
		iTween.MoveTo(factsPageNew.gameObject, iTween.Hash("y", 220f, "time", 0.5f, "islocal", true, "delay", .43f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	void JoinAgainRoom()
	{
		ComformPop.SetActive(false);
		StarGame();
	}
	
	/// <summary>
	/// Leaves the room and loads the match scene again, which searches for an opponent anew.
	/// </summary>
	public void StarGame()
	{
		DisconnectRoom();
		LoadingManager.SceneName = "Multiplayer_gameplay";
		// Sets the target scene name first, then loads build index MyGamePrefs.LoadingScene.
		SceneManager.LoadScene(MyGamePrefs.LoadingScene);
	}
	public void StarGame2()
	{
	}
	void DisconnectRoom()
	{
		// Guarded by the connection check, so a call made after showMultiplayerComplete has
		// already disconnected does nothing.
		if (PhotonNetwork.connected) {
			PhotonNetwork.Disconnect ();
		}

	}

	/// <summary>
	/// Accepting the simulated request rejoins only when ConntectedTonetWork is set. Otherwise
	/// nothing happens and remacthPop stays open.
	/// </summary>
	public void RematchAccept_ai()
	{
		if(BasketMultiPlayerManager.ConntectedTonetWork)
		{
			BasketMultiPlayerManager.AiAgain =true;
			GameManager.myScript.JointheRoomAgain_Ai();
		}
	}
	/// <summary>
	/// Both branches send "_accepted" to the other player and, after one second, close the confirm
	/// popup and start the new match.
	/// </summary>
	public void RematchAccept()
	{
		if(PhotonNetwork.isMasterClient)
		{
			remacthPop.SetActive(false);
			ComformPop.SetActive(true);
			_infoTxt.text = "Player accepted the challenge !";
			OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_accepted");
			Invoke("JoinAgainRoom", 1f);
		}
		else
		{
			remacthPop.SetActive(false);
			ComformPop.SetActive(true);
			_infoTxt.text = "Player accepted the challenge !";
			OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_accepted");
			Invoke("JoinAgainRoom", 1f);
		}
	}
	
	public void RematchDecline()
	{
		// In a simulated match no message is sent. The popup just closes and rematch is disabled.
		if(BasketMultiPlayerManager.AiMatch_bool)
		{
			remacthPop.SetActive(false);
			rematchBtn.GetComponent<Button>().interactable =false;
		}
		else
		{
			// Both roles send "_decline", which the other side shows as declined before
			// disconnecting after 1 s. This side also disconnects 1 s later.
			if(PhotonNetwork.isMasterClient)
			{
				remacthPop.SetActive(false);
				OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_decline");
				rematchBtn.GetComponent<Button>().interactable =false;
				Invoke("DisconnectRoom",1f);
			}
			else
			{
				remacthPop.SetActive(false);
				OnNetworkReceiver.Instance.OnRequestSetToRematchask(PhotonTargets.Others,"_decline");
				rematchBtn.GetComponent<Button>().interactable =false;
				Invoke("DisconnectRoom",1f);
			}
		}
	}

	public void HideConformpop()
	{
		ComformPop.SetActive(false);
	}

	//Rating popup functions

	public void showRatingNow()
	{
		// Nothing happens once the "popuprated" key exists, whatever its value.
		if(!PlayerPrefs.HasKey("popuprated"))
		{
			// The counter resets to 0 when a threshold fires, so each threshold counts calls since
			// the last popup. The popup fires at call 2, then 5 calls later, 7, 9 and 10 calls
			// later. After that the counter only grows and never fires again.
			showRatingPopup++;
			print("showRatingPopup : "+showRatingPopup);
			if(showRatingPopup==2 && !showRatingDone_2)
			{
				showRatingDone_2=true;
				showRatingPopup=0;
				Invoke("activateRatingPopup",1f);
			}
			else if(showRatingPopup==5 && !showRatingDone_5)
			{
				showRatingDone_5=true;
				showRatingPopup=0;
				Invoke("activateRatingPopup",1f);
			}
			else if(showRatingPopup==7 && !showRatingDone_7)
			{
				showRatingDone_7=true;
				showRatingPopup=0;
				Invoke("activateRatingPopup",1f);
			}
			else if(showRatingPopup==9 && !showRatingDone_9)
			{
				showRatingDone_9=true;
				showRatingPopup=0;
				Invoke("activateRatingPopup",1f);
			}
			else if(showRatingPopup==10 && !showRatingDone_10)
			{
				showRatingDone_10=true;
				showRatingPopup=0;
				Invoke("activateRatingPopup",1f);
			}
			else
			{
				print("we cant show rating popup hear....");
			}
			// The are-you-sure popup closes on every call while unrated, whether or not the rating
			// popup fires.
			hideAreYouSurePopup();
		}
	}

	public void activateRatingPopup() 
	{
		ratingPopupNew.gameObject.SetActive(true);
		// Won effects are hidden while one of these popups is open and restored by the matching
		// deActivate method.
		wonEffectsNew.gameObject.SetActive(false);
		// ScaleFrom grows the popup from scale 0.6 to its current scale over 0.3 s.
		iTween.ScaleFrom(ratingPopupNew.gameObject, iTween.Hash("x",0.6 , "y",0.6f, "time", 0.3f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	public void deActivateRatingPopup() 
	{
		wonEffectsNew.gameObject.SetActive(true);
		iTween.ScaleTo(ratingPopupNew.gameObject, iTween.Hash("x",0.6 , "y",0.6f, "time", 0.3f, "islocal", true, "delay", 0f, "easetype",iTween.EaseType.easeInBack));
		// Deactivation waits 0.3 s, the length of the shrink tween.
		Invoke("hideRatingPopup", 0.3f);
	}
	
	void hideRatingPopup(){
		ratingPopupNew.gameObject.SetActive(false);
		
	}

	//Sharing popup functions
	
	public void showSharingNow()
	{
		// Same pacing as showRatingNow, with thresholds 3, 5, 7, 9 and 10 and no saved key to stop
		// it. For example, the 3rd loss opens the popup, and the next one comes 5 losses later.
		showSharingPopup++;
		print("showSharingPopup : "+showSharingPopup);
		if(showSharingPopup==3 && !showSharingDone_3)
		{
			showSharingDone_3=true;
			showSharingPopup=0;
			Invoke("activateSharingPopup",1f);
		}
		else if(showSharingPopup==5 && !showSharingDone_5)
		{
			showSharingDone_5=true;
			showSharingPopup=0;
			Invoke("activateSharingPopup",1f);
		}
		else if(showSharingPopup==7 && !showSharingDone_7)
		{
			showSharingDone_7=true;
			showSharingPopup=0;
			Invoke("activateSharingPopup",1f);
		}
		else if(showSharingPopup==9 && !showSharingDone_9)
		{
			showSharingDone_9=true;
			showSharingPopup=0;
			Invoke("activateSharingPopup",1f);
		}
		else if(showSharingPopup==10 && !showSharingDone_10)
		{
			showSharingDone_10=true;
			showSharingPopup=0;
			Invoke("activateSharingPopup",1f);
		}
		else
		{
			print("we cant show rating popup hear....");
		}
		hideAreYouSurePopup();
	}
	
	public void activateSharingPopup() 
	{
		multiplayerlc =true;
		sharingPopupNew.gameObject.SetActive(true);
		wonEffectsNew.gameObject.SetActive(false);
		iTween.ScaleFrom(sharingPopupNew.gameObject, iTween.Hash("x",0.6 , "y",0.6f, "time", 0.3f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	
	public void deActivateSharingPopup() 
	{
		wonEffectsNew.gameObject.SetActive(true);
		iTween.ScaleTo(sharingPopupNew.gameObject, iTween.Hash("x",0.6 , "y",0.6f, "time", 0.3f, "islocal", true, "delay", 0f, "easetype",iTween.EaseType.easeInBack));
		Invoke("hideSharingPopup", 0.3f);
	}
	
	void hideSharingPopup(){
		sharingPopupNew.gameObject.SetActive(false);
		
	}


	//Are You Sure popup functions
	
	public void activateAreYouSurePopup() 
	{
		areYouSurePopupNew.gameObject.SetActive(true);
		wonEffectsNew.gameObject.SetActive(false);
		iTween.ScaleFrom(areYouSurePopupNew.gameObject, iTween.Hash("x",0.6 , "y",0.6f, "time", 0.3f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	public void deActivateAreYouSurePopup() 
	{
		wonEffectsNew.gameObject.SetActive(true);
		// This only waits before hiding. Unlike the other deActivate methods, no shrink tween
		// plays here.
		Invoke("hideAreYouSurePopup", 0.3f);
	}
	
	void hideAreYouSurePopup(){
		areYouSurePopupNew.gameObject.SetActive(false);
		
	}
}
