/*
 * Drives the end-of-level results page. GO_In marks the game over and fills the score labels from
 * GameManager, ScoreManager and saved preferences. It then slides in panels chosen by the page
 * type and the game mode. On a completed level it turns the basket-to-shot percentage into stars
 * and a coin reward, saving the stars through LevelLockers, then stages star pop-ins, sound swaps
 * and an ad request through Invoke calls by method name. Every path ends in highscore, which saves
 * a best score per mode and rewrites the high-score label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_GOTrnmt : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so it holds the last instance to wake. Callers must not use it before then.
    /// </summary>
    public static Tween_GOTrnmt myScript = null;

    public GameObject GOTrnmtObj;
    public GameObject GOObj2;
    public Text GameMode;
    public Text TotalScore;
    public Text TotalHighScore;
    public Text TotalShots;
    public Text Baskets;
    public Text Flawless;
    public Text Bonus;
    public Text Ratio;

    /// <summary>
    /// Top and bottom result panels. Each GO_In path activates both, and the non-popup layouts
    /// slide them to local y 25 and 50.
    /// </summary>
    public GameObject pagetop;
    public GameObject pagebottom;

    public GameObject Btn_Menu;
    public GameObject Btn_Retry;
    public GameObject sharecoinstxt;
    public Text gametitle;
    public Text totalcoins;
    /// <summary>
    /// Star images, one per earned star. staref1 to staref3 are their effect objects, which
    /// stareffect1 to stareffect3 switch on.
    /// </summary>
    public GameObject st1;
    public GameObject st2;
    public GameObject st3;

    public GameObject sharefact;
    /// <summary>
    /// Coins for the last completed level: 300, 200 or 100. GO_In sets it only when a reward band
    /// matches, so otherwise it keeps its earlier value.
    /// </summary>
    public static int CoinsAdded;
    public GameObject sharepopup;
    public GameObject ratepopup;
    public Text sharepopuptext;
    public Text ratepopuptext;
    /// <summary>
    /// ShowSharePopup raises it and InitRatingsAndShare clears it. Being static, it is shared by
    /// every instance and outlives this page.
    /// </summary>
    public static bool ShowSharepop;
    public GameObject staref1, staref2, staref3;

    public GameObject highscores_obj;

    public GameObject paperBlaseEffect;
    public GameObject levelFailedPopup;
    public GameObject factsPageNew;
    public GameObject AlphaBGForFacts;

    void Awake()
    {
        myScript = this;
    }

    /// <summary>
    /// Starts with the paper effect and the facts backdrop hidden and both popups closed. Only a
    /// completed level shows the paper effect again.
    /// </summary>
    void Start()
    {
        paperBlaseEffect.gameObject.SetActive(false);
        AlphaBGForFacts.gameObject.SetActive(false);
        InitRatingsAndShare();
    }
    /// <summary>
    /// Closes the share and rate popups and clears ShowSharepop. Start calls it, and it is public
    /// so it can also be called from outside.
    /// </summary>
    public void InitRatingsAndShare()
    {
        sharepopup.SetActive(false);
        ratepopup.SetActive(false);
        ShowSharepop = false;
    }
    void Update()
    {

    }

    /// <summary>
    /// Shows the results page. A null pagetype gives the plain game-over page, "fail" the failed
    /// page and "complete" the completed page. Any other string only computes the ratio, refreshes
    /// the high score and hides the player. The two steps after the branches run for every value.
    /// </summary>
    public void GO_In(string pagetype = null)
    {

        GameManager.myScript.Isplayerreset = false;
        SoundManager.myScript.playareasnd.Stop();
        GameManager.myScript.isOver = true;
        GOTrnmtObj.gameObject.SetActive(true);
        // Percentage of shots that scored, rounded to a whole number. For example, 7 baskets from
        // 9 shots gives 0.7778, then 77.78, then 78. The float cast makes the division fractional
        // even when both counts are integers.
        float ratio = ((float)GameManager.myScript.TotalBaskets / GameManager.myScript.TotalShots);

        ratio *= 100;

        ratio = Mathf.Round(ratio);

        if (pagetype == null)
        {
            SoundManager.myScript.gameoversnd.Play();

            pagetop.SetActive(true);
            pagebottom.SetActive(true);
            sharefact.SetActive(false);
            // Game mode 1 slides in levelFailedPopup alone. Other modes slide the top and bottom
            // panels up after 0.43 s.
            if (GameManager.myScript.GameModeValue == 1)
            {
                iTween.MoveTo(levelFailedPopup.gameObject, iTween.Hash("y", 200, "time", 0.5, "islocal", true, "delay", 0.43, "easetype", iTween.EaseType.easeOutBack));

            }
            else
            {
                iTween.MoveTo(pagetop.gameObject, iTween.Hash("y", 25, "time", 0.5, "islocal", true, "delay", 0.43,
                                                              "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(pagebottom.gameObject, iTween.Hash("y", 50, "time", 0.5, "islocal", true, "delay", 0.43,
                                                                 "easetype", iTween.EaseType.easeOutBack));
            }
            print("55555555555555555555555555555555");

            GameMode.text = "" + GameManager.myScript.GameModeName;
            gametitle.text = "WELL DONE";
            TotalScore.text = " " + ScoreManager.myScript.ScoreCount;
            TotalHighScore.text = " " + PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Trnmt);
            TotalShots.text = " " + GameManager.myScript.TotalShots;
            Baskets.text = " " + GameManager.myScript.TotalBaskets;
            Flawless.text = " " + GameManager.myScript.FlawlessCount;
            Bonus.text = " " + ScoreManager.myScript.TotalBonusScore;
            // Unlike the completed page, this page shows GameManager.Ratio rather than the ratio
            // computed above.
            Ratio.text = " " + Mathf.Round(GameManager.myScript.Ratio) + "%";
            // The retry button's label is its first child's Text. Each page relabels it: TRY
            // AGAIN, PLAY AGAIN or NEXT.
            Btn_Retry.transform.GetChild(0).GetComponent<Text>().text = "TRY AGAIN";



            totalcoins.text = (" " + MyGamePrefs.Getcoins().ToString());
            print("***************************************************2");
            paperBlaseEffect.gameObject.SetActive(false);
            // The ad request is scheduled through Invoke by name, so renaming ShowAdLf stops it
            // without a compile error.
            Invoke("ShowAdLf", 0.0f);


        }
        else if (pagetype == "fail")
        {

            // The fail sound and its hand-off are started only if the fail sound is not already
            // playing, so a repeat call schedules no second hand-off. callfaildesecent swaps to
            // the selection music 3.1 s later.
            if (!SoundManager.myScript.gamefailsnd.isPlaying)
            {
                SoundManager.myScript.gamefailsnd.Play();
                Invoke("callfaildesecent", 3.1f);
            }
            pagetop.SetActive(true);
            pagebottom.SetActive(true);
            // In mode 1 the share-fact panel is shown as well. The next test picks
            // levelFailedPopup over the two panels, again only for mode 1.
            if (GameManager.myScript.GameModeValue == 1)
            {
                sharefact.SetActive(true);

            }
            if (GameManager.myScript.GameModeValue == 1)
            {
                iTween.MoveTo(levelFailedPopup.gameObject, iTween.Hash("y", 200, "time", 0.5, "islocal", true, "delay", 0.43, "easetype", iTween.EaseType.easeOutBack));
            }
            else
            {
                iTween.MoveTo(pagetop.gameObject, iTween.Hash("y", 25, "time", 0.5, "islocal", true, "delay", 0.43,
                                                              "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(pagebottom.gameObject, iTween.Hash("y", 50, "time", 0.5, "islocal", true, "delay", 0.43,
                                                                 "easetype", iTween.EaseType.easeOutBack));
            }
            paperBlaseEffect.gameObject.SetActive(false);
            print("***************************************************1");

            gametitle.text = "LEVEL FAIL";
            GameMode.text = "" + GameManager.myScript.GameModeName;
            TotalScore.text = " " + ScoreManager.myScript.ScoreCount;
            TotalHighScore.text = " " + PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Trnmt);
            TotalShots.text = " " + GameManager.myScript.TotalShots;
            Baskets.text = " " + GameManager.myScript.TotalBaskets;
            Flawless.text = " " + GameManager.myScript.FlawlessCount;
            Bonus.text = " " + ScoreManager.myScript.TotalBonusScore;
            Ratio.text = " " + Mathf.Round(GameManager.myScript.Ratio) + "%";
            Btn_Retry.transform.GetChild(0).GetComponent<Text>().text = "PLAY AGAIN";
            totalcoins.text = ("" + MyGamePrefs.Getcoins().ToString());

            Invoke("ShowAdLf", 0.0f);
        }
        if (pagetype == "complete")
        {
            // After 2.8 s, Playsndagain swaps the game-over sound for the selection music.
            SoundManager.myScript.gameoversnd.Play();
            Invoke("Playsndagain", 2.8f);
            pagetop.SetActive(true);
            pagebottom.SetActive(true);
            // Chooses panels by the saved SelGameMode preference, not GameManager.GameModeValue.
            // Mode 1 pairs the top panel with the facts page at local y 18.
            if (PlayerPrefs.GetInt(MyGamePrefs.SelGameMode) == 1)
            {
                iTween.MoveTo(pagetop.gameObject, iTween.Hash("y", 25, "time", 0.5, "islocal", true, "delay", 0.43,
                                                              "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(factsPageNew.gameObject, iTween.Hash("y", 18, "time", 0.5, "islocal", true, "delay", 0.43,
                                                                   "easetype", iTween.EaseType.easeOutBack));
            }
            else
            {
                iTween.MoveTo(pagetop.gameObject, iTween.Hash("y", 25, "time", 0.5, "islocal", true, "delay", 0.43,
                                                              "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(pagebottom.gameObject, iTween.Hash("y", 50, "time", 0.5, "islocal", true, "delay", 0.43,
                                                                 "easetype", iTween.EaseType.easeOutBack));
            }
            // CheckScoreAndGoals has already raised CurrentLevel to the next level, so CurrentLevel - 1
            // is the level just finished, 1-based as LevelLockers takes it.
            int PrevLevelStar = LevelLockers.GetLevelStars(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1));
            print(PrevLevelStar + " prev stars");
            // Coin bands pay only when the result beats the stars stored before this run. 85% or
            // more with at most 2 stored stars gives 300. 75 to under 85 with at most 1 gives 200.
            // Above 1 to under 75 with none gives 100. For example, ratio 80 with 1 stored star
            // pays 200, but with 2 stored stars it pays nothing. The ratio ranges do not overlap,
            // so at most one band matches.
            if (PrevLevelStar <= 2 && ratio >= 85)
            {
                CoinsAdded = 300;
                MyGamePrefs.AddXp(300);
            }
            if (PrevLevelStar <= 1 && ratio >= 75 && ratio < 85)
            {
                CoinsAdded = 200;
                MyGamePrefs.AddXp(200);
            }
            if (PrevLevelStar <= 0 && ratio > 1f && ratio < 75)
            {
                CoinsAdded = 100;
                MyGamePrefs.AddXp(100);
            }

            gametitle.text = "LEVEL COMPLETE";
            GameMode.text = "" + GameManager.myScript.GameModeName;
            TotalScore.text = " " + ScoreManager.myScript.ScoreCount;
            TotalHighScore.text = " " + PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Trnmt);
            TotalShots.text = " " + GameManager.myScript.TotalShots;
            Baskets.text = " " + GameManager.myScript.TotalBaskets;
            Flawless.text = " " + GameManager.myScript.FlawlessCount;
            Bonus.text = " " + ScoreManager.myScript.TotalBonusScore;
            // The level's last basket ends play before GameManager.Ratio counts it, so this page's own ratio is shown.
            Ratio.text = " " + ratio + "%";
            Btn_Retry.transform.GetChild(0).GetComponent<Text>().text = "NEXT";

            totalcoins.text = ("" + MyGamePrefs.Getcoins().ToString());


            // Star bands: 85% and up earns 3, 75 to under 85 earns 2, above 1 to under 75 earns 1.
            // The band's count is saved and animated when the stored count is at most 2 (at most 1
            // in the one-star band). Otherwise the stored stars are shown without animation.
            if (ratio >= 85)
            {
                int stars1 = LevelLockers.GetLevelStars(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1));
                if (stars1 <= 2)
                {
                    LevelLockers.SetStar(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1), 3);
                    st1.SetActive(true);
                    st2.SetActive(true);
                    st3.SetActive(true);
                    // Each star scales up from zero, starting at 1.3 s with 0.5 s between stars.
                    // Its effect object switches on 0.05 s after that star starts.
                    iTween.ScaleFrom(st1.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect1", 1.35f);
                    iTween.ScaleFrom(st2.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 1.8, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect2", 1.85f);
                    iTween.ScaleFrom(st3.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 2.3f, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect3", 2.35f);
                }
                else
                {
                    // The stored count is 3 or more here. The stored stars are shown as they are,
                    // with no animation.
                    if (stars1 == 1)
                    {
                        st1.SetActive(true);
                    }
                    if (stars1 == 2)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                    }
                    if (stars1 == 3)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                        st3.SetActive(true);
                    }

                }
            }
            else if (ratio >= 75 && ratio < 85)
            {

                int stars1 = LevelLockers.GetLevelStars(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1));
                // A stored 2 is rewritten as 2 and still animated. A stored 3 goes to the else
                // path and keeps all three shown.
                if (stars1 <= 2)
                {
                    LevelLockers.SetStar(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1), 2);
                    st1.SetActive(true);
                    st2.SetActive(true);

                    iTween.ScaleFrom(st1.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect1", 1.35f);
                    iTween.ScaleFrom(st2.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 1.8, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect2", 1.85f);
                }
                else
                {
                    if (stars1 == 1)
                    {
                        st1.SetActive(true);
                    }
                    if (stars1 == 2)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                    }
                    if (stars1 == 3)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                        st3.SetActive(true);
                    }

                }
            }
            else if ((ratio > 1f) && ratio < 75)
            {
                int stars1 = LevelLockers.GetLevelStars(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1));
                // The band also needs a ratio above 1, so 1 basket in 100 shots rounds to 1 and
                // earns no star or coins.
                if (stars1 <= 1)
                {
                    LevelLockers.SetStar(ModeTournament.CurrentTheme, (ModeTournament.CurrentLevel - 1), 1);
                    st1.SetActive(true);

                    iTween.ScaleFrom(st1.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5, "islocal", true, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack));
                    Invoke("stareffect1", 1.35f);
                }
                else
                {
                    if (stars1 == 1)
                    {
                        st1.SetActive(true);
                    }
                    if (stars1 == 2)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                    }
                    if (stars1 == 3)
                    {
                        st1.SetActive(true);
                        st2.SetActive(true);
                        st3.SetActive(true);
                    }
                }
            }
            print("***************************************************3");
            // Only the completed page switches the paper effect on; every other path leaves it
            // hidden.
            paperBlaseEffect.gameObject.SetActive(true);
            // highscore runs again after the branches. Because its test is <=, the repeat call
            // finds the score equal to the stored best and saves it again.
            highscore();

            // ShowAdLc adds to the completion counter before requesting an ad.
            Invoke("ShowAdLc", 0.0f);
        }
        // Runs for every pagetype, so the TotalHighScore text set above is always replaced by the
        // current mode's best.
        highscore();
        // The player animation object is hidden last, whichever page was shown.
        GameManager.myScript.PlayerAnim.gameObject.SetActive(false);
    }

    /// <summary>
    /// Raises the facts page to local y 220 over a dimmed backdrop. In mode 1 the completed page
    /// has already moved it to y 18.
    /// </summary>
    public void showFactsPage()
    {
        AlphaBGForFacts.gameObject.SetActive(true);
        iTween.MoveTo(factsPageNew.gameObject, iTween.Hash("y", 220, "time", 0.5, "islocal", true, "delay", 0.43,
                                                           "easetype", iTween.EaseType.easeOutBack));
    }
    /// <summary>
    /// Invoked 3.1 s after the fail sound starts: stops it and starts the selection music.
    /// </summary>
    void callfaildesecent()
    {
        SoundManager.myScript.gamefailsnd.Stop();
        SoundManager.myScript.selectionpagesnd.Play();
    }

    void Playsndagain()
    {
        SoundManager.myScript.gameoversnd.Stop();
        SoundManager.myScript.selectionpagesnd.Play();
    }

    /// <summary>
    /// Opens the rating popup only while the "popuprated" preference key has never been saved. The
    /// key's value is not read.
    /// </summary>
    void ShowRatingPopup()
    {
        if (!PlayerPrefs.HasKey("popuprated"))
        {
            ratepopup.SetActive(true);
        }
    }
    /// <summary>
    /// Works like ShowRatingPopup but checks "popupshare", and it also raises the static
    /// ShowSharepop flag.
    /// </summary>
    void ShowSharePopup()
    {
        if (!PlayerPrefs.HasKey("popupshare"))
        {
            ShowSharepop = true;
            sharepopup.SetActive(true);
        }
    }
    /// <summary>
    /// Invoke switches these effects on just after each star's scale-in starts. Nothing here
    /// switches them off.
    /// </summary>
    void stareffect1()
    {
        staref1.SetActive(true);
    }
    void stareffect2()
    {
        staref2.SetActive(true);
    }
    void stareffect3()
    {
        staref3.SetActive(true);
    }

    /// <summary>
    /// Adds one to the saved "completedtimes" counter, then passes the new count to the ad rotation
    /// for a completed page. A missing key reads as 0, so the first completion passes 1.
    /// </summary>
    void ShowAdLc()
    {
        PlayerPrefs.SetInt("completedtimes", PlayerPrefs.GetInt("completedtimes") + 1);
        GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt("completedtimes"), AdsPageType.lc, false);
    }

    /// <summary>
    /// The failed and game-over pages pass the selected game mode rather than a counter.
    /// </summary>
    void ShowAdLf()
    {
        GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode), AdsPageType.lf, false);
    }
    /// <summary>
    /// Saves the current score as the selected mode's best when it is at least the stored best,
    /// where a missing key counts as 0. It then shows that best in TotalHighScore. Modes 2, 3, 4
    /// and 6 also push the best to playfab_obj.mee under a mode key, and modes 2, 3 and 4 show
    /// highscores_obj. Any mode outside 1 to 6 leaves the label showing the current score.
    /// </summary>
    void highscore()
    {

        string TotalHSValue = ScoreManager.myScript.ScoreCount.ToString();

        switch (PlayerPrefs.GetInt(MyGamePrefs.SelGameMode))
        {
            case 1:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Trnmt, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Trnmt, ScoreManager.myScript.ScoreCount);
                    print(ModeTournament.CurrentLevel - 1 + " current lvl =============achievment unlocked=============");
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Trnmt, 0).ToString();

                if (ModeTournament.CurrentLevel == 3)
                {
                    print("=============achievment unlocked=============");
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Arcade, ScoreManager.myScript.ScoreCount);
                    playfab_obj.mee.PushUserData("Arcade_Xp", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0).ToString());
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0).ToString();
                highscores_obj.SetActive(true);
                break;
            case 3:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Timer, ScoreManager.myScript.ScoreCount);
                    playfab_obj.mee.PushUserData("Timer_Xp", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0).ToString());
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0).ToString();
                highscores_obj.SetActive(true);
                break;
            case 4:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Single, ScoreManager.myScript.ScoreCount);
                    playfab_obj.mee.PushUserData("Single_Xp", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0).ToString());
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0).ToString();
                highscores_obj.SetActive(true);
                break;
            case 5:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_BLock, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_BLock, ScoreManager.myScript.ScoreCount);
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_BLock, 0).ToString();
                break;
            case 6:
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Practice, 0) <= ScoreManager.myScript.ScoreCount)
                {
                    PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Practice, ScoreManager.myScript.ScoreCount);
                    playfab_obj.mee.PushUserData("Practice_Xp", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Practice, 0).ToString());
                }
                TotalHSValue = PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Practice, 0).ToString();
                break;

        }
        TotalHighScore.text = " " + TotalHSValue;


    }

    /// <summary>
    /// Only deactivates the page. Panel positions, stars and effects stay as GO_In left them.
    /// </summary>
    public void GO_Out()
    {
        GOTrnmtObj.gameObject.SetActive(false);
    }

}
