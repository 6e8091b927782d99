/*
 * Shows floating "+points" labels using legacy GUIText. TextUp reuses this object: it places it at
 * a source text's position, resets its alpha, then fades it out while it rises. The two clone
 * methods instead instantiate MainText or MainText2 at a world position converted to viewport
 * space.
 */
using UnityEngine;

public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;
	public GameObject MainText;
	public GameObject MainText2;

	public GameObject Clone;
	public GameObject Clone2;
	
	void Awake ()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{	
	}

	void OnEnable ()
	{		
	}

	// Update is called once per frame
	void Update () 
	{

	}

	public void TextUp (GUIText Text_Source, int Points_ToShow)
	{
		if(Text_Source != null)
		{
			transform.position = new Vector3(Text_Source.transform.localPosition.x,Text_Source.transform.localPosition.y,50);

			// A zero-time fade snaps alpha back to 1, so a label faded out by an earlier call is
			// visible again before the new fade-out starts.
			iTween.FadeTo(gameObject,iTween.Hash ("alpha",1,"time",0f,"delay",0f,"easetype",iTween.EaseType.linear));

			GetComponent<GUIText>().text = "+" + Points_ToShow.ToString();

			iTween.FadeTo(gameObject,iTween.Hash ("alpha",0,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(gameObject,iTween.Hash("y",transform.localPosition.y + 0.055f, "time",1f ,"islocal",true,"delay",0.01f,"easetype",iTween.EaseType.easeOutSine));

			print("Text_Up");
		}
	}

	public void TextUpClone (GUIText Text_Source, int Points_ToShow ,Vector3 Pos)
	{
		if(Text_Source != null)
		{
			Clone = Instantiate(MainText, Camera.main.WorldToViewportPoint(Pos), Quaternion.identity);
			Clone.gameObject.SetActive(true);
			Clone.GetComponent<GUIText>().text = "+" + Points_ToShow;
			// Scales the font with screen width using integer division; for example, 1050 pixels
			// gives 1050 / 35 = 30.
			Clone.GetComponent<GUIText>().fontSize = Screen.width / 35;
		}
	}

	public void TextUpClone2 (GUIText Text_Source, int Points_ToShow ,Vector3 Pos)
	{
		if(Text_Source != null)
		{
			Clone2 = Instantiate(MainText2, Camera.main.WorldToViewportPoint(Pos), Quaternion.identity);
			Clone2.gameObject.SetActive(true);
			Clone2.GetComponent<GUIText>().text = "+" + Points_ToShow;
			Clone2.GetComponent<GUIText>().fontSize = Screen.width / 35;
		}
	}
}
