using UnityEngine;

/// <summary>
/// Scales every listed GUIText's font size to screen width, e.g. 1080 pixels with Value 50 gives
/// size 21.
/// </summary>
public class TextSizer : MonoBehaviour 
{
	public GUIText[] Texts ;
	private int screenWidth ;
	public int Value ;

	void Awake ()
	{
		screenWidth = Screen.width;
		
		// Zero means unset in the Inspector and would divide by zero, so it falls back to 50.
		if(Value == 0)
		{
			Value = 50;
		}
	}

	// Use this for initialization
	void Start () 
	{
		 for(var  a = 0; a<Texts.Length; a++)
		{
			Texts[a].fontSize = screenWidth / Value ;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
