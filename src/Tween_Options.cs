/*
 * Scales the settings screen's widgets in and out with iTween. Tween_In sets MenuManager's state
 * to AtSettings, then scales in the back button, title and panel background at once, five panels
 * on a stagger, and the about, credits and help buttons last. Tween_Out sets every widget to zero
 * scale instantly and leaves the state alone for the caller to set. GoldPack's CheckLastState
 * calls Tween_Out when it covers this screen, and GoldPack_Out calls Tween_In to bring it back.
 */
using UnityEngine;

public class Tween_Options : MonoBehaviour 
{
		/// <summary>
		/// Set in Awake so GoldPack can reach this screen.
		/// </summary>
		public static Tween_Options myScript;
		
		public GameObject Btn_Back;
		public GameObject Btn_Abt;
		public GameObject Btn_Credits;
		public GameObject Btn_Help;
		public GameObject Ttl_Opt;
		
		public GameObject PanelBg;
		public GameObject Panel_Sound;
		public GameObject Panel_Lang;
		public GameObject Panel_FB;
		public GameObject Panel_PB;
		public GameObject Panel_MG;
	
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
	
	
	public void Tween_In()
	{
		// Sets the state first so GoldPack's CheckLastState can recognise this screen later.
		MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtSettings;
	
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Ttl_Opt.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(PanelBg.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		// The panels start 0.15 s apart (0.1, 0.25, 0.4, 0.55, 0.7) and each runs 1 s, so the last
		// one settles at 1.7 s.
		iTween.ScaleTo(Panel_Sound.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_Lang.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0.25, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_FB.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_PB.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0.55, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_MG.gameObject, iTween.Hash(
            "y", 1, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutElastic));
		
		
		// Only x is tweened here, so the button's y scale comes from the scene.
		iTween.ScaleTo(Btn_Abt.gameObject, iTween.Hash(
            "x", 1, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutElastic));
		
		// An x scale of -1 shows the credits button mirrored horizontally; Tween_Out sets it to 0.
		iTween.ScaleTo(Btn_Credits.gameObject, iTween.Hash(
            "x", -1, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Btn_Help.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	
	/// <summary>
	/// Every tween uses time 0 and delay 0, so the whole screen disappears within the same frame.
	/// </summary>
	public void Tween_Out()
	{
		iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Ttl_Opt.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(PanelBg.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_Sound.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_Lang.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_FB.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_PB.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Panel_MG.gameObject, iTween.Hash(
            "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		
		iTween.ScaleTo(Btn_Abt.gameObject, iTween.Hash(
            "x", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Btn_Credits.gameObject, iTween.Hash(
            "x", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(Btn_Help.gameObject, iTween.Hash(
            "x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}
	
}
