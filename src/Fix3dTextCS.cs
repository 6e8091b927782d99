using UnityEngine;

/// <summary>
/// Shapes the Arabic text once at start and writes it to this object's TextMesh.
/// </summary>
public class Fix3dTextCS : MonoBehaviour {

	// Text of this TextMesh component.
	public string text;
	public bool tashkeel=true;
	public bool hinduNumbers=true;
 
	// Use this for initialization
	void Start () {
		//Assign the fixed text to the TextMesh text.
		gameObject.GetComponent<TextMesh>().text = ArabicSupport.ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
