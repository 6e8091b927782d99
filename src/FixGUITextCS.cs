using UnityEngine;

/// <summary>
/// Shapes the Arabic text once at start and writes it to this object's GUIText.
/// </summary>
public class FixGUITextCS : MonoBehaviour {

	// Text of this GUIText component.
	public string text;
	public bool tashkeel=true;
	public bool hinduNumbers=true;
 
	// Use this for initialization
	void Start () {
		//Assign the fixed text to the GUIText text.
		gameObject.GetComponent<GUIText>().text = ArabicSupport.ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
