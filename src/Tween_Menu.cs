/*
 * Runs the main menu page: sound setup, saved player settings, choosing the start page, and
 * sliding the menu widgets in and out. Awake starts the menu music, schedules two delayed sound
 * callbacks and pushes country data when playfab_obj.mee is set. Start seeds missing PlayerPrefs
 * keys, restores the profile picture and uses the static flags and selected game mode to open the
 * menu, mode select, tournament or multiplayer page. It then settles the player name and pushes it
 * to playfab_obj. Menu_In and Menu_Out tween the widgets and Menu_Out deactivates the object after
 * 1 s. The static flags keep their values across scene loads, which is how Start knows where the
 * player came back from.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tween_Menu : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; GoldPack's CheckLastState reaches Menu_Out through it, and GoldPack_Out
    /// reaches Menu_InFast.
    /// </summary>
    public static Tween_Menu myScript;

    /// <summary>
    /// Menu_In sets this to "menu".
    /// </summary>
    public static string myLastPageIs  ="menu";
    /// <summary>
    /// These four strings are PlayerPrefs key names, not the stored values; Start seeds a default
    /// under each one that is missing.
    /// </summary>
    public static string heroName ="ourHeroName";
    public static string likePage = "likeMe";
    public static string showDiscountPopup = "discount";
    public static string heroPic = "ourHeroPic";

    /// <summary>
    /// Set true by Menu_In and false by Menu_Out.
    /// </summary>
    public static bool fadesound = true;

    public GameObject Title_New;
    public GameObject startBtn_New;
    public GameObject connectBtn_New, settingsBtn_New, signInBtn_New, accheveBtn_New, leaderBtn_New, namePatch_New, XPpatch_New, topPatch_New;
    public GameObject fadeBg_New;

    public GameObject heroPicObj, heroPicList, heroPicClose;
    public GameObject giftbox, PopImage;

    public InputField enterName, popupentername;
    public Image Country_image;

    /// <summary>
    /// heroPicSprites only gives the loop bound in Start, while heroPicSpritesPics is indexed by
    /// picture number minus one, so it needs at least as many entries.
    /// </summary>
    public GameObject[] heroPicSprites;
    public Sprite[] heroPicSpritesPics;

    public GameObject tornmentLevelsel, popnameenter;
    /// <summary>
    /// Start reads these flags together with clickedHomeBtn to choose which page to show.
    /// </summary>
    public static bool homeFromMultiplayer = false;
    public static bool comingfromlc = false;
    public static bool gameIsOpened = false;

    /// <summary>
    /// A default Color is transparent black, and FillAmountValue changes only its alpha, so the
    /// fade stays black.
    /// </summary>
    private Color fadeBGColor;
    private string countryCode = string.Empty;

    /// <summary>
    /// Starts true, so the first Start of a run opens the menu rather than a return page.
    /// </summary>
    public static bool clickedHomeBtn = true;
    public static bool clickedHomeInEverywhere = false;

    void Awake()
    {
        myScript = this;
        // Only written once; later launches find the key and leave it alone.
        if (!PlayerPrefs.HasKey("soundcheckfirsttime"))
            PlayerPrefs.SetInt("soundcheckfirsttime", 1);

        comingfromlc = true;
        SoundManager.myScript.menupagepagesnd.volume = 0.35f;
        SoundManager.myScript.windsnd.Stop();
        SoundManager.myScript.menupagepagesnd.Play();
        SoundManager.myScript.menupresnd.Stop();

        // Hides the fade background.
        fademeNow(false);

        // At 5.5 s the pre-menu sound is stopped; the 0.01 s gap makes that stop come before
        // Callmenubg checks whether menu music needs starting.
        Invoke("Callpremenuoff", 5.5f);
        Invoke("Callmenubg", 5.51f);

        Debug.LogError("Get my country data");
        // Pushes the country code and name only when playfab_obj.mee is set.
        if (playfab_obj.mee)
        {
            playfab_obj.mee.PushUserData("country_code", CountryDataManager.mee.getCountryCode());
            playfab_obj.mee.PushUserData("country", CountryDataManager.mee.getCountryName());
        }
    }

    /// <summary>
    /// The reverse of Awake's sound setup: it plays the pre-menu and wind sounds, stops menu music,
    /// then queues the same two callbacks. Menu_In calls it, so every entry restarts this sequence.
    /// </summary>
    private void callagainsnd()
    {
        SoundManager.myScript.menupresnd.Play();
        SoundManager.myScript.windsnd.Play();
        SoundManager.myScript.menupagepagesnd.Stop();

        fademeNow(false);

        Invoke("Callpremenuoff", 5.5f);
        Invoke("Callmenubg", 5.51f);
    }

    public void callNameFirstTime()
    {
        Invoke("Callentertxtname", 1f);
    }

    void Callentertxtname()
    {
        // Only the key's presence is checked, so the name popup appears once per install no matter
        // what value is stored.
        if (!PlayerPrefs.HasKey("popunnamefirsttime"))
        {
            popnameenter.SetActive(true);
            PlayerPrefs.SetString("popunnamefirsttime", "true");
        }
    }

    void Callmenubg()
    {
        // Starts menu music at 0.7 volume only if neither it nor the selection music is already
        // playing.
        if (!SoundManager.myScript.menupagepagesnd.isPlaying && !SoundManager.myScript.selectionpagesnd.isPlaying)
        {
            SoundManager.myScript.menupagepagesnd.Play();
            SoundManager.myScript.menupagepagesnd.volume = 0.7f;
        }
    }

    void Callpremenuoff()
    {
        if (SoundManager.myScript.menupresnd.isPlaying)
        {
            SoundManager.myScript.menupresnd.Stop();
        }
    }

    public void Closename()
    {
        // A name needs at least 2 characters to be saved; "A" or an empty field is dropped, while
        // the field is still reset to the stored name and the popup still closes.
        if (popupentername.text.Length > 1)
        {
            PlayerPrefs.SetString(heroName, popupentername.text);
            playfab_obj.mee.PushUserData("Name", popupentername.text);
            playfab_obj.mee.PushDisplayname(popupentername.text);
            // Keeps at most 8 characters: "Alexander9" becomes "Alexande", and "Sam" stays "Sam".
            playfab_obj._myName = popupentername.text.Length >= 8 ? popupentername.text.Substring(0, 8) : popupentername.text;
        }
        enterName.text = PlayerPrefs.GetString(heroName);
        popnameenter.SetActive(false);
    }

    void Start()
    {
        heroPicClose.gameObject.SetActive(false);
        // Resets time scale to 1 when the scene starts.
        Time.timeScale = 1;

        if (!PlayerPrefs.HasKey(heroName))
        {
            PlayerPrefs.SetString(heroName, "NoName");
        }
        if (!PlayerPrefs.HasKey(likePage))
        {
            PlayerPrefs.SetString(likePage, "false");
        }
        if (!PlayerPrefs.HasKey(heroPic))
        {
            PlayerPrefs.SetInt(heroPic, 1);
        }

        // Scans 1..Length for the stored picture number; a stored value outside that range leaves
        // the sprite unchanged.
        for (int j = 1; j <= heroPicSprites.Length; j++)
        {
            if (j == PlayerPrefs.GetInt(heroPic))
            {
                heroPicObj.GetComponent<Image>().sprite = heroPicSpritesPics[(j - 1)];
            }
        }
        
        if (!PlayerPrefs.HasKey(showDiscountPopup))
        {
            PlayerPrefs.SetString(showDiscountPopup, "false");
        }
        // Return routing differs when the saved mode is 1 or 7.
        if (PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 1 ||
            PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 7)
        {
            // The return path only runs after the first launch (gameIsOpened) and when some other
            // code has cleared clickedHomeBtn.
            if (gameIsOpened && !clickedHomeBtn)
            {
                if (homeFromMultiplayer)
                {
                    print("i am from multiplayer to multiplayer page....");
                    multiplayerTweenNew.myScript.MultiplayerPageIn_NoDelay();
                }
                else
                {
                    // A false flag opens the tournament page and a true one opens mode select;
                    // both reset the flag.
                    if (!clickedHomeInEverywhere)
                    {
                        Tween_TournamentMode.myscript.TournamentIn(1);
                        clickedHomeInEverywhere = false;
                    }
                    else
                    {
                        Tween_GameMode.myScript.ModeSel_In2();
                        clickedHomeInEverywhere = false;
                    }
                }
                // These return paths show the fade background and reset the flags, so the next
                // Start opens the plain menu unless they are changed again.
                myScript.fademeNow(true);
                gameIsOpened = true;
                clickedHomeBtn = true;
                homeFromMultiplayer = false;
            }
            else
            {
                if (gameIsOpened && !clickedHomeBtn)
                {
                    Tween_GameMode.myScript.ModeSel_In();
                    gameIsOpened = true;
                    clickedHomeBtn = true;
                }
                else
                {
                    Menu_In();
                    gameIsOpened = true;
                    clickedHomeBtn = true;
                }
            }
        }
        else
        {
            // For other modes a return opens mode select; otherwise the plain menu opens.
            if (gameIsOpened && !clickedHomeBtn)
            {
                Tween_GameMode.myScript.ModeSel_In();
                gameIsOpened = true;
                clickedHomeBtn = true;
            }
            else
            {
                Menu_In();
                gameIsOpened = true;
                clickedHomeBtn = true;
            }
        }
        Debug.LogError(PlayerPrefs.GetString(heroName) +
                       "my name-------------- : " + playfab_obj._myName);
        // "NoName" is the default seeded above, so it means no name was ever chosen. The int form
        // of RandomRange excludes the maximum, giving names like "player_1024" in 256..3997. The
        // generated name is stored so the next launch takes the else branch. This branch neither
        // pushes to playfab_obj nor fills the input fields.
        if (PlayerPrefs.GetString(heroName) == "NoName")
        {
            print("there is no hero name");
            playfab_obj._myName = "player_" + UnityEngine.Random.RandomRange(256, 3998);
            PlayerPrefs.SetString(heroName, playfab_obj._myName);
        }
        else
        {
            enterName.text = PlayerPrefs.GetString(heroName);
            popupentername.text = enterName.text;

            Debug.LogError("namee " + PlayerPrefs.GetString(heroName));
            playfab_obj.mee.PushUserData("Name", PlayerPrefs.GetString(heroName));
            playfab_obj.mee.PushDisplayname(PlayerPrefs.GetString(heroName));
            // Same 8-character cut as in Closename.
            if (PlayerPrefs.GetString(heroName).Length >= 8)
            {
                playfab_obj._myName = PlayerPrefs.GetString(heroName).Substring(0, 8);
            }
            else
            {
                playfab_obj._myName = PlayerPrefs.GetString(heroName);
            }
        }
        // Guarded because the discount popup instance may not exist in this scene.
        if (discountPopupNew.myScript != null)
        {
            discountPopupNew.myScript.show1000XPImg();
        }
        // Asks for rotation ads for the saved game mode on the menu page type.
        GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode), AdsPageType.menu, false);
    }

    void ShowDiscountPopupNow()
    {
        discountPopupNew.myScript.showDiscountPopup();
    }

    void ShowThankYouPopupNow()
    {
        discountPopupNew.myScript.showThankYouPopup();
    }

    void Update()
    {
    }

    /// <summary>
    /// Only valTo matters: 0 hides the fade background and any other value shows it.
    /// </summary>
    public void fademeNow1_1(float valFrom, float valTo)
    {
        if (valTo == 0)
        {
            fadeBg_New.gameObject.SetActive(false);
        }
        else
        {
            fadeBg_New.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// With no argument it hides the background, as Menu_In_Delay uses it.
    /// </summary>
    public void fademeNow(bool showFadeBg = false)
    {
        if (!showFadeBg)
        {
            fadeBg_New.gameObject.SetActive(false);
        }
        else
        {
            fadeBg_New.gameObject.SetActive(true);
        }
    }

    void FillAmountValue(float currentVal)
    {
        fadeBGColor.a = currentVal;
        fadeBg_New.GetComponent<Image>().color = fadeBGColor;
    }

    /// <summary>
    /// picNum is 1-based: 1 picks element 0. It is stored so Start can restore the choice.
    /// </summary>
    public void changeProfilePicNow(int picNum)
    {
        heroPicObj.GetComponent<Image>().sprite = heroPicSpritesPics[(picNum - 1)];
        PlayerPrefs.SetInt(heroPic, picNum);
    }

    public void moveProfilePicBack()
    {
        heroPicClose.gameObject.SetActive(false);
        // Slides the picture list to local x -900 with easeInBack; moveProfilePicIn brings it back
        // to -80.
        iTween.MoveTo(heroPicList.gameObject, iTween.Hash(
            "x", -900, "time", 0.4f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInBack));
    }

    public void moveProfilePicIn()
    {
        heroPicClose.gameObject.SetActive(true);
        iTween.MoveTo(heroPicList.gameObject, iTween.Hash(
            "x", -80, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBack));
    }

    /// <summary>
    /// Re-activates the object that Menu_Out's hideThisPage turned off, and sets AtMenu so
    /// GoldPack's CheckLastState can recognise this page.
    /// </summary>
    public void Menu_In()
    {
        MenuManager.myScript.UpdateTxt();

        callagainsnd();

        fadesound = true;
        gameObject.SetActive(true);

        myLastPageIs = "menu";
        MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtMenu;

        iTween.MoveTo(Title_New.gameObject, iTween.Hash(
            "y", 250, "time", 0.7f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(topPatch_New.gameObject, iTween.Hash(
                    "y", 370, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));

        // A small pulse: scale to 1.1 over 0.55 s, then from 0.555 s back to 1 over 0.2 s, ending
        // at about 0.755 s.
        iTween.ScaleTo(Title_New.gameObject, iTween.Hash(
            "x", 1.1, "y", 1.1, "time", 0.55f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));

        iTween.ScaleTo(Title_New.gameObject, iTween.Hash(
            "x", 1, "y", 1, "time", 0.2f, "islocal", true, "delay", 0.555, "easetype", iTween.EaseType.linear));


        iTween.MoveTo(namePatch_New.gameObject, iTween.Hash(
        "x", -128, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(XPpatch_New.gameObject, iTween.Hash(
                    "x", 150, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));

        // The buttons rise in a stagger: start at 0.5 s, connect at 0.7, sign-in, leaderboard and
        // gift box at 0.8, popup image at 0.9, settings and achievements at 1.0.
        iTween.MoveTo(startBtn_New.gameObject, iTween.Hash(
            "y", -220, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(connectBtn_New.gameObject, iTween.Hash(
        "y", -280, "time", 0.6f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(signInBtn_New.gameObject, iTween.Hash(
            "y", -360, "time", 0.6f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(leaderBtn_New.gameObject, iTween.Hash(
            "y", -360, "time", 0.6f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(settingsBtn_New.gameObject, iTween.Hash(
            "y", -360, "time", 0.6f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(accheveBtn_New.gameObject, iTween.Hash(
            "y", -360, "time", 0.6f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBack));


        iTween.MoveTo(giftbox.gameObject, iTween.Hash(
        "y", -360, "time", 0.6f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(PopImage.gameObject, iTween.Hash(
            "y", -320, "time", 0.6f, "islocal", true, "delay", 0.9, "easetype", iTween.EaseType.easeOutBack));

        print("helllo...menu");
    }

    public void Menu_In_Delay()
    {
        // Hides the fade background at once and opens the menu 0.7 s later.
        Invoke("Menu_In", 0.7f);
        fademeNow();
    }

    public void Menu_InFast()
    {
        // GoldPack_Out calls this to restore the menu.
        Menu_In();
    }

    public void Menu_Out()
    {
        fadesound = false;
        // At 0.3 s the music volume drops to 0.35 and the wind stops.
        Invoke("menusndfade", 0.3f);

        iTween.MoveTo(XPpatch_New.gameObject, iTween.Hash(
                    "x", 340, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(namePatch_New.gameObject, iTween.Hash(
            "x", -370, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(settingsBtn_New.gameObject, iTween.Hash(
                "y", -476, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(accheveBtn_New.gameObject, iTween.Hash(
                    "y", -476, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(signInBtn_New.gameObject, iTween.Hash(
                    "y", -476, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(leaderBtn_New.gameObject, iTween.Hash(
                    "y", -476, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(connectBtn_New.gameObject, iTween.Hash(
                    "y", -476, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(startBtn_New.gameObject, iTween.Hash(
                    "y", -476, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(topPatch_New.gameObject, iTween.Hash(
                    "y", 650, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInSine));
        iTween.MoveTo(Title_New.gameObject, iTween.Hash(
            "y", 577, "time", 0.4f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInSine));

        Invoke("hideThisPage", 1f);
    }

    void menusndfade()
    {
        SoundManager.myScript.menupagepagesnd.volume = (0.35f);
        SoundManager.myScript.windsnd.Stop();
    }

    void hideThisPage()
    {
        gameObject.SetActive(false);
    }

    public void OnButtonClick(string _str)
    {
        // Logs the name of every clicked button.
        Debug.Log(_str + " button click");
        if (_str == "leadboard")
        {
        }
        else if (_str == "achiev")
        {
        }
        else if (_str == "moregames")
        {
        }
    }
}
