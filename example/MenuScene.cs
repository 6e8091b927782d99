// Scene Menu_new, built as the scene file would hold it: the main menu and its pages. Objects are made
// in the order the scripts need one another's statics: Awake, OnEnable and Start run in creation order.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
	static GameObject ui;

	public static void Build()
	{
		// Kept across loads (languageSetup's DontDestroyOnLoad): the language table, which every text's
		// OnEnable reads, and the sign-in and country lookup whose statics Tween_Menu reads on each visit.
		var lang = Kit.Fill(Kit.Add<languageSetup>("LanguageSetup"), "LanguageFonts:6");
		lang.languagesList = new List<string>();
		lang.DisableThings = Enumerable.Range(0, 3).Select(i => Kit.Make(typeof(GameObject), "Disabled" + i, lang.gameObject, null, true)).Cast<GameObject>().ToList();
		lang.gameObject.AddComponent<playfab_obj>().fabids = new string[20];
		lang.gameObject.AddComponent<CountryDataManager>();
		// Each source has its clip: the music tracks loop, the effects are short.
		foreach (var source in Kit.Fill(Kit.Add<SoundManager>("SoundManager")).GetComponentsInChildren<AudioSource>())
		{
			source.clip = new AudioClip { name = source.name, length = 1f };
			source.loop = source.name == "menupagepagesnd" || source.name == "selectionpagesnd" || source.name == "windsnd" || source.name == "menupresnd" || source.name == "playareasnd";
			source.playOnAwake = false;
		}
		// The menu's cash label, which MenuManager rewrites every frame, stays up over every page: the pages with
		// no label of their own (store, upgrade, balls, courts) change XP and show it there.
		var manager = Kit.Fill(Kit.Add<MenuManager>("MenuManager"));
		manager.gameObject.AddComponent<LevelLockers>();
		manager.gameObject.AddComponent<InAppPurchaseManager>();
		// The level table: downloaded, else read from the stored copy or Resources, before any game.
		Kit.Add<AllLevelsData>("AllLevelsData");
		Kit.Fill(Kit.Add<ExitPage>("ExitPage"));
		ui = Kit.Obj("Canvas");

		// Pages that hide themselves in Start come before Tween_Menu, whose Start may show one again.
		var mode = Page<Tween_GameMode>("ModePage", "-Text_Cash");
		mode.Text_Cash = Cash(mode.XPbtn_New);
		Label(mode.gameModePatch_New, "select_mode");
		Label(mode.tournament_New, "tournament"); Label(mode.arcade_New, "arcade"); Label(mode.timeAttack_New, "time_attack");
		Label(mode.singleBall_New, "single_ball"); Label(mode.pratice_New, "practice"); Label(mode.multiplayer_New, "multiplayer");

		var tour = Page<Tween_TournamentMode>("TournamentPage", "-Text_Cash", "th1btn+Button", "th2btn+Button", "th3btn+Button", "theme2!", "theme3!");
		tour.Text_Cash = Cash(tour.xpBtn);
		var themes = new[] { tour.theme1, tour.theme2, tour.theme3 };
		var scrolls = new[] { tour.scrollThemeInside_1, tour.scrollThemeInside_2, tour.scrollThemeInside_3 };
		var contents = new[] { tour.l1content, tour.l2content, tour.l3content };
		for (int t = 0; t < 3; t++)
		{
			scrolls[t].transform.SetParent(themes[t].transform, false);
			contents[t].transform.SetParent(scrolls[t].transform, false);
			// A match icon: its button image with the label, a lock, and the three stars.
			for (int i = 0; i < 20; i++)
			{
				var icon = Kit.Obj("Match" + (i + 1), contents[t]);
				Kit.Obj("Label", Kit.Obj("Icon", icon, typeof(Image), typeof(Button)), typeof(Text));
				Kit.Obj("Lock", icon);
				var stars = Kit.Obj("Stars", icon);
				for (int s = 0; s < 3; s++) Kit.Obj("Star" + s, stars);
			}
		}

		var multi = Page<multiplayerTweenNew>("MultiplayerPage", "-Text_Cash");
		multi.Text_Cash = Cash(multi.xpPatchNew22);
		multi.multiplayerentryFees = new[] { 100, 500, 1000, 5000, 10000 };
		// The room icon sits three levels into the page, so the four parents afterdelay climbs exist.
		multi.IconObj.transform.SetParent(Kit.Obj("Content", multi.scrollView).transform, false);

		// The ball shop lives in the ball page's list; its Start runs before UpgradeManager's, which reads it.
		var ballPage = Page<Tween_BallSel>("BallPage");
		manager.courtsel = ballPage;
		// Each part opens along the axes BalSel_In scales.
		Collapse(ballPage.Btn_Back);
		Scale(new Vector3(1f, 0f, 1f), ballPage.Ttl, ballPage.Btn_MG);
		Scale(new Vector3(0f, 1f, 1f), ballPage.Panel, ballPage.BallList);
		var balls = Kit.Fill(ballPage.BallList.AddComponent<BallUpgrade>(), "Btn_Buy:10", "PricePanel:10+Text", "PlayerBall:6+MeshRenderer", "Mat_Ball:10", "Btn_USE:10+Image");
		balls.Ball_Price = Enumerable.Range(0, 10).Select(i => i * 500).ToArray();
		foreach (var use in balls.Btn_USE) { Kit.Add<Text>("Text", use); Kit.Obj("Tick", use); }
		Page<Tween_Upgrade>("UpgradePage");
		var upgrade = Page<UpgradeManager>("UpgradeManager", "BuyText+Text", "Text_PriceCash+Text", "Mat_Jersy:6", "Mat_Short:6", "Mat_Shoe:6", "Mat_Band:6");
		Under(upgrade, upgrade.BuyImage, "BuyText", "Text_PriceCash");
		upgrade.PlayerPrice = new[] { 0, 5000, 10000, 15000, 20000 };
		upgrade.Price_ItemJersy = upgrade.Price_ItemShortPrice = upgrade.Price_ItemShoePrice = upgrade.Price_ItemBandPrice = new[] { 0, 1000, 2000, 3000, 4000, 5000 };
		foreach (var player in upgrade.Players)
			Kit.Add<SkinnedMeshRenderer>("Body", player).sharedMaterials = Enumerable.Range(0, 5).Select(i => new Material { name = "Outfit" + i }).ToArray();
		// Each skin has its own colour, so where it went can be seen.
		foreach (var set in new[] { upgrade.Mat_Jersy, upgrade.Mat_Short, upgrade.Mat_Shoe, upgrade.Mat_Band, balls.Mat_Ball })
			for (int i = 0; i < set.Length; i++) set[i].color = new Color(i / 10f, 1f, 1f);
		// The skins the shop shows, carried into play.
		var skins = Kit.Add<CharacterMat_Load>("CharacterMat_Load");
		skins.Characters = upgrade.Players.Select(p => p.transform.Find("Body").gameObject).ToArray();
		skins.Balls = balls.PlayerBall;
		Kit.Fill(skins, "Ball_Mat:6");
		Page<Tween_CourtSel>("CourtPage");
		Page<CourtSelManager>("CourtSelManager", "ThemeObj:4", "Buy_Btns:4", "PricePanel:4+Text", "AvailPanel:4").CourtPrice =
			new[] { Vector2.zero, new Vector2(5000, 0), new Vector2(10000, 0), new Vector2(20000, 0) };

		var store = Page<Tween_Store>("StorePage");
		foreach (var pack in new[] { store.miniPack_New, store.supePack_New, store.proPack_New, store.goldenPack_New, store.masterPack_New })
		{
			for (int i = 0; i < 4; i++) Kit.Obj("Part" + i, pack);
			Kit.Add<Text>("Price", pack);
		}
		store.likeButton.transform.SetParent(store.likePack_New.transform, false);
		// The "not enough XP" popup waits above the screen until PopUp_In slides it down.
		Page<Tween_StorePopUp>("StorePopUp", "PopUpCamera+Camera", "AlphaObj+Image+AlphaScriptIsFrom").PopUpObj.transform.localPosition = new Vector3(0f, 600f, 0f);
		Page<Tween_CashPack>("CashPackPage");
		Page<Tween_GoldPack>("GoldPackPage");
		Page<Tween_Options>("OptionsPage");

		var settings = Page<settingsPageNew>("SettingsPage");
		Label(settings.settingsPopup, "settings", "sound", "power_bar");
		Label(settings.soundOn, "on"); Label(settings.soundOff, "off");
		Label(settings.powerBarLeft, "left"); Label(settings.powerBarRight, "right");

		// About and credits open by scaling their parts up from nothing.
		var about = Page<Tween_About>("AboutPage");
		Collapse(about.Btn_Back, about.Btn_MG, about.AboutObj);
		Label(about.AboutObj, "about", "about_text"); Label(about.Btn_Back, "back");
		var credits = Page<Tween_Credits>("CreditsPage");
		Collapse(credits.Btn_Back, credits.Btn_MG, credits.AboutObj);
		Label(credits.AboutObj, "credits", "credits_text"); Label(credits.Btn_Back, "back");

		var discount = Page<discountPopupNew>("DiscountPopup", "discountPopup1!", "discountPopup2!", "discountPopup3!", "thankPopup!");
		foreach (var offer in new[] { discount.discountPopup1, discount.discountPopup2, discount.discountPopup3 }) Label(offer, "special_offer", "claim");
		Label(discount.thankPopup, "thank_you");

		var exit = Page<ExitNewUI>("ExitPopup", "landscape!");
		Under(exit, exit.portrateImg, "img1", "img2", "headLineP", "btnYP", "btnNP", "mgCloseP");
		Under(exit, exit.landscape, "img3", "img4", "headLineL", "btnYL", "btnNL", "mgCloseL");
		foreach (var side in new[] { "P", "L" }) { Label(Of(exit, "btnY" + side), "yes"); Label(Of(exit, "btnN" + side), "no"); }

		// The feedback popup's input field, over feedBackText, which shows what the player types.
		var feedback = Page<FeedBackPopup>("FeedBackPopup", "Buttons:2");
		var feedbackField = Kit.Add<InputField>("feedBackField", feedback.gameObject);
		feedback.feedBackText.transform.SetParent(feedbackField.transform, false);
		feedbackField.textComponent = feedback.feedBackText;
		Kit.Fill(Kit.Obj("PlatformButtons", ui, typeof(Button)).AddComponent<Zenritro_ActionsForAllPrefabs>(), "mGamesLabel+Text", "-googleSignObj").thisVideoType = GTARewardType.videoRewardCoins;
		var board = Page<LBTracker>("LeaderboardPage");
		board.profileobj = Enumerable.Range(0, 20).Select(i => Kit.Obj("Row" + i, board.content)).ToArray();
		foreach (var row in board.profileobj) { Kit.Obj("Rank", row, typeof(Text)); Kit.Obj("Name", row, typeof(Text)); Kit.Obj("Score", row, typeof(Text)); Kit.Obj("Flag", row, typeof(Image)); }

		var menu = Page<Tween_Menu>("MenuPage", "popnameenter!", "heroPicObj+Image");
		Under(menu, menu.namePatch_New, "enterName");
		Under(menu, menu.popnameenter, "popupentername");
		foreach (var field in new[] { menu.enterName, menu.popupentername }) field.textComponent = Kit.Add<Text>(field.name + "_Text", field.gameObject);
		Label(menu.startBtn_New, "play"); Label(menu.connectBtn_New, "connect"); Label(menu.settingsBtn_New, "settings");
		Label(menu.leaderBtn_New, "leaderboard"); Label(menu.accheveBtn_New, "achievements"); Label(menu.giftbox, "free_gift");
		Label(menu.popnameenter, "enter_name", "ok");
		// The sign-in button: a prefab of its own whose label shows the sign-in state.
		menu.signInBtn_New.AddComponent<Button>();
		menu.signInBtn_New.AddComponent<Zenritro_ActionsForAllPrefabs>().googleSignObj = Kit.Add<Text>("SignInLabel", menu.signInBtn_New);
	}

	static T Page<T>(string name, params string[] specs) where T : Component { return Kit.Fill(Kit.Add<T>(name, ui), specs); }

	static Text Cash(GameObject parent) { return Kit.Add<Text>("Text_Cash", parent); }

	/// <summary>Texts the language table fills, each named after its key as the scene's setLanguageText objects are.</summary>
	static void Label(GameObject parent, params string[] keys)
	{
		foreach (var key in keys) Kit.Obj(key, parent, typeof(Text), typeof(setLanguageText));
	}

	static void Collapse(params GameObject[] parts) { Scale(new Vector3(0f, 0f, 1f), parts); }
	static void Scale(Vector3 scale, params GameObject[] parts) { foreach (var p in parts) p.transform.localScale = scale; }

	static GameObject Of(Component c, string field)
	{
		var v = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(c);
		return v as GameObject ?? ((Component)v).gameObject;
	}

	/// <summary>Moves the objects of c's named fields under parent, where the scene holds them.</summary>
	static void Under(Component c, Component parent, params string[] fields)
	{
		foreach (var f in fields) Of(c, f).transform.SetParent(parent.transform, false);
	}
	static void Under(Component c, GameObject parent, params string[] fields) { Under(c, parent.transform, fields); }
}
