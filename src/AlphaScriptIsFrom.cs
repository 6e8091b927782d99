/*
 * Tweens the alpha of a UI Text or Image on the same GameObject from IsFrom to AlphaValue over
 * TimeInSec after Delay, using iTween.ValueTo with linear easing. Each tween step calls TextFade
 * or SpriteFade by name, and these rewrite only the alpha while keeping the current RGB. The
 * matching completion callback then sets alpha exactly to AlphaValue. Other scripts set AlphaValue
 * and IsNeedImageFalse and call AlphFade; with IsOnStart set, the fade also runs each time the
 * object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaScriptIsFrom : MonoBehaviour {

	/// <summary>
	/// Holds whichever instance ran Awake last, so with several copies in a scene only one of them
	/// is reachable through it.
	/// </summary>
	public static AlphaScriptIsFrom myScript;
	public  bool  IsText ;
	public  float AlphaValue ;
	public  float TimeInSec ;
	public  float Delay ;
	public  bool  IsOnStart ;
	public  bool  IsNeedImageFalse ;
	public  float IsFrom ;
	public  Color _textColor = Color.white;
	
	void Awake () 
	{
		myScript = this;
	}

	void Start () 
	{
	
	}
	
	void OnEnable () 
	{
		if(IsOnStart)
		{
			AlphFade();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void AlphFade ()
	{
		if(IsText)
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",IsFrom,"to",AlphaValue,"time",TimeInSec,"delay",Delay,"easetype",iTween.EaseType.linear,
			                                      "onupdate","TextFade","oncomplete","OnTextFadeComplete","oncompletetarget",gameObject));
		}
		else
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",IsFrom,"to",AlphaValue,"time",TimeInSec,"delay",Delay,"easetype",iTween.EaseType.linear,
			                                      "onupdate","SpriteFade","oncomplete","OnSpriteFadeComplete","oncompletetarget",gameObject));
		}
	}

	public void TextFade (float value) 
	{
		gameObject.GetComponent<Text>().color = new Color(gameObject.GetComponent<Text>().color.r,gameObject.GetComponent<Text>().color.g,gameObject.GetComponent<Text>().color.b,value);
	}
	
	public void OnTextFadeComplete () 
	{
		gameObject.GetComponent<Text>().color = new Color(gameObject.GetComponent<Text>().color.r,gameObject.GetComponent<Text>().color.g,gameObject.GetComponent<Text>().color.b,AlphaValue);
	}

	
	public void SpriteFade (float value) 
	{
		gameObject.GetComponent<Image>().color = new Color(gameObject.GetComponent<Image>().color.r,gameObject.GetComponent<Image>().color.g,gameObject.GetComponent<Image>().color.b,value);
	}
	
	public void OnSpriteFadeComplete () 
	{
		if(IsNeedImageFalse)
		{
			gameObject.SetActive(false);
		}
		gameObject.GetComponent<Image>().color = new Color(gameObject.GetComponent<Image>().color.r,gameObject.GetComponent<Image>().color.g,gameObject.GetComponent<Image>().color.b,AlphaValue);
	}

}
