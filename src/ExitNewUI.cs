/*
 * Shows a quit or more-games popup with two promotional images that open links when tapped.
 * loadAllExitImages parses the exitimages entry of GameConfigs2018.finalDataDictionary and starts
 * one download per set, and each finished download adds a sprite and link to
 * allExitImagesAndlinks. Start picks the panel and image slots for the game's orientation.
 * ONorOff, run by the back key or by callers, fills the slots from the first two loaded entries
 * and toggles the panel. Start must run before ONorOff or setImagesAndData, since both use
 * currentPanel and the current image slots.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class ExitNewUI : MonoBehaviour {

	public Image portrateImg;
	public Image landscape;
	public Image img1;
	public Image img2;
	public Image img3;
	public Image img4;
	private Image currentImg1;
	private Image currentImg2;
	private string linktoExit1=null;
	private string linktoExit2=null;
	private Image currentPanel=null;

	[SerializeField]
	private Text headLineP;
	[SerializeField]
	private Text headLineL;
	[SerializeField]
	private Button btnYP;
	[SerializeField]
	private Button btnNP;
	[SerializeField]
	private Button btnYL;
	[SerializeField]
	private Button btnNL;

	[SerializeField]
	private Button mgCloseP;
	[SerializeField]
	private Button mgCloseL;

	public List<exitImageDetails> allExitImagesAndlinks=new List<exitImageDetails>();
	private int counter=0;

	void Awake(){
	}

	void Start () {
		gameObject.SetActive (true);
		// Keeps the panel for the current orientation hidden, removes the other orientation's
		// Image component, and points the image slots and currentPanel at the kept set.
		if (!GameConfigs2018.isLandScapeGame) {
			
			portrateImg.gameObject.SetActive(false);
			Destroy (landscape);
			currentImg1	= img1;
			currentImg2	= img2;
			currentPanel = portrateImg;

			Debug.Log("Destroyed LandScape..!");
		}
		else{
			
			landscape.gameObject.SetActive(false);
			Destroy (portrateImg);
			currentImg1	= img3;
			currentImg2	= img4;
			currentPanel = landscape;
		}
		
	}
	public void setImagesAndData(Sprite texture1,Sprite texture2,string linkto1,string linkto2){
		linktoExit1 = linkto1;
		linktoExit2 = linkto2;
			
		currentImg1.sprite = texture1;
		currentImg2.sprite = texture2;
	}

	public void OnClickImg1(){

		Debug.Log("OnClickImg1="+linktoExit1);
		Application.OpenURL(linktoExit1);
	}
	public void OnClickImg2(){
		
		Debug.Log("OnClickImg2="+linktoExit2);
		Application.OpenURL(linktoExit2);
	}

	public void OnNoClick(){
		
		Debug.Log("OnNoClick="+linktoExit2);
		currentPanel.gameObject.SetActive (false);
	}

	public void OnYesClick(){
		
		Debug.Log("OnYesClick=");
		Application.Quit();
	}

	public void ONorOff(bool fromMoregamesButton=false){


		if (currentPanel.gameObject.activeInHierarchy) {
			currentPanel.gameObject.SetActive(false);
		} else {

			Debug.Log("show it..!"+allExitImagesAndlinks.Count);
			// These locals hide the img1 and img2 fields; they hold sprites taken from the list,
			// not the Image slots.
			Sprite img1 = null,img2=null;
			string link1 = string.Empty, link2 = string.Empty;
		
			// first band image for img1 and second band image for img2.

			Debug.Log("allExitImagesAndlinks.Count="+allExitImagesAndlinks.Count);
			// Once both are set the remaining iterations do nothing, so entries 0 and 1 are shown;
			// with fewer than two loaded, the missing sprite stays null and its link empty.
			for(int i =0; i < allExitImagesAndlinks.Count; i++){
				
				if(img1 == null){
					img1 = allExitImagesAndlinks[i].myImg;	
					link1 = allExitImagesAndlinks[i].myLink;
				}else if (img2 == null){
					img2 = allExitImagesAndlinks[i].myImg;	
					link2 = allExitImagesAndlinks[i].myLink;
					
				}
			}

			setImagesAndData(img1,img2,link1,link2);
			currentPanel.gameObject.SetActive(true);
			// Shuffling after the pick changes which two entries the next opening shows.
			allExitImagesAndlinks =  allExitImagesAndlinks.OrderBy(x => Random.value).ToList();
			// The more-games variant hides the yes and no buttons of the current orientation,
			// shows the close buttons and retitles the panel; the quit variant reverses this.
			if (fromMoregamesButton) {
				if (GameConfigs2018.isLandScapeGame) {
					btnNL.gameObject.SetActive (false);
					btnYL.gameObject.SetActive (false);
					headLineL.text = "More games";
				} else {
					btnNP.gameObject.SetActive (false);
					btnYP.gameObject.SetActive (false);
					headLineP.text = "More games";
				}
				mgCloseL.gameObject.SetActive (true);
				mgCloseP.gameObject.SetActive (true);
			} else {
				if (GameConfigs2018.isLandScapeGame) {
					btnNL.gameObject.SetActive (true);
					btnYL.gameObject.SetActive (true);
				} else {
					btnNP.gameObject.SetActive (true);
					btnYP.gameObject.SetActive (true);
				}
				headLineL.text = "Do you want to Quit?";
				headLineP.text = "Do You want to Quit?";
				mgCloseL.gameObject.SetActive (false);
				mgCloseP.gameObject.SetActive (false);
			}
		}
	}
		
	// Update is called once per frame
	void Update () {
		// The Escape key, which the Android back button also sends, toggles the quit variant.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Debug.Log("BAck Click..!");
			ONorOff();
		}
			
	}

	public void loadAllExitImages(){
		getallImagesForExit ();
	}
	private void getallImagesForExit(){
		// A value of "false" turns the feature off; otherwise sets are split on SetsSeps and
		// fields on Seps, with empty pieces dropped.
		if (GameConfigs2018.finalDataDictionary ["exitimages"] != "false") {
			string[] _temp = GameConfigs2018.finalDataDictionary ["exitimages"].Split (GameConfigs2018.SetsSeps, System.StringSplitOptions.RemoveEmptyEntries);
			Debug.Log (GameConfigs2018.finalDataDictionary ["exitimages"]);
			for (int i = 0; i < _temp.Length; i++) {
				string[] _myarrayR = _temp [i].Split (GameConfigs2018.Seps, System.StringSplitOptions.RemoveEmptyEntries);
				// A set needs at least three fields: field 1 is the image URL, field 2 the link,
				// and field 0 is not read.
				if (_myarrayR.Length > 2) {
					Debug.Log ("Cloud exitimages count=" + allExitImagesAndlinks.Count + " getAllSets=" + _temp.Length);
					StartCoroutine (LoadImageForPopup (_myarrayR [1],_myarrayR [2]));
				}
			}
		}
	}
	/// <summary>
	/// Downloads finish in any order, so entries are appended in completion order, and a popup
	/// opened early shows only those already loaded.
	/// </summary>
	private IEnumerator LoadImageForPopup(string imgg,string linkto){
		
		WWW ww = new WWW (imgg);
		yield return ww;
		if (ww.error == null) {
			// The sprite covers the whole texture, with its pivot at the bottom-left corner.
			allExitImagesAndlinks.Add(new exitImageDetails(Sprite.Create (ww.texture, new Rect (0, 0, ww.texture.width, ww.texture.height), new Vector2 (0, 0)), linkto));
			Debug.Log ("all Images in exitimages="+allExitImagesAndlinks.Count+" linkto="+linkto);
		} else {
			Debug.Log ("Not Loaded.." + imgg+" reson="+ww.error);
		}
	}

	public void goto1(){

		Debug.Log("linkto1"+linktoExit1);
		// Links of two characters or fewer, including the empty link left when an image is
		// missing, are not opened.
		if (linktoExit1.Length > 2)
			Application.OpenURL (linktoExit1);
	}

	public void goto2(){

		Debug.Log("linkto2"+linktoExit2);
		if (linktoExit2.Length > 2)
			Application.OpenURL (linktoExit2);
	}
}

/// <summary>
/// Pairs one downloaded sprite with the link shown beside it in the popup.
/// </summary>
public class exitImageDetails{
	public Sprite myImg;
	public string myLink;

	public exitImageDetails(Sprite mg, string linkk){
		myImg = mg;
		myLink = linkk;
	}
}
