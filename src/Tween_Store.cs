/*
 * Runs the store page. Store_In activates the page, sets MenuManager to AtStore, drops the header
 * and footer strips in, and slides the pack rows in one after another. It then fills each pack's
 * price label from ExternalInterfaceHandler. Store_Out slides everything off in reverse order,
 * reopens the page named by Tween_Menu.myLastPageIs, and deactivates this object a second later.
 * Purchase buttons go through OnButtonClick, which turns a button string into an
 * eBUTTON_CALL_STATE.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_Store : MonoBehaviour
{
	public static Tween_Store myScript;

	public Text sharecoinstxt;

	//new page objects
	public GameObject storePatch_New;
	public GameObject storePatchDown_New;
	public GameObject backBtnStore_New;
	public GameObject connect_New;
	public GameObject rate_New;

	public GameObject miniPack_New;
	public GameObject supePack_New;
	public GameObject proPack_New;
	public GameObject goldenPack_New;
	public GameObject masterPack_New;

	public GameObject likePack_New;
	public GameObject likeButton;
	public GameObject allObjects;
	public GameObject alphaBG;

	public Text[] storeTxts;
	public Text likeUsText;

	//use this for initialization
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start()
	{
		// Hides the page at startup. Awake has already set myScript, so other scripts can still
		// call Store_In, which activates the page again.
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void SetLoginSharedSuccess()
	{
		// Color is a struct, so the colour is copied, its alpha set to 0.5 and written back.
		// Setting sharecoinstxt.color.a directly would not compile.
		Color col = sharecoinstxt.color;
		col.a = 0.5f;
		sharecoinstxt.color = col;
		connect_New.gameObject.SetActive(false);
		iTween.MoveTo(likePack_New.gameObject, iTween.Hash("y", 440, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(allObjects.gameObject, iTween.Hash("y", 486, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
	}

	public void storeIn_DelayNew()
	{
		// Invoke calls Store_In by name 0.8 s later, so renaming Store_In would silently break
		// this call.
		Invoke("Store_In", 0.8f);
	}

	public void Store_In()
	{
		gameObject.SetActive(true);
		MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtStore;
		iTween.MoveTo(storePatch_New.gameObject, iTween.Hash("y", 590, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(storePatchDown_New.gameObject, iTween.Hash("y", -600, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));

		// The rows enter at x 0 in a staircase. Delays rise by 0.1 s from 0.3 (connect) to 0.9
		// (master pack), so the last row settles at 1.5 s. The back button starts at 1.4 s.
		iTween.MoveTo(connect_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(likePack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(miniPack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(supePack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(proPack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(goldenPack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(masterPack_New.gameObject, iTween.Hash("x", 0, "time", 0.6f, "islocal", true, "delay", 0.9, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(backBtnStore_New.gameObject, iTween.Hash("x", -304, "time", 0.4f, "islocal", true, "delay", 1.4f, "easetype", iTween.EaseType.easeInOutSine));

		Tween_Menu.myScript.fademeNow(true);
		Tween_Upgrade.myScript.themeBG.SetActive(false);

		SetTxtofPacks();
	}

	public void SetTxtofPacks()
	{
		// Each price sits in the Text on the pack's fifth child (index 4). Indices 0 to 4 follow
		// the order mini, super, pro, golden, master, so reordering children or packs changes
		// which label shows which string.
		miniPack_New.transform.GetChild(4).gameObject.GetComponent<Text>().text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(0);
		supePack_New.transform.GetChild(4).gameObject.GetComponent<Text>().text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(1);
		proPack_New.transform.GetChild(4).gameObject.GetComponent<Text>().text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(2);
		goldenPack_New.transform.GetChild(4).gameObject.GetComponent<Text>().text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(3);
		masterPack_New.transform.GetChild(4).gameObject.GetComponent<Text>().text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(4);
	}

	public void likeUsNow()
	{
		// Runs only when the stored flag reads exactly "false". The flag is flipped to "true"
		// before the external page opens, so a second tap does nothing. The reward arrives 3 s
		// later through addCoinsNow.
		if (PlayerPrefs.GetString(Tween_Menu.likePage) == "false")
		{
			Invoke("addCoinsNow", 3);
			PlayerPrefs.SetString(Tween_Menu.likePage, "true");
			Application.OpenURL("https://m.facebook.com/timuzsolutions/");
		}
	}

	/// <summary>
	/// Marks the row done and grants 1000 through MyGamePrefs.AddXp. It then lifts allObjects to y
	/// 486, the same target SetLoginSharedSuccess uses, and hides the like button's parent.
	/// </summary>
	void addCoinsNow()
	{
		likeUsText.text = "Done";
		MyGamePrefs.AddXp(1000);
		iTween.MoveTo(allObjects.gameObject, iTween.Hash("y", 486, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		likeButton.transform.parent.gameObject.SetActive(false);
	}

	public void Store_Out()
	{
		// Exit runs in reverse of entry. The master pack leaves first at delay 0 and connect last
		// at 0.6 s, each moving to x 1093. The bottom and top strips follow at 0.6 and 0.7 s.
		iTween.MoveTo(masterPack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(goldenPack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(proPack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(supePack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(miniPack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(likePack_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(connect_New.gameObject, iTween.Hash("x", 1093, "time", 0.4f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(backBtnStore_New.gameObject, iTween.Hash("x", -637, "time", 0.4f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(storePatchDown_New.gameObject, iTween.Hash("y", -859, "time", 0.4f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(storePatch_New.gameObject, iTween.Hash("y", 988, "time", 0.4f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.easeInOutSine));

		// Only the page named by myLastPageIs is reopened, and an unrecognised value reopens
		// nothing. The "multiplayer" test is a separate if, but that string can't match any
		// earlier branch, so at most one page comes back.
		if (Tween_Menu.myLastPageIs == "menu")
		{
			Tween_Menu.myScript.Menu_In_Delay();
		}
		else if (Tween_Menu.myLastPageIs == "mode")
		{
			Tween_GameMode.myScript.ModeSel_In();
		}
		else if (Tween_Menu.myLastPageIs == "upgrade")
		{
			Tween_Upgrade.myScript.Upgrade_In(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		}
		else if (Tween_Menu.myLastPageIs == "tourn")
		{
			Tween_TournamentMode.myscript.TournamentIn_Delay(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		}

		if (Tween_Menu.myLastPageIs == "multiplayer")
		{
			multiplayerTweenNew.myScript.MultiplayerPageIn();
		}
		// hideThisPage deactivates the page 1 s after the exit tweens are started.
		Invoke("hideThisPage", 1);
	}

	void hideThisPage()
	{
		gameObject.SetActive(false);
	}

	public void OnButtonClick(string _str)
	{
		// Each pack name is the name of its eBUTTON_CALL_STATE.
		if (_str == "Noads")
		{
			// Enum.Parse is case-sensitive and throws if no member matches, so each listed string
			// must equal a member name exactly, e.g. "Goldenpack". Strings other than "Noads" and
			// the five pack names do nothing.
			ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.RemoveAds, string.Empty, null, eACHIEVEMENTS_STATE.None, eADS_STATE.None);

		}

		else if (_str == "MiniPack" || _str == "SuperPack" || _str == "ProPack" || _str == "Goldenpack" || _str == "Masterpack")

		{
			ExternalInterfaceHandler.Instance.OnExternalCallFromGame((eBUTTON_CALL_STATE)System.Enum.Parse(typeof(eBUTTON_CALL_STATE), _str), string.Empty, null, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
		}
	}
	void AddReward()
	{
		PlayerPrefs.SetInt("rated", 1);
	}

}
