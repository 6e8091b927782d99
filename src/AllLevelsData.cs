/*
 * Loads level definitions as XML at startup and keeps them in the static xmlDoc. It tries a remote
 * file first, then a copy in the persistent data folder, then a bundled Resources asset. Once any
 * source loads, GameIsReadyToplay is set and TrainTotalLevels is read from the root's totallevels
 * attribute. GetMyLeveldata then copies one level's attributes into static fields, so it works
 * only after loading has finished.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;
using System.Xml;

public class AllLevelsData : MonoBehaviour
{

	#region PUBLIC_VARIABLES

	public static bool GameIsReadyToplay = false;
	public static string APP_PERSISTENT_PATH;
	internal  static XmlDocument xmlDoc;
	public static int TrainTotalLevels = 0;
	public static int TotalMyLevelTime = 0;
	public static List<int> StopTimes = new List<int> ();
	public static int BB_time;
	public static int BB_balls;
	public static int BB_Score;
	public static int BB_goals;

	#endregion PUBLIC_VARIABLES
    
    
    
    #region PRIVATE_VARIABLES
    #endregion PRIVATE_VARIABLES
     
     
     
     #region UNITY_CALLBACKS
     
     void Awake(){
    	// Awake runs before Start, so the path is set before the fallback chain can need it.
    	APP_PERSISTENT_PATH = Application.persistentDataPath + "/LevelData.xml";
     }
    	
	// Use this for initialization
	void Start (){
		StartCoroutine(LoadExternalXML());
	}




	//Get xml file from server
	IEnumerator LoadExternalXML () {
			WWW www = new WWW ("https://levels.example/basketballgames2016_levels.xml");
	       yield return www;
	        // Any download error falls through to the local copies.
	        if (www.error == null) {
   		        xmlDoc = new XmlDocument();
				// A null resolver stops the parser from fetching external DTDs or entities while
				// loading.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(www.text);
				xmlReady ();	            
	        } else {
				loadXmlData();
	        }//if (www.error == null)
        
	}//IEnumerator LoadExternalXML()






	//Called OnFileInternetError
	void loadXmlData () {
		bool corrupted=false;
		if(System.IO.File.Exists(APP_PERSISTENT_PATH)){
			try {
        				xmlDoc = new XmlDocument();					
						xmlDoc.XmlResolver = null;
						// xmlReady runs inside the try, so an exception from countLevels also
						// sends loading to the bundled asset.
						xmlDoc.Load (APP_PERSISTENT_PATH);
						xmlReady ();
			        } catch(Exception) {
			            corrupted=true;
						readLocalData();
			        }
		}else readLocalData();
	}





	//Local data read when fails to read from internet
	void readLocalData(){
			Debug.LogWarning("Reading xml from resources..");
			xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			
			TextAsset text = (TextAsset)Resources.Load("LevelData");
			xmlDoc.LoadXml(text.text);
			xmlReady ();
	}//void readLocalData(){




	//Called when xml is loaded
	 void xmlReady () {
			GameIsReadyToplay = true;
			countLevels ();			
	 }



	//Count levels from xml file
	 void countLevels(){			
		// Expects a root element named tsleveldata with a numeric totallevels attribute. int.Parse
		// throws otherwise.
		XmlNode node = xmlDoc.SelectSingleNode( "tsleveldata" ) ;        
		TrainTotalLevels = int.Parse( node.Attributes.GetNamedItem( "totallevels" ).Value ) ;

		print("xml ready ...  "+ TrainTotalLevels);

	 }//void countLevels(){
     
    public static void GetMyLeveldata(int levelNumber){
		// levelNumber counts from 1, so level 1 selects the first leveldata element.
		XmlNode node= xmlDoc.SelectNodes("tsleveldata/leveldata")[levelNumber - 1];
		// These values are reset on each call so a previous level's values do not carry over.
		StopTimes.Clear ();
		TotalMyLevelTime = 0;
		BB_time = int.Parse (node.Attributes.GetNamedItem ("B_time").Value);
		BB_balls = int.Parse (node.Attributes.GetNamedItem ("B_balls").Value);
		BB_Score = int.Parse (node.Attributes.GetNamedItem ("B_score").Value);
		BB_goals = int.Parse (node.Attributes.GetNamedItem ("B_goals").Value);
		Debug.Log ("arj : " + BB_time + " : " + BB_balls + " : " + BB_Score + " : " + BB_goals);
   }
	// Update is called once per frame
	void Update () {	
	}
	
	
	#endregion UNITY_CALLBACKS
	
	
	
	#region OTHER_METHODS
	#endregion OTHER_METHODS
}
