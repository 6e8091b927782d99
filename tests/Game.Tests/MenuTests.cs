// Menu: each job from the start, through the menu scene as the host builds it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>Starts the game again as a new process would: no objects, statics as at start, PlayerPrefs as saved.</summary>
	static void Relaunch()
	{
		// The list is copied first, because destroying objects while iterating Engine.Objects
		// directly would change the collection during the loop.
		foreach (var g in Engine.Objects.ToList()) Object.DestroyImmediate(g);
		// These statics are reset to their start values by hand, since destroying objects does not
		// clear them; PlayerPrefs is deliberately left alone so that saved choices are tested.
		languageSetup.AllAttributes = null;
		Tween_Contrl.direction = "Left";
		SceneManager.LoadScene(0);
		// LoadPending applies the scene load at once, and the Step after it runs Awake and Start.
		SceneManager.LoadPending();
		Engine.Step();
	}

	/// <summary>
	/// The first active object with the name is used; if there is none, First throws an
	/// InvalidOperationException and the test fails at that point.
	/// </summary>
	static string Text(string name) { return Engine.Objects.First(g => g.name == name && g.activeInHierarchy).GetComponent<Text>().text; }

	[Fact]
	public void FirstLaunchSetsDefaultsAndGivesXpAndNameOnce()
	{
		// Six seconds are allowed for the first-run setup and the name popup to appear.
		Do("wait 6");
		var menu = Tween_Menu.myScript;
		Assert.Equal(1000, Xp);
		Assert.Equal("1000", Text("Text_Cash"));
		Assert.True(menu.popnameenter.activeSelf);
		string name = PlayerPrefs.GetString(Tween_Menu.heroName);
		Assert.Matches("^player_[0-9]+$", name);
		// Each unlock string holds one character per item, where '1' marks an item as unlocked; at
		// the start only the first item of each kind is unlocked.
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.TotalGold));
		Assert.Equal("100000", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Player));
		Assert.Equal("1000000000", PlayerPrefs.GetString(MyGamePrefs.Ulckd_Ball));
		Assert.Equal("1000", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Theme));
		Assert.Equal(0, LevelLockers.CheckThemeLock(1));
		Assert.True(SoundManager.myScript.menupagepagesnd.isPlaying);
		Assert.False(SoundManager.myScript.menupresnd.isPlaying);

		// The second launch keeps the XP at 1000 and the generated name, which shows the gift and
		// the default name are given only once.
		Relaunch();
		Do("wait 2");
		Assert.Equal(1000, Xp);
		Assert.Equal(name, PlayerPrefs.GetString(Tween_Menu.heroName));
		Assert.Equal(name, Tween_Menu.myScript.enterName.text);
		Assert.False(Tween_Menu.myScript.popnameenter.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void NameOfOneCharacterIsIgnoredAndPictureIsSaved()
	{
		Do("wait 2");
		string first = PlayerPrefs.GetString(Tween_Menu.heroName);
		// A one-character name is dropped and the earlier saved name is kept.
		Do("type popupentername B");
		Do("tap Tween_Menu.Closename");
		Assert.Equal(first, PlayerPrefs.GetString(Tween_Menu.heroName));
		Do("type popupentername Bob");
		Do("tap Tween_Menu.Closename");
		Assert.Equal("Bob", PlayerPrefs.GetString(Tween_Menu.heroName));
		Assert.Equal("Bob", Text("enterName_Text"));
		string pushed = null;
		// The assertion right after this call relies on the callback having run already, so the
		// result must come back synchronously.
		PlayFab.PlayFabClientAPI.GetUserData(new PlayFab.ClientModels.GetUserDataRequest(), r => pushed = r.Data["Name"].Value, null);
		Assert.Equal(new[] { "Bob", "Bob" }, new[] { playfab_obj._myName, pushed });
		Assert.False(Tween_Menu.myScript.popnameenter.activeSelf);

		// Picture numbers start at 1, so picture 3 is shown with the sprite at index 2.
		Do("tap Tween_Menu.changeProfilePicNow 3");
		Assert.Equal(3, PlayerPrefs.GetInt(Tween_Menu.heroPic));
		Assert.Same(Tween_Menu.myScript.heroPicSpritesPics[2], Tween_Menu.myScript.heroPicObj.GetComponent<Image>().sprite);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ModePageToArcadeLoadsGamePlay()
	{
		Do("tap Tween_Menu.Menu_Out");
		Do("tap Tween_GameMode.ModeSel_In");
		Do("wait 2");
		Assert.False(Tween_Menu.myScript.gameObject.activeSelf);
		Assert.Equal("SELECT MODE", Text("select_mode"));
		Do("tap Tween_GameMode.ModeSel_Out");
		Do("wait 1");
		// ModeSel_In2 is tapped only 1 s into the leave, so the page has to come back even though
		// its out tween was still running.
		Do("tap Tween_GameMode.ModeSel_In2"); // back before the leave has hidden the page
		Do("wait 2");
		Assert.True(Tween_GameMode.myScript.gameObject.activeSelf);
		Do("tap MenuManager.GameModeSel 2");
		Do("tap Tween_GameMode.ModeSel_Out");
		Do("tap Tween_Upgrade.Upgrade_In 0");
		Do("wait 2");
		Assert.False(Tween_GameMode.myScript.gameObject.activeSelf);
		Do("tap CourtSelManager.LoadGame");
		// The Loading scene comes first, and the game scene follows 0.2 s later.
		Assert.Equal("Loading", Scene);
		Do("wait 0.2");
		Assert.Equal("GamePlay", Scene);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PracticeLoadsGamePlay()
	{
		Do("tap MenuManager.GameModeSel 6");
		Do("tap MenuManager.LoadGame");
		Do("wait 0.1");
		Assert.Equal("GamePlay", Scene);
	}

	[Fact]
	public void PacksHideThePageUnderThemAndBringItBack()
	{
		Do("tap Tween_CashPack.CashPack_In 1");
		Do("wait 1.1");
		Assert.False(Tween_Menu.myScript.gameObject.activeSelf);
		// Passing true brings the page underneath back at once, without waiting for a tween.
		Do("tap Tween_CashPack.CashPack_Out true");
		Assert.True(Tween_Menu.myScript.gameObject.activeSelf);
		Do("tap Tween_GameMode.ModeSel_In");
		Do("wait 1");
		Do("tap Tween_GoldPack.GoldPack_In 0");
		Do("wait 2.1");
		Assert.False(Tween_GameMode.myScript.gameObject.activeSelf);
		Do("tap Tween_GoldPack.GoldPack_Out true");
		Assert.True(Tween_GameMode.myScript.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SoundAndPowerBarSide()
	{
		var settings = settingsPageNew.myScript;
		Do("tap settingsPageNew.settings_IN");
		Do("tap settingsPageNew.soundOffbtn");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(settings.soundOn.activeSelf && !settings.soundOff.activeSelf);
		Do("tap settingsPageNew.soundOnbtn");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(!settings.soundOn.activeSelf && settings.soundOff.activeSelf);

		Do("tap settingsPageNew.powerBarLeftRight");
		// The control direction starts at "Left" and each tap toggles it.
		Assert.Equal("Right", Tween_Contrl.direction);
		// Relaunch resets the static to "Left", so "Right" can only come from the saved setting.
		Relaunch();
		Assert.Equal("Right", Tween_Contrl.direction);
		Assert.True(settingsPageNew.myScript.powerBarRight.activeSelf && !settingsPageNew.myScript.powerBarLeft.activeSelf);
		Do("tap settingsPageNew.powerBarLeftRight");
		Assert.Equal("Left", Tween_Contrl.direction);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AboutAndCreditsInAndOut()
	{
		foreach (var page in new[] { "Tween_About.About", "Tween_Credits.Credits" })
		{
			// Both the About and Credits scripts expose their panel as AboutObj.
			var panel = page.StartsWith("Tween_About") ? Tween_About.myScript.AboutObj : Tween_Credits.myScript.AboutObj;
			Do("tap " + page + "_In");
			Do("wait 1.2");
			Assert.Equal(Vector3.one, panel.transform.localScale);
			Do("tap " + page + "_Out");
			Do("wait 0.1");
			Assert.Equal(0f, panel.transform.localScale.x);
		}
		// The state reflects the last page opened, which is the credits page.
		Assert.Equal(MenuManager.GameMenuStates.AtCredits, MenuManager.myScript.GameMenuState);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void DiscountOfferOpensAndCloses()
	{
		var popup = Engine.Objects.Select(g => g.GetComponent<discountPopupNew>()).First(p => p != null);
		Do("tap discountPopupNew.showDiscountPopup");
		Do("wait 0.5");
		Assert.True(popup.gameObject.activeSelf && popup.alphaBgDiscount.activeSelf);
		// Only one of the three offer variants is visible at a time.
		Assert.Single(new[] { popup.discountPopup1, popup.discountPopup2, popup.discountPopup3 }, o => o.activeSelf);
		Assert.Equal("SPECIAL OFFER", Text("special_offer"));
		// A purchase tap only asks billing for the product; XP does not change, since nothing
		// confirms the purchase.
		Assert.Equal(new[] { "com.game.gold60000" }, ShopTests.BillingAsked("tap discountPopupNew.packPurchase 2"));
		Assert.Equal(1000, Xp);
		Do("wait 1.1");
		Assert.False(popup.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ChosenLanguageKeptAtNextLaunch()
	{
		Do("tap languageSetup.setLanguage spanish");
		Relaunch();
		var text = Engine.Objects.First(g => g.name == "play").GetComponent<Text>();
		Assert.Equal("JUGAR", text.text);
		// Spanish text also switches the font to index 1 of LanguageFonts.
		Assert.Same(languageSetup.langObj.LanguageFonts[1], text.font);
		// A device language with no column, as a first run on it saves, reads as English and keeps English.
		PlayerPrefs.SetString("selectedLanguage", "japanese");
		Relaunch();
		Assert.Equal("PLAY", Text("play"));
		Assert.Equal("english", PlayerPrefs.GetString("selectedLanguage"));
		// A table whose text ends in a line end reads as well.
		languageSetup.langObj.ExecuteText(((TextAsset)Resources.Load("AiNames")).text + "\n");
		// The line end at the end of the table must not stop "play" from being found.
		Assert.Equal("PLAY", languageSetup.langObj.getTxtFromXml("play"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void EscapeOpensExitPopupNoHidesYesQuits()
	{
		var exit = Object.FindObjectOfType<ExitNewUI>();
		Do("key Escape");
		Assert.True(exit.portrateImg.gameObject.activeSelf);
		// The header read here belongs to the portrait layout.
		Assert.Equal("Do You want to Quit?", Text("headLineP"));
		Do("tap ExitNewUI.OnNoClick");
		Assert.False(exit.portrateImg.gameObject.activeSelf);
		Do("key Escape");
		Do("tap ExitNewUI.OnYesClick");
		Assert.True(Application.isQuitting);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CountryLookupWithoutNetworkFails()
	{
		var log = new List<string>();
		Application.LogCallback keep = (text, stack, type) => log.Add(text);
		Application.logMessageReceived += keep;
		float timeout = WWW.timeoutSeconds;
		// A timeout of zero makes the country request fail quickly instead of waiting on a real
		// network.
		WWW.timeoutSeconds = 0f;
		try
		{
			// Back in the menu after a game (the sign-in object is kept), Tween_Menu asks for the country.
			SceneManager.LoadScene(0);
			var until = System.DateTime.Now.AddSeconds(10);
			// The wait is bounded by wall-clock time and sleeps between steps, because the request
			// completes outside the engine's frame clock; after 10 s the assertion below reports
			// the failure.
			while (!log.Any(l => l.StartsWith("Error country getting")) && System.DateTime.Now < until) { Engine.Step(); System.Threading.Thread.Sleep(10); }
		}
		finally { WWW.timeoutSeconds = timeout; Application.logMessageReceived -= keep; }
		Assert.Contains(log, l => l.StartsWith("Error country getting"));
		// No country code is saved when the lookup fails.
		Assert.False(PlayerPrefs.HasKey("CCODE"));
		Assert.Empty(Engine.Exceptions);
	}
}
