/*
 * Animates the game-mode selection page in and out. An entry call disconnects from Photon, cancels
 * a pending hide, makes sure the menu music plays, sets the menu state and schedules
 * showModeSelPage. That method slides the patch and buttons in on staggered delays and requests an
 * ad. ModeSelPage_Out slides them off in roughly reverse order and deactivates the object 2 s
 * later through hideThisPage. Sounds, slide-in and hiding all run through Invoke by method name,
 * so renaming those methods silently stops them.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tween_GameMode : MonoBehaviour
{
    public static Tween_GameMode myScript;
    public GameObject gameModePatch_New;
    public GameObject backBtn_New;
    public GameObject XPbtn_New;

    public GameObject tournament_New;
    public GameObject arcade_New;
    public GameObject timeAttack_New;
    public GameObject singleBall_New;
    public GameObject block_New;
    public GameObject pratice_New;
    public GameObject multiplayer_New;

    public Text Text_Cash;
    void Awake()
    {
        myScript = this;
    }
    // Use this for initialization
    void Start()
    {
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Text_Cash != null)
        {

            Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
    }



    /// <summary>
    /// Full entry from the menu. It also stops menupresnd and waits 0.7 s before sliding in, while
    /// ModeSel_In2 slides in at once. Both play the slide sounds at 1.16 s.
    /// </summary>
    public void ModeSel_In()
    {
        if (Text_Cash != null)
        {

            Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }

        PhotonNetwork.Disconnect();
        // A return within 2 s of leaving must not be hidden by the leave's pending hide.
        CancelInvoke("hideThisPage");
        gameObject.SetActive(true);
        if (SoundManager.myScript.menupresnd.isPlaying) SoundManager.myScript.menupresnd.Stop();
        if (SoundManager.myScript.selectionpagesnd.isPlaying) SoundManager.myScript.selectionpagesnd.Stop();
        // menupagepagesnd is started only when it is not already playing, so re-entering does not
        // restart the track.
        if (!SoundManager.myScript.menupagepagesnd.isPlaying) { SoundManager.myScript.menupagepagesnd.Play(); print("play1"); }
        print("gamemodepage");
        MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtGameMode;

        Invoke("showModeSelPage", 0.7f);
        Invoke("Playslideo", 1.16f);
    }
    public void ModeSel_In2()
    {
        PhotonNetwork.Disconnect();
        // A return within 2 s of leaving must not be hidden by the leave's pending hide.
        CancelInvoke("hideThisPage");
        gameObject.SetActive(true);
        if (SoundManager.myScript.selectionpagesnd.isPlaying) SoundManager.myScript.selectionpagesnd.Stop();
        if (!SoundManager.myScript.menupagepagesnd.isPlaying) { SoundManager.myScript.menupagepagesnd.Play(); print("play2"); }
        print("gamemodepage");
        MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtGameMode;

        Invoke("showModeSelPage", 0f);
        Invoke("Playslideo", 1.16f);
    }
    void Playslideo()
    {
        print("slideinsnd....");
        SoundManager.myScript.slide1snd.Play();
        // The second slide sound follows the first by 0.249 s.
        Invoke("Playslidet", 0.249f);
    }
    void Playslidet()
    {
        SoundManager.myScript.slide2snd.Play();
    }
    /// <summary>
    /// Delays rise by 0.1 s, from the patch at 0.1 s to the lowest button row at 0.6 s, and buttons
    /// in one row share a delay. The back button comes last at 1 s, so the slide-in ends 1.4 s
    /// after this call.
    /// </summary>
    void showModeSelPage()
    {
        iTween.MoveTo(gameModePatch_New.gameObject, iTween.Hash("y", 590, "time", 0.4, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(XPbtn_New.gameObject, iTween.Hash("x", 239, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(multiplayer_New.gameObject, iTween.Hash("y", 97, "time", 0.4, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(tournament_New.gameObject, iTween.Hash("y", 400, "time", 0.4, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(arcade_New.gameObject, iTween.Hash("y", -224, "time", 0.4, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(timeAttack_New.gameObject, iTween.Hash("y", -224, "time", 0.4, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(singleBall_New.gameObject, iTween.Hash("y", -454, "time", 0.4, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(pratice_New.gameObject, iTween.Hash("y", -454, "time", 0.4, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(backBtn_New.gameObject, iTween.Hash("x", -304, "time", 0.4, "islocal", true, "delay", 1f, "easetype", iTween.EaseType.easeInOutSine));

        Tween_Menu.myScript.fademeNow(true);
        Tween_Upgrade.myScript.themeBG.SetActive(false);
        Tween_Menu.myLastPageIs = "mode";
        GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode), AdsPageType.upgradeOrLevelSelection, false);
    }
    /// <summary>
    /// The lower rows leave first and the patch last. The XP and back buttons take 0.6 s from 0.5
    /// s, so every tween ends by 1.1 s, before the 2 s hide. The slide-out sounds start at 0.4 s
    /// and 0.7 s.
    /// </summary>
    public void ModeSelPage_Out()
    {
        Debug.LogError("pageout");

        iTween.MoveTo(singleBall_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(pratice_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(arcade_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(timeAttack_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(multiplayer_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(tournament_New.gameObject, iTween.Hash("y", -800, "time", 0.4, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(XPbtn_New.gameObject, iTween.Hash("x", 540, "time", 0.6, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(backBtn_New.gameObject, iTween.Hash("x", -637, "time", 0.6, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(gameModePatch_New.gameObject, iTween.Hash("y", 960, "time", 0.4, "islocal", true, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
        Invoke("hideThisPage", 2);
        Invoke("Playslideouto", 0.4f);
    }

    /// <summary>
    /// Stops only the menu music; the slide sounds keep playing.
    /// </summary>
    public void stopsound()
    {
        SoundManager.myScript.menupagepagesnd.Stop();
    }
    void Playslideouto()
    {
        print("slideoutsnd....");
        SoundManager.myScript.slideout1snd.Play();
        Invoke("Playslideoutt", 0.3f);
    }
    void Playslideoutt()
    {
        SoundManager.myScript.slideout2snd.Play();
    }

    void hideThisPage()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as ModeSelPage_Out.
    /// </summary>
    public void ModeSel_Out()
    {
        ModeSelPage_Out();
    }
}
