/*
 * Runs the settings popup: sound mute toggling, left or right power bar placement saved in
 * PlayerPrefs and pushed into Tween_Contrl.direction, and the slide-in and slide-out animation.
 * Awake registers the static myScript and matches the sound buttons to the current volume; Start
 * saves a default placement, applies it, then hides the page until settings_IN shows it.
 */
using UnityEngine;

public class settingsPageNew : MonoBehaviour
{
	public static settingsPageNew myScript;

	public GameObject settingsPopup, soundOn, soundOff, powerBarLeft, powerBarRight;
	/// <summary>
	/// This is the PlayerPrefs key, not the current setting; the stored value under it is "Left" or
	/// "Right".
	/// </summary>
	public static string powerPlacement  =  "Left";

	void Awake()
	{
		myScript = this;
		// The soundOn button is shown only while muted (volume 0) and soundOff only while audible.
		if(AudioListener.volume == 0f){
			soundOn.SetActive(true);
			soundOff.SetActive(false);
		}else{
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		}
	}

	void Start()
	{
		if(!PlayerPrefs.HasKey(powerPlacement)){PlayerPrefs.SetString(powerPlacement, "Left");}
		setPowerBar();
		// Hiding happens after setPowerBar so the bars and Tween_Contrl.direction are already set
		// while the page is off.
		this.gameObject.SetActive(false);
		print("coming from setting.....");
	}

	void Update()
	{
	}

	/* Click On Buttons */
	public void addPromoCode()
	{
		print("addPromoCode hear");
	}
		
	public void settings_IN(){
		this.gameObject.SetActive(true);
		iTween.MoveTo(settingsPopup.gameObject, iTween.Hash("y", -8, "time", 0.5f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutBack));
		Tween_Menu.myScript.fademeNow(true);
	}

	public void settings_OUT(){
		iTween.MoveTo(settingsPopup.gameObject, iTween.Hash("y", 1300, "time", 0.5f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutBack));  
		Tween_Menu.myScript.fademeNow(false);
		// The popup tween ends at 0.1 s delay plus 0.5 s, so deactivating at 1 s lets it finish
		// first.
		Invoke("hideThisPage", 1f);
	}

	void hideThisPage(){this.gameObject.SetActive(false);}

	public void OnButtonClick(string _str){
		if(_str=="moregames"){
			ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.MoreGames , string.Empty , null , eACHIEVEMENTS_STATE.None , eADS_STATE.None );
		}
	}

	public void soundOffbtn(){
		print("audio--1----------------***********");
		AudioListener.volume = 0f;
		soundOn.gameObject.SetActive(true);
		soundOff.gameObject.SetActive(false);
	}

	public void soundOnbtn(){
		print("audio----------------***********");
		AudioListener.volume = 1f;
		soundOn.gameObject.SetActive(false);
		soundOff.gameObject.SetActive(true);
	}

	//power placement from right to left
	public void powerBarLeftRight(){
		// Any stored value other than "Left" counts as right, matching setPowerBar.
		if(PlayerPrefs.GetString(powerPlacement) == "Left"){
			PlayerPrefs.SetString(powerPlacement,  "Right");
			powerBarLeft.gameObject.SetActive(false);
			powerBarRight.gameObject.SetActive(true);
			print("1111111111111111111");
			Tween_Contrl.direction = PlayerPrefs.GetString(powerPlacement);
		}else{
			PlayerPrefs.SetString(powerPlacement,  "Left");
			powerBarLeft.gameObject.SetActive(true);
			powerBarRight.gameObject.SetActive(false);
			Tween_Contrl.direction = PlayerPrefs.GetString(powerPlacement);
			print("222222222222222222222");
		}
	}

	//set powerbar at starting
	public void setPowerBar(){
		if(PlayerPrefs.GetString(powerPlacement) == "Left"){
			powerBarRight.gameObject.SetActive(false);
			powerBarLeft.gameObject.SetActive(true);
		}else{
			powerBarRight.gameObject.SetActive(true);
			powerBarLeft.gameObject.SetActive(false);
		}
		Tween_Contrl.direction = PlayerPrefs.GetString(powerPlacement);
	}
}
