using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cycles a Text and/or Image through random colours, picking a new target every 0.2 seconds.
/// </summary>
public class ColorChange : MonoBehaviour 
{
	public static ColorChange myScript;

	public  bool Is_Image;
	public  bool Is_Text;
	private float timeLeft ;
	private Color targetColor ;

	void Awake()
	{
		myScript = this;
	}
	// Update is called once per frame
	void Update () 
	{
		// Comparing with deltaTime rather than zero ends the step on the frame that would
		// overshoot, so the Lerp factor deltaTime / timeLeft stays below 1.
		if (timeLeft <= Time.deltaTime)
		{
			if(Is_Image)
			{
			// transition complete
			// assign the target color
				GetComponent<Image>().color = targetColor;
			}
			if(Is_Text)
			{
				// transition complete
				// assign the target color
				GetComponent<Text>().color = targetColor;
			}
			// start a new transition
			targetColor = new Color(Random.value, Random.value, Random.value);
			timeLeft = 0.2f;
		}
		else
		{
			
			if(Is_Image)
			{
				// transition in progress
				// calculate interpolated color
				GetComponent<Image>().color = Color.Lerp(GetComponent<Image>().color, targetColor, Time.deltaTime / timeLeft);
			}
			if(Is_Text)
			{
				// transition in progress
				// calculate interpolated color
				GetComponent<Text>().color = Color.Lerp(GetComponent<Text>().color, targetColor, Time.deltaTime / timeLeft);
			}
			// update the timer
			timeLeft -= Time.deltaTime;
		}
	}


}
