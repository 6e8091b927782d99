// Shop and store, and the online profile: each from the start, through the scenes as the host builds
// them, as far as the choice shows in play.
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Inactive children are searched as well, so labels on hidden buttons can still be read.
	/// </summary>
	static string Label(GameObject g) { return g.GetComponentInChildren<Text>(true).text; }
	/// <summary>The "not enough XP" popup has slid down into view.</summary>
	static bool PopUpShown()
	{
		Do("wait 0.6");
		// The popup counts as shown once it has slid down to below y = 1 after 0.6 s.
		return Tween_StorePopUp.myScript.PopUpObj.transform.localPosition.y < 1f;
	}
	/// <summary>The products billing was asked for while the commands ran.</summary>
	internal static string[] BillingAsked(params string[] commands)
	{
		var asked = new System.Collections.Generic.List<string>();
		// A log line reading "IAB: purchase of X ..." splits on spaces into "IAB:", "purchase",
		// "of", X, so element 3 is the product id.
		Application.LogCallback keep = (text, stack, type) => { if (text.StartsWith("IAB: purchase of ")) asked.Add(text.Split(' ')[3]); };
		Application.logMessageReceived += keep;
		foreach (var c in commands) Do(c);
		Application.logMessageReceived -= keep;
		return asked.ToArray();
	}
	static void Play(string load)
	{
		Do("tap " + load);
		Do("wait 0.2");
		// Mode 7 loads the multiplayer game scene, and every other mode loads GamePlay.
		Assert.Equal(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 7 ? "Multiplayer_gameplay" : "GamePlay", Scene);
	}

	[Fact]
	public void TournamentThemesStarsBuyThemeAndPlayMatch()
	{
		var tour = Tween_TournamentMode.myscript;
		// Theme 1, match 1 is given 2 stars and match 2 is unlocked, so the level list shows two
		// open matches and one locked.
		LevelLockers.SetStar(1, 1, 2);
		LevelLockers.UnlockLevelLock(1, 2);
		Do("tap Tween_Menu.Menu_Out");
		Do("tap Tween_TournamentMode.TournamentIn_Delay 1");
		Do("wait 1.2");
		Do("tap Tween_TournamentMode.OnTheme1Click");
		var match = tour.l1content.transform;
		Assert.Equal(new[] { "MATCH 1", "MATCH 2", "LOCKED" }, Enumerable.Range(0, 3).Select(i => Label(match.GetChild(i).gameObject)));
		// Under match 1, the first two of three markers are shown, matching the 2 stars set above.
		Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(i => match.GetChild(0).GetChild(2).GetChild(i).gameObject.activeSelf));
		Assert.False(match.GetChild(1).GetChild(2).gameObject.activeSelf);
		Assert.True(tour.buybtn1.activeSelf && !tour.th2btn.GetComponent<Button>().interactable);

		Do("tap Tween_TournamentMode.Theme2BuyClick");
		Do("wait 1");
		Assert.True(Tween_Store.myScript.gameObject.activeSelf);
		Do("tap Tween_Store.Store_Out");
		Do("wait 1.5");
		Assert.True(tour.gameObject.activeSelf);
		// Trace: 1000 + 19500 = 20500 XP, and buying theme 2 leaves 500, so the theme costs 20000.
		MyGamePrefs.AddXp(19500);
		Do("tap Tween_TournamentMode.Theme2BuyClick");
		Assert.Equal(500, Xp);
		Assert.True(tour.theme2.activeSelf && !tour.theme1.activeSelf && !tour.buybtn1.activeSelf);
		Assert.Equal("MATCH 1", Label(tour.l2content.transform.GetChild(0).gameObject));

		// Picking a level opens the upgrade page alone before the game loads.
		Do("tap Tween_TournamentMode.Theme2LevelsClick 1");
		Assert.Equal(MenuManager.GameMenuStates.AtUpgrdaeOnly, MenuManager.myScript.GameMenuState);
		Play("CourtSelManager.LoadGame");
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		Assert.Equal(2, ModeTournament.CurrentTheme);
		Assert.Equal(1, ModeTournament.CurrentLevel);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CharacterAndJerseyBoughtWornAndCarriedIntoPlay()
	{
		var shop = UpgradeManager.myScript;
		Do("tap Tween_Menu.Menu_Out");
		Do("tap Tween_Upgrade.Upgrade_In 1");
		Do("tap UpgradeManager.CheckPlayer 2");
		Assert.True(shop.BuyImage.activeSelf);
		Assert.Equal("5000", Label(shop.Text_PriceCash));
		Do("tap UpgradeManager.PuchaseCheck_Player");
		// 1000 XP is less than the price of 5000, so the "not enough XP" popup appears.
		Assert.True(PopUpShown());
		Do("tap Tween_StorePopUp.PopUp_Close");

		MyGamePrefs.AddXp(5000);
		Do("tap UpgradeManager.PuchaseCheck_Player");
		Do("tap UpgradeManager.PuchaseCheck_Jersy 2");
		Do("tap UpgradeManager.CheckSelected_Jersy 2");
		// Trace: 1000 + 5000 = 6000, minus 5000 for the player leaves 1000, which jersey 2 takes,
		// ending at 0.
		Assert.Equal(0, Xp);
		Assert.False(shop.BuyImage.activeSelf);
		Assert.False(shop.Item_JersyBtnBuy[1].activeSelf);
		// Position 1, for player 2, now holds jersey 2, while every other player keeps jersey 1.
		Assert.Equal("121111", PlayerPrefs.GetString(MyGamePrefs.Selected_Jersy));

		Do("tap Tween_Upgrade.Upgrade_Out");
		Do("tap MenuManager.GameModeSel 2");
		Play("MenuManager.LoadGame");
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.Selected_Player));
		// Player 2 wears the jersey in material slot 2, and that skin goes into play.
		Assert.Equal(shop.Mat_Jersy[1].color, CharacterMat_Load.myScript.Player2_Mat[2].color);
		Assert.Equal(shop.Mat_Jersy[1].color, GameManager.myScript.MainPlayers[1].GetComponentInChildren<SkinnedMeshRenderer>().materials[2].color);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void BallBoughtSelectedAndCarriedIntoPlay()
	{
		var balls = BallUpgrade.myScript;
		Do("tap Tween_Menu.Menu_Out");
		Do("tap Tween_BallSel.BalSel_In");
		Do("tap BallUpgrade.Check_Purchase 2");
		// Ball 2 costs more than 1000, so nothing is spent and the popup appears instead.
		Assert.True(PopUpShown());
		Assert.Equal(1000, Xp);
		Do("tap BallUpgrade.Check_Purchase 1");
		// Ball 1 costs 500, leaving 500 XP.
		Assert.Equal(500, Xp);
		// The first two buttons read "Select" and "Selected", so ball 1 is in use, while ball 2's
		// use button stays hidden because it was never bought.
		Assert.Equal(new[] { "Select", "Selected" }, balls.Btn_USE.Take(2).Select(Label));
		Assert.False(balls.Btn_USE[2].activeSelf);

		Do("tap Tween_BallSel.BalSel_out");
		Do("tap MenuManager.GameModeSel 2");
		Play("MenuManager.LoadGame");
		Assert.Equal("100000", PlayerPrefs.GetString(MyGamePrefs.Selected_Ball));
		Assert.Equal(balls.Mat_Ball[1].color, GameManager.myScript.PlayersDummyBalls[0].GetComponent<MeshRenderer>().material.color);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CourtsBrowsedBoughtAndPlayed()
	{
		var courts = CourtSelManager.myScript;
		Do("tap MenuManager.GameModeSel 2");
		Do("tap Tween_CourtSel.CourtSel_In");
		// Only the first court is shown at the start, and it is available.
		Assert.Equal(new[] { true, false, false, false }, courts.ThemeObj.Select(t => t.activeSelf));
		Assert.True(courts.Btn_Next.activeSelf && courts.AvailPanel[0].activeSelf);
		Do("tap CourtSelManager.Next_Theme");
		// Court 2 is still locked, so its buy button shows and the next button is hidden until it
		// is bought.
		Assert.True(courts.ThemeObj[1].activeSelf && courts.Buy_Btns[1].activeSelf && !courts.Btn_Next.activeSelf);
		Assert.Equal("XP 5000", Label(courts.PricePanel[1]));
		Do("tap CourtSelManager.Purchse_Check 2");
		Assert.True(PopUpShown());

		// Trace: 1000 + 4000 = 5000, which is exactly the court's price, leaving 0 XP.
		MyGamePrefs.AddXp(4000);
		Do("tap CourtSelManager.Purchse_Check 2");
		Assert.Equal(0, Xp);
		// The second character turns to '1' when court 2 is bought.
		Assert.Equal("1100", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Theme));
		Assert.True(courts.Btn_Next.activeSelf && courts.AvailPanel[1].activeSelf && !courts.Buy_Btns[1].activeSelf);
		Do("tap CourtSelManager.Next_Theme");
		Do("tap CourtSelManager.Back_Theme");
		Assert.True(courts.ThemeObj[1].activeSelf && courts.Btn_Next.activeSelf);
		Play("CourtSelManager.LoadGame");
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.Selected_Theme));
		// Court 2 is index 1 in GameManager's Courts list.
		Assert.Equal(new[] { false, true, false, false }, GameManager.myScript.Courts.Select(c => c.activeSelf));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void StoreLikeRewardUnpaidPacksAndPurchaseCallbacks()
	{
		var store = Tween_Store.myScript;
		Do("tap Tween_Menu.Menu_Out");
		Do("tap Tween_Store.storeIn_DelayNew");
		Do("wait 1");
		Assert.True(store.gameObject.activeSelf);
		Do("tap Tween_Store.likeUsNow");
		// Tapping twice still pays the reward only once, 3 s later: 1000 + 1000 = 2000.
		Do("tap Tween_Store.likeUsNow");
		Do("wait 3.1");
		Assert.Equal(2000, Xp);
		Assert.Equal("Done", store.likeUsText.text);
		Assert.False(store.likePack_New.activeSelf);
		Do("tap PlatformButtons/Zenritro_ActionsForAllPrefabs.WatchVideo"); // a video watched on the store pays 500
		// The cash label is read instead of Xp, so the check also covers the label being
		// refreshed.
		Assert.Equal("2500", MenuManager.myScript.Text_Cash.text);

		// Billing is only asked for the product; XP stays at 2500 and no-ads is not saved.
		Assert.Equal(new[] { "com.game.noads", "com.game.coins5000" }, BillingAsked("tap Tween_Store.OnButtonClick Noads", "tap Tween_Store.OnButtonClick MiniPack"));
		Assert.Equal(2500, Xp);
		Assert.False(PlayerPrefs.HasKey(GameConfigs2018.NoAdsDone));
		// Only a test confirms a purchase: a coin pack adds its XP and ends the ads, unlock-all unlocks.
		var callbacks = GameConfigs2018.mee.GetComponent<CallBAcksVideoInapps>();
		// Trace: the coin pack adds 5000 XP, so 2500 + 5000 = 7500, and it also sets NoAdsDone.
		callbacks.InappSuccessCallBacks(new Prime31.GooglePurchase { productId = GameConfigs2018.mee.inappIds_All[1] });
		// Index 10 is the unlock-all product, and it turns every player character to '1'.
		callbacks.InappSuccessCallBacks(new Prime31.GooglePurchase { productId = GameConfigs2018.mee.inappIds_All[10] });
		Assert.Equal(7500, Xp);
		Assert.Equal("true", PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));
		Assert.Equal("111111", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Player));

		Do("tap Tween_Store.Store_Out");
		Do("wait 1.1");
		Assert.False(store.gameObject.activeSelf);
		Assert.True(Tween_Menu.myScript.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void RoomFeeAgainstXpOpensStoreOrMatch()
	{
		Do("tap MenuManager.GameModeSel 7");
		Do("tap multiplayerTweenNew.MultiplayerPageIn_NoDelay");
		Do("wait 1.2");
		// The fee for room 4 is more than the 1000 XP held, so the popup appears.
		Do("tap multiplayerTweenNew.miltiplayerBtnClick 4");
		Assert.True(PopUpShown());
		// Leaving the popup this way opens the store rather than going back to the rooms page.
		Do("tap Tween_StorePopUp.PopUp_Out");
		Do("wait 2");
		Assert.True(Tween_Store.myScript.gameObject.activeSelf);
		Do("tap Tween_Store.Store_Out");
		Do("wait 2");
		Assert.True(multiplayerTweenNew.myScript.gameObject.activeSelf);
		// The room's fee (1000) is taken as the room is entered.
		Play("multiplayerTweenNew.miltiplayerBtnClick 3");
		Assert.Equal(3, multiplayerTweenNew.heroRoomNumber);
		Assert.Equal(0, Xp);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PlatformButtons()
	{
		string tap = "tap PlatformButtons/Zenritro_ActionsForAllPrefabs.";
		Do(tap + "RateGame");
		Assert.True(FeedBackPopup.Instance.gameObject.activeSelf);
		Do("type feedBackField Nice game");
		Do("tap FeedBackPopup.FeedBackNow");
		Assert.True(FeedBackPopup.Instance.feedBackText.text == "Nice game" && !FeedBackPopup.Instance.gameObject.activeSelf);
		Do(tap + "MoreGames");
		Assert.True(Object.FindObjectOfType<ExitNewUI>().portrateImg.gameObject.activeSelf);
		Do(tap + "GiftAction");
		Assert.True(DiscountPopup.Instance.isOpen);
		Do(tap + "WatchVideo");
		// A video watched outside the store also pays 500: 1000 + 500 = 1500.
		Assert.Equal(1500, Xp);
		Assert.Equal("1500", MenuManager.myScript.Text_Cash.text);
		foreach (var call in new[] { "showAch", "showLB", "ShareNow", "OpenPromoCode", "BUY" }) Do(tap + call);
		// Each of these taps runs once, and the only visible effect left is the toast from the
		// promo code.
		Assert.Equal("Invalid promo code", Zenritro_Utils2018.lastToast);
		Do("wait 2");
		// Two seconds later, none of these buttons has paid anything.
		Assert.Equal(1500, Xp);

		var sign = Tween_Menu.myScript.signInBtn_New;
		Assert.Equal("Sign In", Label(sign));
		Do("tap signInBtn_New/Zenritro_ActionsForAllPrefabs.GoogleSignInAndOut");
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("Sign Out", Label(sign));
		// The wait lets the button settle before it is tapped again.
		Do("wait 1.1");
		Do("tap signInBtn_New/Zenritro_ActionsForAllPrefabs.GoogleSignInAndOut");
		Assert.False(Social.localUser.authenticated);
		Assert.Equal("Sign In", Label(sign));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LoginProfileScoreAndLeaderboard()
	{
		System.Collections.Generic.Dictionary<string, UserDataRecord> data = null;
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data, null);
		Assert.True(playfab_obj.PlayFabLogin);
		// Before a name is typed, the profile name is the first 8 characters of the PlayFab id.
		Assert.Equal(playfab_obj.mee.my_PlayFabId.Substring(0, 8), data["Name"].Value);

		// A name, then a single-ball game: a clean basket, a miss that ends it, and home.
		Do("type popupentername Bobby");
		Do("tap Tween_Menu.Closename");
		Do("tap MenuManager.GameModeSel 4");
		Play("MenuManager.LoadGame");
		// The commands run in order: a shot whose ball passes both hoop triggers and then lands, a
		// second shot that only lands and ends the game, then the trip home and the stats call.
		foreach (var c in new[] { "tap Tween_TaskSingleBall.Task_Out", "tap ModeSingle.Start_SingleBall", "swipe 500 200 500 900", "wait 1",
			"contact HoopTrigger1", "contact HoopTrigger2", "wait 1", "contact Ground", "wait 2", "swipe 500 200 500 900", "wait 1", "contact Ground",
			"wait 4", "tap GameManager.homeBtnClicked_New", "wait 0.5", "tap LBTracker.callStats", "wait 3.1" }) Do(c);
		Assert.Equal("Menu_new", Scene);
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data, null);
		// The name and the single-ball XP are read back from the saved profile.
		Assert.Equal(new[] { "Bobby", "3" }, new[] { data["Name"].Value, data["Single_Xp"].Value });
		var row = One<LBTracker>().profileobj[0].transform;
		// Children 1 and 2 of the first leaderboard row hold the name and the score.
		Assert.Equal(new[] { "Bobby", "3" }, new[] { 1, 2 }.Select(i => row.GetChild(i).GetComponent<Text>().text));
		Assert.Empty(Engine.Exceptions);
	}
}
