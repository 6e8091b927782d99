// Stand-in for the game maker's own SDK (ads, billing, Google Play sign-in, toasts and popups): no ad network, no store, no sign-in service.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Ad placements passed to GameConfigs2018.showRotationAds.</summary>
public enum AdsPageType
{
	menu,
	upgradeOrLevelSelection,
	ingame,
	lc,
	lf
}

/// <summary>What a rewarded video pays; CallBAcksVideoInapps.VideoWatchedCallBacks reads it back from currentRewardDetrails.</summary>
public enum GTARewardType
{
	None,
	videoRewardCoins,
	videoRewardCoinsDouble,
	unlockWeapon,
	unlockmissions,
	fullhealthresume
}

/// <summary>
/// The SDK's settings and ad entry points. One persistent instance (mee): the one placed in a scene,
/// or else one made on first use, carrying the game's CallBAcksVideoInapps receiver as the SDK prefab does.
/// </summary>
public class GameConfigs2018 : MonoBehaviour
{
	// Settings the game reads.
	public static bool isLandScapeGame = false;
	public static string gameName = "Enjoying the game?";
	public static string rateMessage = "If you like playing, please take a moment to rate it. Thanks for your support!";
	public static string discountMessage = "Special offer: unlock everything at a discount!";
	public static string popupAdClickLink = "https://play.google.com/store/apps";
	// Empty: "more games" opens the exit ad (Zenritro_ActionsForAllPrefabs.MoreGames).
	public static string moreGamePubId = "";
	public static string discountID = "com.game.discountpack";
	public static string NoAdsDone = "NoAdsDone";
	public static bool fromPromo = false;
	public static GTARewardType currentRewardDetrails = GTARewardType.None;
	public static AdsPageType currentPageType = AdsPageType.menu;
	// Cloud data; nothing is fetched, so every entry reads "false".
	public static Dictionary<string, string> finalDataDictionary = new Dictionary<string, string> { { "exitimages", "false" } };
	public static string[] SetsSeps = { "$$" };
	public static string[] Seps = { "##" };

	// Product ids by store index: 0 no ads, 1-8 coin and gold packs, 9 tournament, 10 everything.
	public string[] inappIds_All =
	{
		"com.game.noads",
		"com.game.coins5000", "com.game.coins12000", "com.game.coins25000", "com.game.coins60000", "com.game.coins100000",
		"com.game.gold25000", "com.game.gold60000", "com.game.gold100000",
		"com.game.unlocktournament",
		"com.game.unlockall"
	};
	public int videoRewardCoinsToAdd = 500;

	private static GameConfigs2018 _mee;
	private ExitNewUI _exitAd;

	public static GameConfigs2018 mee
	{
		get
		{
			if (_mee == null)
			{
				_mee = FindObjectOfType<GameConfigs2018>();
			}
			if (_mee == null)
			{
				GameObject obj = new GameObject("GameConfigs2018");
				DontDestroyOnLoad(obj);
				obj.AddComponent<CallBAcksVideoInapps>();
				_mee = obj.AddComponent<GameConfigs2018>();
			}
			return _mee;
		}
	}

	/// <summary>The scene's exit ad (ExitNewUI), found in the loaded scene.</summary>
	public ExitNewUI exitAdMee
	{
		get
		{
			if (_exitAd == null)
			{
				_exitAd = FindObjectOfType<ExitNewUI>();
			}
			return _exitAd;
		}
	}

	void Awake()
	{
		if (_mee == null)
		{
			_mee = this;
		}
	}

	/// <summary>The game's callback receiver: on this object, else anywhere in the scene.</summary>
	CallBAcksVideoInapps Callbacks()
	{
		CallBAcksVideoInapps cb = GetComponent<CallBAcksVideoInapps>();
		if (cb == null)
		{
			cb = FindObjectOfType<CallBAcksVideoInapps>();
		}
		return cb;
	}

