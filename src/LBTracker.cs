/*
 * Fills leaderboard rows in profileobj with names, scores and country flags read from playfab_obj.
 * Start resets the panel position and calls ShowContent, which for saved game modes 2 to 4 shows a
 * loader and calls SetNames; SetNames retries each second until country codes exist, then shows
 * the content.
 */
using UnityEngine;
using UnityEngine.UI;

public class LBTracker: MonoBehaviour {

	public GameObject[] profileobj = new GameObject[20];
	public GameObject profilemap;

	public GameObject content;
	public GameObject loaderr;

	int cindex;
	public void HideContent(){
		content.SetActive(false);
	}
	public void ShowContent()
	{
		content.SetActive(false);
		if(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode)==2  || PlayerPrefs.GetInt(MyGamePrefs.SelGameMode)==3  || PlayerPrefs.GetInt(MyGamePrefs.SelGameMode)==4){
			loaderr.SetActive(true);
			
			SetNames();
		}
	}
		

	public void SetNames()
	{  
		
		print("*****************************######################################  "+playfab_obj._tplayers+"-------------------------- "+playfab_obj._countryCode.Length);
		if(playfab_obj._countryCode.Length==0){
			this.Invoke("SetNames",1.0f);
			
			return;
		}
		loaderr.SetActive(false);
		content.SetActive(true);
		// profileobj is created with 20 slots, so _tplayers must not exceed 20.
		for(int i=0;i<playfab_obj._tplayers ;i++)
		{
			
			profileobj[i].transform.GetChild(1).GetComponent<Text>().text=""+playfab_obj._playerName[i];
			
			profileobj[i].transform.GetChild(2).GetComponent<Text>().text=""+playfab_obj._playerScores[i];

			// Empty or null codes show the XX flag; non-empty codes shorter than two characters
			// leave the row's previous sprite.
			if(playfab_obj._countryCode[i] == string.Empty || playfab_obj._countryCode[i] == null)
			{
				Debug.Log("nonne");
				profileobj[i].transform.GetChild(3).GetComponent<Image>().sprite=LoadFlag("XX");
			}
			else if(playfab_obj._countryCode[i].Length >= 2)
			{
				
				profileobj[i].transform.GetChild(3).GetComponent<Image>().sprite=LoadFlag(""+playfab_obj._countryCode[i]);
			}

		}

	}

	Sprite LoadFlag(string cc)
	{
		return Resources.Load("samba_flags/flags/"+cc,typeof(Sprite)) as Sprite;        
	}
	public void callStats()
	{
		Debug.LogError("mode "+PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		switch( PlayerPrefs.GetInt(MyGamePrefs.SelGameMode))
		{

		case 2:
			break;
		case 3:
			break;
		case 4:
			// Mode 4 requests world leaderboard data, then fills the rows three seconds later;
			// SetNames keeps retrying if codes are still empty.
			playfab_obj.mee.getPlayersForLBWorld("single_Xpa");
			this.Invoke("SetNames" , 3.0f);
			break;
		case 5:
			break;
		case 6:
			
			
			break;
		default:
			break;
			
			
		}
	}
	// Use this for initialization
	void Start () {
		
		content.transform.localPosition=Vector3.zero;
		ShowContent();
	}
}
