/*
 * Caches the player's country code, country name and city in PlayerPrefs, fetching them once over
 * HTTP as XML when missing. getCountryCode and getCountryName start the getDataCountry coroutine
 * on a cache miss, while getCity never fetches. The coroutine reads the first countryCode, country
 * and city nodes under query and stores all three keys together.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class CountryDataManager : MonoBehaviour {

	public static CountryDataManager mee;

	// Use this for initialization
	public XmlDocument xmlDoc;
	void Start () 
	{
	// mee stays null until this Start runs.
	mee = this;
	
	}

	public  string getCountryCode()
	{
		if(PlayerPrefs.HasKey ("CCODE"))
		{
		return PlayerPrefs.GetString("CCODE");
		}
		else
		{
			Debug.LogError("1 Get my country data");
			StartCoroutine(getDataCountry());
			 // The coroutine stores values only after the request completes, so this returns what
			 // PlayerPrefs holds now and the fetched code appears on a later call.
			 return PlayerPrefs.GetString("CCODE");
		}
	}

	public  string getCity()
	{
		if(PlayerPrefs.HasKey ("CC"))
		{
			
			return PlayerPrefs.GetString ("CC");
		}
		else{

			return string.Empty;
		}

	}

	public  string getCountryName()
	{
		if(PlayerPrefs.HasKey ("CNAME"))
		{
			
			return PlayerPrefs.GetString ("CNAME");
		}
		else
		{
			StartCoroutine(getDataCountry());
		
			return PlayerPrefs.GetString("CNAME");
		}
		
	}
	IEnumerator getDataCountry()
	{
		string urll = "http://ip-api.com/xml";
		WWW www =new WWW(urll);
		Debug.LogError("-------------"+urll);
		yield return www;
		if(www.error==null)
	{
		
		xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(www.text);
		
		XmlNode zoneNode = xmlDoc.SelectNodes("query/countryCode")[0];
			Debug.LogError("forcountryCode="+www.text);
		PlayerPrefs.SetString("CCODE",zoneNode.InnerText);
		PlayerPrefs.SetString("CNAME",xmlDoc.SelectNodes("query/country")[0].InnerText);
			PlayerPrefs.SetString("CC",xmlDoc.SelectNodes("query/city")[0].InnerText);

	}
		else
		{
			
			Debug.Log ("Error country getting"+www.error);
		}
}
}
