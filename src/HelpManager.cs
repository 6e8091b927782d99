/*
 * Drives the shooting tutorial overlay: a second after it is asked for, it shows a hand, arrow,
 * bar text and bar, then fills three basket icons as baskets are reported and, at the third, hides
 * the overlay and returns the game to its idle dummy state. On_Baskets keeps the only counting
 * state, Is_OnlyOnce and BasketCount, so the first call after the help appears only reveals the
 * icons and the next three fill them in. Every animation is an iTween hash, mostly with elastic
 * easing.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpManager : MonoBehaviour
{
	/// <summary>
	/// Static handle set in Awake so other scripts can drive the tutorial; with several instances
	/// the last one to wake owns it.
	/// </summary>
	public static HelpManager myScript;
	/// <summary>
	/// Set true when the delayed help appears; nothing in this class clears it.
	/// </summary>
	public bool Is_ShootinHelp;
	
	public GameObject HelpHand;
	public GameObject HelpArrow;
	public GameObject HelpBarText;
	public GameObject UpBar;
	public GameObject UpBarStraight;
	public GameObject Compl_TutObj;
	public Text Text_UpBar;
	public GameObject[] Baskets;

	public bool Is_OnlyOnce = false;
	public int BasketCount = 0;

    void Awake()
    {
		myScript = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		
	}

	public void ShowShootingHelp()
	{
		// Invoke finds the method by its name string, so renaming On_Help1 needs this string
		// changed too.
		Invoke("On_Help1", 1);
	}

	void On_Help1()
	{
		Is_ShootinHelp = true;
		HelpHand.gameObject.SetActive(true);
		HelpArrow.gameObject.SetActive(true);
		HelpBarText.gameObject.SetActive(true);
		UpBar.gameObject.SetActive(true);
		iTween.ScaleTo(UpBar.gameObject, iTween.Hash("y", 1, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void TotalHelp_Out()
	{
		HelpHand.gameObject.SetActive(false);
		HelpArrow.gameObject.SetActive(false);
		HelpBarText.gameObject.SetActive(false);
		UpBar.gameObject.SetActive(false);
		iTween.ScaleTo(UpBar.gameObject, iTween.Hash("y", 1, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void Off_Hand()
	{
		HelpHand.gameObject.SetActive(false);
		HelpArrow.gameObject.SetActive(false);
		Off_Straight();
	}

	public void Off_1stShoot()
	{
		UpBar.gameObject.SetActive(false);
	}

	public void On_Straight()
	{
		iTween.ScaleTo(UpBarStraight.gameObject, iTween.Hash("y", 1, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void Off_Straight()
	{
		iTween.ScaleTo(UpBarStraight.gameObject, iTween.Hash("y", 0, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void On_Baskets()
	{
		iTween.ScaleFrom(Text_UpBar.gameObject, iTween.Hash("y", 0, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		// The first call only lifts the label 25 units and grows the three icons in with 0.1, 0.2
		// and 0.3 second delays; Baskets needs at least three entries.
		if (Is_OnlyOnce == false)
		{
			Is_OnlyOnce = true;
			iTween.MoveTo(Text_UpBar.gameObject, iTween.Hash("y", (Text_UpBar.transform.localPosition.y + 25), "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(Baskets[0].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(Baskets[1].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(Baskets[2].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeOutElastic));
		}
		else
		{
			// Each later call fills one icon: the second call colours Baskets[0] yellow, and the
			// fourth colours Baskets[2] and brings BasketCount to 3, which queues Complete_Tut one
			// second later; calls after that change no icon.
			if (BasketCount < 3)
			{
				BasketCount ++;
				Baskets[BasketCount - 1].GetComponent<Image>().color = Color.yellow;
				iTween.ScaleFrom(Baskets[BasketCount - 1].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
				if (BasketCount >= 3)
				{
					Invoke("Complete_Tut", 1);
				}
			}
		}
		Text_UpBar.text = "Let's aim for 3 Goals!";
	}

	public void Complete_Tut()
	{
		// Hides the overlay and controls, then switches GameManager back to the dummy character
		// and resets player and swipe before the completion object pops in.
		TotalHelp_Out();
		Tween_Contrl.myScript.Controls_Out();

		GameManager.myScript.Is_GameToDummy = true;
		GameManager.myScript.DummyChar.gameObject.SetActive(true);
		GameManager.myScript.ResetPlayer();
		Swipe.myScript.SwipeReset();
		iTween.ScaleTo(Compl_TutObj.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}
}
