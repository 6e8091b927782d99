/*
 * Loads a tab-separated translation table from the Resources asset AiNames and builds key-to-text
 * dictionaries for the chosen language and for English. Awake makes the object persistent,
 * publishes it as langObj and parses the table. setLanguage then fills AllAttributes and raises
 * languageSetupEvent, and setEnglishLanguage fills AllAttributesEnglish. The lookup methods read
 * these two dictionaries.
 */
using UnityEngine;
using System.Xml;
using System.IO.Compression;
using System.Diagnostics.Contracts;
using System.Threading;
using System;
using System.Net;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

public class languageSetup : MonoBehaviour 
{	
	public delegate void langSetup();
	public static event langSetup languageSetupEvent;

	public static XmlDocument xmlLangDoc;
	public const string DOWNLOAD_XML_URL =  "http://xmlstore.example/languageDoc.xml";
	static 	WebClient webClient = new WebClient();
	Thread thread;
	static Stopwatch sw;
	bool isXmlDownloaded=false;
	public XmlNode selectedLanguage;

	public static languageSetup langObj;
	public string localLanguage;
	public int selectedLanguageIndex;
	string returnedTxt;
	public string resLoadPath;
	public static int CurrentlangIndex=0;

	public List<string> languagesList;
	public Font[] LanguageFonts;
	public Font buttonsFont;
	[HideInInspector]
	public string[] AllDataInRows;

