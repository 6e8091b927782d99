/*
 * Spawns floating text popups under Text_ParentObj. Show_Effect1 shows the given string using the
 * Text_EffectObj1 prefab, and Show_Effect2 puts "Nice Shot" on a line above the string using
 * Text_EffectObj2. Neither shows anything while the shooting help is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_EffectManager : MonoBehaviour {


	#region Public Variables:
	public static Text_EffectManager myScript;
	public GameObject Text_ParentObj,Text_EffectObj1,Text_EffectObj2;
	/// <summary>
	/// Overwritten on each call with the newest clone, so it only ever points at the latest popup.
	/// </summary>
	public GameObject Text_TextToShow;
	[HideInInspector] 
	public GameObject Text_TextToShowClone;
	#endregion

	#region Main Methods:
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void Show_Effect1(string Value) {

		if (HelpManager.myScript.Is_ShootinHelp == false) {
						// Setting transform.parent keeps the world position, so the localPosition
						// line is what places the popup 100 units above the parent's origin.
						Text_TextToShowClone = Instantiate (Text_EffectObj1, new Vector3 (0, 100f, 0), Quaternion.identity);  
			Text_TextToShow = Text_TextToShowClone.GetComponent<Text> ().gameObject;
						Text_TextToShowClone.transform.parent = Text_ParentObj.gameObject.transform;
						Text_TextToShowClone.transform.localPosition = new Vector3 (0, 100f, 0);
						Text_TextToShow.GetComponent<Text> ().text = "" + Value;
				} 
}

	public void Show_Effect2(string Value) {

		if (HelpManager.myScript.Is_ShootinHelp == false) {
						Text_TextToShowClone = Instantiate (Text_EffectObj2, new Vector3 (0, 100f, 0), Quaternion.identity);
			Text_TextToShow = Text_TextToShowClone.GetComponent<Text> ().gameObject;
						Text_TextToShowClone.transform.parent = Text_ParentObj.transform;
						Text_TextToShowClone.transform.localPosition = new Vector3 (0, 100f, 0);
						Text_TextToShow.GetComponent<Text> ().text = "Nice Shot\n" + Value;
				} 
}
	#endregion
}
