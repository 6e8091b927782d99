/*
 * Controls one persistent exit screen made of a dedicated camera and a background object, plus
 * invite and friend-list objects. Awake keeps the first instance as Obj and starts hidden.
 * showNewExitU5 turns the camera and background on. hideNewExitU5 turns them off, and
 * HideInviteOnly does the same before showing ExitImg.
 */
using UnityEngine;
using Facebook.Unity;


/// <summary>
/// Persistent singleton for the exit screen; Obj points to the first instance that woke.
/// </summary>
public class ExitPage : MonoBehaviour 
{
	public GameObject Close;
	public GameObject BG;
	public GameObject AllFriends;
	public GameObject AppFriends;
	public GameObject Send;
	public GameObject SelectAll;
	public GameObject Tint;
	public static ExitPage Obj;
	public Camera Exitcam;
	public Camera PopupCamera;
	public Camera ScrollCamera;
	public GameObject InviteBtn;
	public GameObject newExitBG;
	public GameObject ExitImg;
	public GameObject FriendListPopup;
	public GameObject FeedBackBtn;


	void Awake()
	{
		// The copy in a scene loaded again goes, so one page stays.
		if (Obj != null && Obj != this)
		{
			Destroy(gameObject);
			return;
		}
		Obj = this;
		DontDestroyOnLoad (gameObject);

			// Hidden at start, so the screen appears only once showNewExitU5 is called.
			hideExitPage();

	}

	/// <summary>
	/// Turns on the friend-request controls; nothing in this class turns them off again.
	/// </summary>
	public void ShowBGAskLives()
	{
		Debug.Log ("ExitPage SHowGAskLives");
		Close.SetActive (true);
		BG.SetActive (true);
		AllFriends.SetActive (true);
		Send.SetActive (true);
		SelectAll.SetActive (true);
		Tint.SetActive (true);
		AppFriends.SetActive (true);
	
	}
	public void HideInviteOnly()
	{
		hideExitPage ();

		ExitImg.SetActive (true);

	}
	public void showNewExitU5()
	{
		Debug.Log ("---- showNewExitU5-----");
		Exitcam.gameObject.SetActive(true);

		newExitBG.SetActive(true);

	
	

		Debug.Log ("Kato Normal Quit");
	}
	public void hideNewExitU5()
	{
		Debug.Log ("---- hideNewExitU5-----");
		hideExitPage ();

	}
	void hideExitPage()
	{
		
		newExitBG.SetActive(false);

	
		Exitcam.gameObject.SetActive(false);

	}
}