	public static Dictionary<string,string> AllAttributes;
	public static Dictionary<string,string> AllAttributesEnglish;
	public List<GameObject> DisableThings;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);



		languageSetup.langObj=this;

		webClient.DownloadFileCompleted += new AsyncCompletedEventHandler (Completed);

		resLoadPath="english/";
		loadXmlData();
	}

	void Start()
	{
		// enableThings runs two seconds later and needs DisableThings to hold at least three
		// entries.
		Invoke("enableThings",2);
	}

	void enableThings()
	{
		DisableThings [0].gameObject.SetActive (true);
		DisableThings [1].gameObject.SetActive (true);
		DisableThings [2].gameObject.SetActive (true);
	}

	void Update()
	{
		// Completed only sets this flag; reparsing happens here in the frame loop, and the flag is
		// cleared first so each completion reloads once.
		if(isXmlDownloaded)
		{
			isXmlDownloaded=false;
			loadXmlData();
		}
	}

	private void loadXmlData()
	{
		UnityEngine.Debug.LogWarning("loadXmlData");
		readLocalData();
	}

	private void readLocalData()
	{
			UnityEngine.Debug.LogWarning("language setup Reading xml from resources..");

		xmlLangDoc=new XmlDocument();
		// LangTxt is null if no TextAsset with this name is found, and reading its text then
		// throws.
		TextAsset LangTxt = (TextAsset)Resources.Load ("AiNames"); 

		ExecuteText(LangTxt.text);
	}

	public void ReadXML()
	{
		UnityEngine.Debug.LogWarning("Updating language XML.. Version number changed");
		loadXmlData();
	}

	public static void DownloadXML()
	{
		UnityEngine.Debug.LogWarning("LanguageSetup Download started");
	}	

	void Completed(object sender, AsyncCompletedEventArgs e)
	{
		sw.Reset();
		isXmlDownloaded=true;
		UnityEngine.Debug.LogWarning("language xml Download Completed in callback");
		thread.Abort ();
	}
	
	public void ExecuteText(string str)
	{		
		// Rows are split on '\n' only, so a '\r' from CRLF line ends stays in each row's last
		// cell. A final line end makes no empty last row.
		AllDataInRows=SplitText(str.TrimEnd('\n'),'\n');

		// Cell 0 of the header heads the key column and each later cell names one language:
		// "key\tEnglish\tFrench" yields languagesList ["english","french"].
		string[] firstRow=SplitText(AllDataInRows[0],'\t');
		string selectedLangContent=SelectedLanguage();
		languagesList.Clear();
		for(int j=1;j<firstRow.Length;j++)
		{
			languagesList.Add(firstRow[j].ToLower());
		}
		
		setLanguage(selectedLangContent);
		// A device language with no column in the table falls back to English, which is then kept.
		if(index==-1)
			setLanguage("english");
		setEnglishLanguage("english");
	}

	private string SelectedLanguage()
	{
		localLanguage=Application.systemLanguage.ToString().ToLower();
		
		UnityEngine. Debug.LogError(localLanguage + " : lan");

		// On first run the device language is saved, so later runs keep the stored choice even if
		// the device setting changes.
		if (!PlayerPrefs.HasKey ("selectedLanguage")) 
		{
			PlayerPrefs.SetString("selectedLanguage",localLanguage);
		}
		else
		{
			localLanguage = PlayerPrefs.GetString ("selectedLanguage", localLanguage);
		}

		return localLanguage;
	}
	
	string[] SplitText(string info, char splitChar)
	{
		return info.Split( new char[]{splitChar} );
	}


	public void setEnglishLanguage(string localLang)
	{
		// This reuses the shared index field, so after ExecuteText index points at the English
		// column while selectedLanguageIndex and CurrentlangIndex keep the chosen language.
		index=-1;
		for(int j=0;j<languagesList.Count;j++)
		{
			if(localLang.ToLower()==languagesList[j])
			{
				index=j+1;
				break;
			}
		}
		if(index==-1)
		{
			UnityEngine.Debug.LogError("Language not found");
			return;
		}
		
		if(AllDataInRows.Length>0)
		{
			AllAttributesEnglish=new Dictionary<string,string>();
		}
		for(int i=1;i<AllDataInRows.Length;i++)
		{
			
			string[] rowCells=SplitText(AllDataInRows[i],'\t');
			// Add throws on a duplicate key. Every row needs at least index+1 cells.
			AllAttributesEnglish.Add(rowCells[0],rowCells[index]);
		}
	}
	[HideInInspector]
	public int index;
	public void setLanguage(string localLang)
	{
		localLanguage=localLang.ToLower();
		index=-1;


		for(int j=0;j<languagesList.Count;j++)
		{
			UnityEngine.Debug.LogError(localLang.ToLower()+" aa : "+languagesList[j]+" = "+(localLang.ToLower()==languagesList[j]));
			if(localLang.ToLower()==languagesList[j])
			{
			

				// Column 0 holds keys, so "french" at list position 1 gives column index 2 and
				// CurrentlangIndex 1.
				index=j+1;
				CurrentlangIndex=j;
				PlayerPrefs.SetString("selectedLanguage",localLanguage);
				break;
			}
		}

		if(index==-1)
		{
			UnityEngine.Debug.LogError("Language not found");
			return;
		}
		selectedLanguageIndex = index;
		
		if(AllDataInRows.Length>0)
		{
			AllAttributes=new Dictionary<string,string>();
		}
		for(int i=1;i<AllDataInRows.Length;i++)
		{
			
			string[] rowCells=SplitText(AllDataInRows[i],'\t');
			// Duplicate keys or short rows throw here, before the event below is raised.
			AllAttributes.Add(rowCells[0],rowCells[index]);
		}

		// Raised only after AllAttributes is complete; setLanguageText instances refresh their
		// text here.
		if (languageSetupEvent != null) {
			languageSetupEvent ();
		}
	}

	public string getTxtFromXml(string attributeValue)
	{
		returnedTxt=string.Empty;
		// An unknown key returns the empty string, and AllAttributes must already be built or this
		// call throws.
		if(AllAttributes.ContainsKey(attributeValue))
		{
			returnedTxt=AllAttributes[attributeValue];
			
			// While list position 11 is current, the text goes through ArabicFixer.Fix before it
			// is returned.
			if (languageSetup.CurrentlangIndex == 11) {
				UnityEngine.Debug.Log ("arabicc " + returnedTxt);
				returnedTxt = ArabicSupport.ArabicFixer.Fix (returnedTxt);
			}
		}

		return returnedTxt;
	}

	public static string Reverse(string s)
	{

		char[] charArray = s.ToCharArray();
		Array.Reverse( charArray );
		return new string( charArray );
	}

	public string getEnglishTxtFromXml(string attributeValue)
	{
		returnedTxt=string.Empty;

		if(AllAttributesEnglish.ContainsKey(attributeValue))
		{
			returnedTxt=AllAttributesEnglish[attributeValue];
		}
		return returnedTxt;
	}

	string textFrmXml;
	public string getNsetText(string attributeValue)
	{
		textFrmXml=getTxtFromXml(attributeValue.ToLower());	
		if(!textFrmXml.Equals(string.Empty))
		{
			
			// Each underscore becomes a line break, so "play_now" comes back as "play" and "now"
			// on two lines.
			string[] arrText=textFrmXml.Split( new char[]{'_'});
			textFrmXml=arrText[0];
			if(arrText.Length>1)
			{
				for(int i=1;i<arrText.Length;i++)
				{
					textFrmXml=textFrmXml+"\n"+arrText[i];
				}
			}

		}
		return textFrmXml;
	}
}
