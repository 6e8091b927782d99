/*
 * Slides the power bar on and off screen. Controls_In moves ForceBar to the local position of
 * leftref or rightref, chosen by the shared static direction, or to a fixed fallback point for any
 * other value. Controls_Out moves it far to the left.
 */
using UnityEngine;

public class Tween_Contrl : MonoBehaviour 
{
	public static Tween_Contrl myScript;
	public GameObject ForceBar ;
	public GameObject leftref ;
	public GameObject rightref ;
	/// <summary>
	/// Static, so all instances share it and it keeps its value across scene loads; the comparisons
	/// are exact and case-sensitive.
	/// </summary>
	public static string direction = "Left";

	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Controls_In ()
	{
		print ("GOT POWER BAR DIRECTION:" + direction);
		if (direction == "Left") 
		{
			iTween.MoveTo (ForceBar.gameObject, iTween.Hash ("x", leftref.transform.localPosition.x, "y", leftref.transform.localPosition.y, "time", 0.5f, "islocal", true, "delay", 0.01f, "easetype", iTween.EaseType.linear));
		} 
		else if (direction == "Right") 
		{
			iTween.MoveTo (ForceBar.gameObject, iTween.Hash ("x", rightref.transform.localPosition.x, "y", rightref.transform.localPosition.y, "time", 0.5f, "islocal", true, "delay", 0.01f, "easetype", iTween.EaseType.linear));
		} 
		else 
		{
			iTween.MoveTo(ForceBar.gameObject,iTween.Hash ("x", -200 ,"y" , -280 ,"time" , 0.5f ,"islocal" , true,"delay",0.01f ,"easetype" , iTween.EaseType.linear));
		}
	}

	public void Controls_Out ()
	{
		iTween.MoveTo(ForceBar.gameObject,iTween.Hash ("x", -1500, "time" , 0.5f ,"islocal", true, "delay" , 0.01f ,"easetype" , iTween.EaseType.linear));
	}
}
