/*
 * Runs the tournament page. It slides its bars, theme panels and buttons on and off screen with
 * iTween, and fills three themes of twenty match buttons with lock state and stars read from
 * LevelLockers. Start and Refreshpage cache the button objects with Init, then read the lock state
 * of themes 2 and 3 with SetThemeLocks, then paint theme 1, and then switch to the saved
 * ModeTournament.CurrentTheme if that theme is open. The th2lock and th3lock flags are the shared
 * state that lets a theme tab open. Buy buttons either unlock a theme for coins or send the player
 * to the store, and a click on an open match stores its theme and level and opens the upgrade
 * page.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_TournamentMode : MonoBehaviour
{
    /// <summary>
    /// Static instance, assigned in Awake, so that other scripts can call this page.
    /// </summary>
    public static Tween_TournamentMode myscript;

    public GameObject UnlockAllBtn;
    public GameObject ImageAdBtn;
    public GameObject theme1;
    public GameObject theme2;
    public GameObject theme3;
    public GameObject l1content;
    public GameObject l2content;
    public GameObject l3content;
    public Image th1btn;
    public Image th2btn;
    public Image th3btn;
    public Sprite greenicon;
    public Sprite redicon;
    public Sprite blueicon;
    public Sprite greyicon;
    private int[] th1stars;
    private int[] th2stars;
    private int[] th3stars;
    public GameObject buybtn1;
    public GameObject buybtn2;
    private bool th1lock = false;
    /// <summary>
    /// Themes 2 and 3 start locked. SetThemeLocks sets these flags, and OnTheme2Click and
    /// OnTheme3Click return without doing anything while their flag is true.
    /// </summary>
    private bool th2lock = true;
    private bool th3lock = true;
    public GameObject themeBar;
    public GameObject topBar;
    public GameObject bottomBar;
    public GameObject backBtn;
    public GameObject xpBtn;
    public Text Text_Cash;
    /// <summary>
    /// When true, SetLockStatus skips counting unlocked matches. Nothing in this class sets it, so
    /// the counting runs on every call.
    /// </summary>
    private bool settingButtonPosition = false;
    /// <summary>
    /// Number of unlocked matches in each theme. SetLockStatus resets and recounts these, and the
    /// count picks how far that theme's match list is scrolled.
    /// </summary>
    private int themeScrollPos_1 = 0;
    private int themeScrollPos_2 = 0;
    private int themeScrollPos_3 = 0;
    /// <summary>
    /// Init fills these from the first 20 children of l1content, l2content and l3content. In each
    /// icon, child 0 is the match button and child 2 is the star group.
    /// </summary>
    private GameObject[] th1icons = new GameObject[20];
    private GameObject[] th2icons = new GameObject[20];
    private GameObject[] th3icons = new GameObject[20];
    public GameObject scrollThemeInside_1;
    public GameObject scrollThemeInside_2;
    public GameObject scrollThemeInside_3;

    public GameObject arrowShow;

    /// <summary>
    /// Selects the game mode at once and schedules the slide-in for one second later through
    /// SetActiveIn, which also plays the fade and the slide sounds.
    /// </summary>
    public void TournamentIn_Delay(int modeNum)
    {
        base.Invoke("SetActiveIn", 1f);
        MenuManager.myScript.GameModeSel(modeNum);
    }

    /// <summary>
    /// Slide-in without the one-second wait. The cash label shows the stored TotalXp. Delays step
    /// from 0 to 0.5 s so the bars, buttons and the three theme panels arrive one after another,
    /// each over 0.4 s in local coordinates.
    /// </summary>
    public void TournamentIn(int modeNum)
    {
        if (this.Text_Cash != null)
        {
            this.Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
        MenuManager.myScript.GameModeSel(modeNum);
        base.gameObject.SetActive(true);
        iTween.MoveTo(this.themeBar.gameObject, iTween.Hash("y", 275, "time", 0.4f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.topBar.gameObject, iTween.Hash("y", 370, "time", 0.4f, "islocal", true, "delay", 0.05, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.backBtn.gameObject, iTween.Hash("x", -190, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.xpBtn.gameObject, iTween.Hash("x", 150, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme1.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme2.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme3.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.bottomBar.gameObject, iTween.Hash("y", -390, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        // Tells Tween_Menu which page was shown last.
        Tween_Menu.myLastPageIs = "tourn";
        this.UnlockAllBtn.SetActive(true);
        this.ImageAdBtn.SetActive(true);
        print("trnm in a");
    }

    /// <summary>
    /// Invoked by TournamentIn_Delay. It runs the same slide-in with delays from 0.1 to 1 s, and
    /// the back button comes in last. The xp button stops at x 148 here but at 150 in TournamentIn.
    /// It also asks Tween_Menu to fade and starts the sound chain.
    /// </summary>
    private void SetActiveIn()
    {
        if (this.Text_Cash != null)
        {
            this.Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
        base.gameObject.SetActive(true);
        iTween.MoveTo(this.themeBar.gameObject, iTween.Hash("y", 275, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.topBar.gameObject, iTween.Hash("y", 370, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.xpBtn.gameObject, iTween.Hash("x", 148, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme1.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme2.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme3.gameObject, iTween.Hash("y", -65, "time", 0.4f, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.bottomBar.gameObject, iTween.Hash("y", -390, "time", 0.4f, "islocal", true, "delay", 0.7, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.backBtn.gameObject, iTween.Hash("x", -190, "time", 0.4f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeInOutSine));
        this.UnlockAllBtn.SetActive(true);
        this.ImageAdBtn.SetActive(true);
        Tween_Menu.myLastPageIs = "tourn";
        Tween_Menu.myScript.fademeNow(true);
        // The two slide sounds play 0.4 s and 0.7 s after the page appears: Playslideo plays the
        // first and schedules Playslidet 0.3 s later.
        base.Invoke("Playslideo", 0.4f);
        print("trnm in");
    }

    private void Playslideo()
    {
        print("slideoutsnd....");
        SoundManager.myScript.slide1snd.Play();
        base.Invoke("Playslidet", 0.3f);
    }

    private void Playslidet()
    {
        SoundManager.myScript.slide2snd.Play();
    }

    /// <summary>
    /// Moves every element to its off-screen position, with delays from 0.1 to 0.5 s and 0.4 s per
    /// tween. hideThisPage deactivates the page 0.8 s after this call. The two outro sounds play at
    /// 0.1 s and 0.3 s.
    /// </summary>
    public void TournamentOut()
    {
        iTween.MoveTo(this.bottomBar.gameObject, iTween.Hash("y", -500, "time", 0.4f, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme1.gameObject, iTween.Hash("y", -700, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme2.gameObject, iTween.Hash("y", -700, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.theme3.gameObject, iTween.Hash("y", -700, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.xpBtn.gameObject, iTween.Hash("x", 320, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.backBtn.gameObject, iTween.Hash("x", -350, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.topBar.gameObject, iTween.Hash("y", 550, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(this.themeBar.gameObject, iTween.Hash("y", 550, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        base.Invoke("hideThisPage", 0.8f);
        base.Invoke("Playslideouto", 0.1f);
        // The unlock-all and image ad buttons are hidden at once rather than animated, matching
        // how TournamentIn shows them.
        this.UnlockAllBtn.SetActive(false);
        this.ImageAdBtn.SetActive(false);
    }

    private void Playslideouto()
    {
        print("slideoutsnd....");
        SoundManager.myScript.slideout1snd.Play();
        base.Invoke("Playslideoutt", 0.2f);
    }

    private void Playslideoutt()
    {
        SoundManager.myScript.slideout2snd.Play();
    }

    private void hideThisPage()
    {
        base.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the static instance before any Start runs, so other scripts' Start methods can use it.
    /// </summary>
    private void Awake()
    {
        myscript = this;
    }

    /// <summary>
    /// Order matters. Init must fill the icon arrays before SetLockStatus reads them, and
    /// SetThemeLocks must clear the lock flags first, or OnTheme2Click and OnTheme3Click return
    /// early. Theme 1 is painted first, and a saved theme 2 or 3 replaces it only when that theme
    /// is open. The page is then deactivated so it stays hidden until a slide-in.
    /// </summary>
    private void Start()
    {
        Debug.Log("__________________________________________________________________");
        this.Init();
        this.SetThemeLocks();
        this.SetLockStatus(1);
        if (ModeTournament.CurrentTheme == 2)
        {
            this.OnTheme2Click();
        }
        if (ModeTournament.CurrentTheme == 3)
        {
            this.OnTheme3Click();
        }
        base.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same rebuild as Start, but the page stays active. Use it after lock or star data changes
    /// while the page is open.
    /// </summary>
    public void Refreshpage()
    {
        this.Init();
        this.SetThemeLocks();
        this.SetLockStatus(1);
        if (ModeTournament.CurrentTheme == 2)
        {
            this.OnTheme2Click();
        }
        if (ModeTournament.CurrentTheme == 3)
        {
            this.OnTheme3Click();
        }
    }

    /// <summary>
    /// Reads TotalXp every frame, so the label follows any change made elsewhere.
    /// </summary>
    private void Update()
    {
        if (this.Text_Cash != null)
        {
            this.Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
    }

    /// <summary>
    /// A CheckThemeLock result of 0 opens the theme: it clears the flag, enables the tab button,
    /// stores the unlock, repaints the theme's matches and hides its buy button. A result of 1
    /// locks the tab and shows the buy button. Any other value leaves the flag and the buttons as
    /// they were.
    /// </summary>
    private void SetThemeLocks()
    {
        int num = LevelLockers.CheckThemeLock(2);
        if (num == 0)
        {
            this.th2lock = false;
            (this.th2btn.GetComponent<Button>() as Button).interactable = true;
            LevelLockers.UnLockTheme(2);
            this.SetLockStatus(2);
            this.buybtn1.SetActive(false);
        }
        else if (num == 1)
        {
            this.th2lock = true;
            (this.th2btn.GetComponent<Button>() as Button).interactable = false;
            this.buybtn1.SetActive(true);
        }
        num = LevelLockers.CheckThemeLock(3);
        if (num == 0)
        {
            this.th3lock = false;
            (this.th3btn.GetComponent<Button>() as Button).interactable = true;
            LevelLockers.UnLockTheme(3);
            this.SetLockStatus(3);
            this.buybtn2.SetActive(false);
        }
        else if (num == 1)
        {
            this.th3lock = true;
            (this.th3btn.GetComponent<Button>() as Button).interactable = false;
            this.buybtn2.SetActive(true);
        }
    }

    /// <summary>
    /// Theme 1 is always unlocked here. Each content object needs at least 20 children, or GetChild
    /// throws.
    /// </summary>
    private void Init()
    {
        LevelLockers.UnLockTheme(1);
        for (int i = 0; i < 20; i++)
        {
            this.th1icons[i] = this.l1content.transform.GetChild(i).gameObject;
            this.th2icons[i] = this.l2content.transform.GetChild(i).gameObject;
            this.th3icons[i] = this.l3content.transform.GetChild(i).gameObject;
        }
    }

    /// <summary>
    /// themeno must be 1, 2 or 3; otherwise matchButton and starGroup stay null and the first
    /// access throws. All three scroll counters are reset but only this theme's counter is
    /// recounted, so the other two panels are sent back to y 0.
    /// </summary>
    private void SetLockStatus(int themeno)
    {
        Debug.Log("lock satus " + PlayerPrefsX.GetIntArray("BasketBall2016_Theme1Arr"));
        this.themeScrollPos_1 = 0;
        this.themeScrollPos_2 = 0;
        this.themeScrollPos_3 = 0;
        // Both arrays are indexed 0 to 19 below, so each must hold at least 20 entries.
        int[] locks = LevelLockers.GetLocks(themeno);
        int[] stars = LevelLockers.GetStars(themeno);
        for (int i = 0; i < 20; i++)
        {
            GameObject matchButton = null;
            if (themeno == 1)
            {
                matchButton = this.th1icons[i].transform.GetChild(0).gameObject;
            }
            if (themeno == 2)
            {
                matchButton = this.th2icons[i].transform.GetChild(0).gameObject;
            }
            if (themeno == 3)
            {
                matchButton = this.th3icons[i].transform.GetChild(0).gameObject;
            }
            // A lock value of 0 paints the button green with a 1-based label, so index 4 shows
            // "MATCH 5". A value of 1 paints it red with "LOCKED". Other values leave the button
            // unchanged. The counter counts every unlocked match, not only the matches in a row
            // from the start.
            if (locks[i] == 0)
            {
                matchButton.GetComponent<Image>().sprite = this.greenicon;
                matchButton.transform.GetChild(0).GetComponent<Text>().text = "MATCH " + (i + 1);
                if (!this.settingButtonPosition)
                {
                    if (themeno == 1)
                    {
                        this.themeScrollPos_1++;
                    }
                    else if (themeno == 2)
                    {
                        this.themeScrollPos_2++;
                    }
                    else if (themeno == 3)
                    {
                        this.themeScrollPos_3++;
                    }
                }
            }
            else if (locks[i] == 1)
            {
                matchButton.GetComponent<Image>().sprite = this.redicon;
                matchButton.transform.GetChild(0).GetComponent<Text>().text = "LOCKED";
            }
        }
        print("theme Scroll Position Should be -----------------------------: " + this.themeScrollPos_1);
        for (int j = 0; j < 20; j++)
        {
            GameObject starGroup = null;
            if (themeno == 1)
            {
                starGroup = this.th1icons[j].transform.GetChild(2).gameObject;
            }
            if (themeno == 2)
            {
                starGroup = this.th2icons[j].transform.GetChild(2).gameObject;
            }
            if (themeno == 3)
            {
                starGroup = this.th3icons[j].transform.GetChild(2).gameObject;
            }
            // Zero or fewer stars hides the whole group. Otherwise all three stars are hidden
            // first, so a lower count than before is shown correctly, and then the first stars[j]
            // stars are turned on; 2 stars turns on children 0 and 1. A value above 3 would ask
            // for a child that may not exist.
            if (stars[j] <= 0)
            {
                starGroup.SetActive(false);
            }
            else
            {
                for (int k = 0; k < 3; k++)
                {
                    starGroup.transform.GetChild(k).gameObject.SetActive(false);
                }
                starGroup.SetActive(true);
                for (int m = 0; m < stars[j]; m++)
                {
                    starGroup.transform.GetChild(m).gameObject.SetActive(true);
                }
            }
        }
        // Picks the scroll offset in steps of four matches: 0–4 unlocked gives y 0, 5–8 gives 700,
        // 9–12 gives 1430, 13–16 gives 2130 and 17–20 gives 2759. For example, 6 unlocked matches
        // scrolls theme 1 to y 700 after a 0.5 s delay. Counts above 20 start no tween.
        if (this.themeScrollPos_1 <= 4)
        {
            iTween.MoveTo(this.scrollThemeInside_1.gameObject, iTween.Hash(
                "y", 0, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_1 > 4) && (this.themeScrollPos_1 <= 8)))
        {
            iTween.MoveTo(this.scrollThemeInside_1.gameObject, iTween.Hash(
                "y", 700, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_1 > 8) && (this.themeScrollPos_1 <= 12)))
        {
            iTween.MoveTo(this.scrollThemeInside_1.gameObject, iTween.Hash(
                "y", 1430, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_1 > 12) && (this.themeScrollPos_1 <= 16)))
        {
            iTween.MoveTo(this.scrollThemeInside_1.gameObject, iTween.Hash(
                "y", 2130, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_1 > 16) && (this.themeScrollPos_1 <= 20)))
        {
            iTween.MoveTo(this.scrollThemeInside_1.gameObject, iTween.Hash(
                "y", 2759, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        if (this.themeScrollPos_2 <= 4)
        {
            iTween.MoveTo(this.scrollThemeInside_2.gameObject, iTween.Hash(
                "y", 0, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_2 > 4) && (this.themeScrollPos_2 <= 8)))
        {
            iTween.MoveTo(this.scrollThemeInside_2.gameObject, iTween.Hash(
                "y", 700, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_2 > 8) && (this.themeScrollPos_2 <= 12)))
        {
            iTween.MoveTo(this.scrollThemeInside_2.gameObject, iTween.Hash(
                "y", 1430, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_2 > 12) && (this.themeScrollPos_2 <= 16)))
        {
            iTween.MoveTo(this.scrollThemeInside_2.gameObject, iTween.Hash(
                "y", 2130, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_2 > 16) && (this.themeScrollPos_2 <= 20)))
        {
            iTween.MoveTo(this.scrollThemeInside_2.gameObject, iTween.Hash(
                "y", 2759, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        if (this.themeScrollPos_3 <= 4)
        {
            iTween.MoveTo(this.scrollThemeInside_3.gameObject, iTween.Hash(
                "y", 0, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_3 > 4) && (this.themeScrollPos_3 <= 8)))
        {
            iTween.MoveTo(this.scrollThemeInside_3.gameObject, iTween.Hash(
                "y", 700, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_3 > 8) && (this.themeScrollPos_3 <= 12)))
        {
            iTween.MoveTo(this.scrollThemeInside_3.gameObject, iTween.Hash(
                "y", 1430, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_3 > 12) && (this.themeScrollPos_3 <= 16)))
        {
            iTween.MoveTo(this.scrollThemeInside_3.gameObject, iTween.Hash(
                "y", 2130, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
        else if (((this.themeScrollPos_3 > 16) && (this.themeScrollPos_3 <= 20)))
        {
            iTween.MoveTo(this.scrollThemeInside_3.gameObject, iTween.Hash(
                "y", 2759, "time", 0.6f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        }
    }

    /// <summary>
    /// Marks theme 1 blue and the others grey, shows only panel 1, repaints its matches and slides
    /// the arrow under the tab to x -100. Theme 1 has no lock check.
    /// </summary>
    public void OnTheme1Click()
    {
        this.th1btn.sprite = this.blueicon;
        this.th2btn.sprite = this.greyicon;
        this.th3btn.sprite = this.greyicon;
        this.theme1.SetActive(true);
        this.theme2.SetActive(false);
        this.theme3.SetActive(false);
        this.SetLockStatus(1);

        iTween.MoveTo(this.arrowShow.gameObject, iTween.Hash(
                "x", -100, "time", 0.3f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Does nothing while theme 2 is locked. Otherwise it does the same as OnTheme1Click for theme
    /// 2, and the arrow goes to x 50.
    /// </summary>
    public void OnTheme2Click()
    {
        if (this.th2lock)
        {
            return;
        }
        this.th1btn.sprite = this.greyicon;
        this.th2btn.sprite = this.blueicon;
        this.th3btn.sprite = this.greyicon;
        this.theme1.SetActive(false);
        this.theme2.SetActive(true);
        this.theme3.SetActive(false);
        this.SetLockStatus(2);

        iTween.MoveTo(this.arrowShow.gameObject, iTween.Hash(
                "x", 50, "time", 0.3f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Does nothing while theme 3 is locked. Otherwise it does the same as OnTheme1Click for theme
    /// 3, and the arrow goes to x 200.
    /// </summary>
    public void OnTheme3Click()
    {
        if (this.th3lock)
        {
            return;
        }
        this.th1btn.sprite = this.greyicon;
        this.th2btn.sprite = this.greyicon;
        this.th3btn.sprite = this.blueicon;
        this.theme1.SetActive(false);
        this.theme2.SetActive(false);
        this.theme3.SetActive(true);
        this.SetLockStatus(3);

        iTween.MoveTo(this.arrowShow.gameObject, iTween.Hash(
                "x", 200, "time", 0.3f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Unlocks theme 2 without a coin check. SetThemeLocks must run before OnTheme2Click so that
    /// th2lock is already false when the tab switch checks it.
    /// </summary>
    public void UNLOCKTHEME2()
    {
        LevelLockers.UnLockTheme(2);
        this.SetThemeLocks();
        this.SetLockStatus(2);
        this.OnTheme2Click();
    }

    public void UNLOCKTHEME3()
    {
        LevelLockers.UnLockTheme(3);
        this.SetThemeLocks();
        this.SetLockStatus(3);
        this.OnTheme3Click();
    }

    /// <summary>
    /// With at least 20000 from MyGamePrefs.Getcoins, it calls DeductXp with 20000, unlocks theme
    /// 2, refreshes the lock state and switches to the theme. With less, it slides this page out
    /// and opens the store.
    /// </summary>
    public void Theme2BuyClick()
    {
        if (MyGamePrefs.Getcoins() >= 20000)
        {
            MyGamePrefs.DeductXp(20000);
            LevelLockers.UnLockTheme(2);
            this.SetThemeLocks();
            this.SetLockStatus(2);
            this.OnTheme2Click();
        }
        else
        {
            this.TournamentOut();
            Tween_Store.myScript.storeIn_DelayNew();
        }
    }

    /// <summary>
    /// Same flow as Theme2BuyClick for theme 3, at 30000.
    /// </summary>
    public void Theme3BuyClick()
    {
        if (MyGamePrefs.Getcoins() >= 30000)
        {
            MyGamePrefs.DeductXp(30000);
            LevelLockers.UnLockTheme(3);
            this.SetThemeLocks();
            this.SetLockStatus(3);
            this.OnTheme3Click();
        }
        else
        {
            this.TournamentOut();
            Tween_Store.myScript.storeIn_DelayNew();
        }
    }

    /// <summary>
    /// levelno is 1-based, so match 1 reads locks[0]. For an open match it stores the theme and
    /// level in ModeTournament, slides this page out and opens the upgrade page for the saved game
    /// mode. A locked match only logs.
    /// </summary>
    public void Theme1LevelsClick(int levelno)
    {
        int[] locks = LevelLockers.GetLocks(1);
        if (locks[levelno - 1] == 0)
        {
            print("Unlocked and going to game..");
            ModeTournament.CurrentTheme = 1;
            ModeTournament.CurrentLevel = levelno;
            this.TournamentOut();
            Tween_Upgrade.myScript.Upgrade_In(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
        }
        else
        {
            print("LevelLocked");
        }
    }

    /// <summary>
    /// Plays the click sound on every call, locked or not, then follows the same flow as
    /// Theme1LevelsClick for theme 2.
    /// </summary>
    public void Theme2LevelsClick(int levelno)
    {
        SoundManager.myScript.clickmodebtnsnd.Play();
        int[] locks = LevelLockers.GetLocks(2);
        if (locks[levelno - 1] == 0)
        {
            print("Unlocked and going to game..");
            ModeTournament.CurrentTheme = 2;
            ModeTournament.CurrentLevel = levelno;
            this.TournamentOut();
            Tween_Upgrade.myScript.Upgrade_In(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
        }
        else
        {
            print("LevelLocked");
        }
    }

    /// <summary>
    /// Same flow as Theme1LevelsClick, for theme 3.
    /// </summary>
    public void Theme3LevelsClick(int levelno)
    {
        int[] locks = LevelLockers.GetLocks(3);
        if (locks[levelno - 1] == 0)
        {
            print("Unlocked and going to game..");
            ModeTournament.CurrentTheme = 3;
            ModeTournament.CurrentLevel = levelno;
            this.TournamentOut();
            Tween_Upgrade.myScript.Upgrade_In(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
        }
        else
        {
            print("LevelLocked");
        }
    }
}