	public void showRotationAds(int count, AdsPageType page, bool force)
	{
		currentPageType = page;
		Debug.Log("Ads: rotation ad for " + page + " (count " + count + ", force " + force + "): no ad network, nothing shown");
	}

	/// <summary>No ad plays; the video reports itself watched at once.</summary>
	public void showAnyRewardedVideo(GTARewardType type)
	{
		currentRewardDetrails = type;
		Debug.Log("Ads: rewarded video for " + type + ": no ad network, reported as watched");
		CallBAcksVideoInapps cb = Callbacks();
		if (cb == null)
		{
			Debug.Log("Ads: no CallBAcksVideoInapps to report to");
			return;
		}
		cb.VideoWatchedCallBacks(true);
	}

	/// <summary>No promo service: every code is refused.</summary>
	public void onPromoCode(string code)
	{
		fromPromo = false;
		Debug.Log("Promo code '" + code + "' refused");
		Zenritro_Utils2018.jarToast("Invalid promo code", false, false);
	}

	public void shareFB(string text)
	{
		Debug.Log("Share '" + text + "': no sharing service");
	}
}

/// <summary>Native helpers: toasts and the promo code dialog.</summary>
public static class Zenritro_Utils2018
{
	/// <summary>The last toast shown (a toast is a log line here).</summary>
	public static string lastToast;

	public static void jarToast(string message, bool longDuration, bool onTop)
	{
		lastToast = message;
		Debug.Log("Toast: " + message);
	}

	/// <summary>No native input dialog: nothing is entered, and the empty code is refused.</summary>
	public static void usePromoCode(string title)
	{
		Debug.Log("Promo code dialog: " + title);
		GameConfigs2018.mee.onPromoCode("");
	}
}

/// <summary>Google Play Games (Social's platform, signed in by Social.localUser.Authenticate): achievements and leaderboards only log.</summary>
public static class Zenritro_GPGManager
{
	public static void signOut()
	{
		Social.SetAuthenticated(false);
		Debug.Log("GPG: signed out");
	}

	public static void showAchievements()
	{
		Debug.Log("GPG: achievements (signed in " + Social.localUser.authenticated + ")");
	}

	public static void showLeaderBoard()
	{
		Debug.Log("GPG: leaderboard (signed in " + Social.localUser.authenticated + ")");
	}
}

/// <summary>Billing with no store: a request logs and nothing is bought, so no purchase callback follows.</summary>
public class Zenritro_IABManager
{
	public static readonly Zenritro_IABManager mee = new Zenritro_IABManager();

	public void BUY(int index)
	{
		string[] ids = GameConfigs2018.mee.inappIds_All;
		if (index < 0 || index >= ids.Length)
		{
			Debug.Log("IAB: no product at index " + index);
			return;
		}
		Debug.Log("IAB: purchase of " + ids[index] + " requested: billing unavailable, nothing bought");
	}
}

/// <summary>Put on a buy button with its product id; a finished purchase of that product disables the button.</summary>
public class InappButtonLocker : MonoBehaviour
{
	public string productId;

	public static void lockMyButton(string productId)
	{
		Debug.Log("IAB: locking buttons of " + productId);
		foreach (InappButtonLocker locker in FindObjectsOfType<InappButtonLocker>())
		{
			if (locker.productId != productId)
			{
				continue;
			}
			Button button = locker.GetComponent<Button>();
			if (button != null)
			{
				button.enabled = false;
			}
		}
	}
}

/// <summary>The SDK's discount offer popup: Open shows it and logs its text.</summary>
public class DiscountPopup : MonoBehaviour
{
	private static DiscountPopup _instance;

	public static DiscountPopup Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<DiscountPopup>();
			}
			if (_instance == null)
			{
				_instance = new GameObject("DiscountPopup").AddComponent<DiscountPopup>();
				_instance.gameObject.SetActive(false);
			}
			return _instance;
		}
	}

	public bool isOpen
	{
		get { return gameObject.activeSelf; }
	}

	public void Open(string text)
	{
		gameObject.SetActive(true);
		Debug.Log("Discount popup: " + text);
	}
}
