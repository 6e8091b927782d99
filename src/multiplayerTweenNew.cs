/*
 * Shows and hides the multiplayer room page by sliding its top bar, XP bar, scroll view and back
 * button with staggered iTween moves, and keeps a cash label in step with the TotalXp PlayerPrefs
 * value every frame. MultiplayerPageIn waits 0.8 s before MultiplayerPageIn_NoDelay, which
 * activates the page, sets the music and last-page state, and then briefly reparents IconObj
 * before restoring it. A room button deducts that room's entry fee from XP and loads the game, or
 * opens the store popup when XP is short.
 */
using UnityEngine;
using UnityEngine.UI;

public class multiplayerTweenNew : MonoBehaviour
{

    public GameObject xpPatchNew22, backBtn, topPatch, scrollView;
    public Text Text_Cash;
    public static multiplayerTweenNew myScript;		// static self reference
    public static int heroRoomNumber;
    /// <summary>
    /// Indexed by room number minus one, so room 1 uses index 0; with fees {100, 500}, room 2 costs
    /// 500.
    /// </summary>
    public int[] multiplayerentryFees;
    public GameObject IconObj;
    // Use this for initialization
    void Start()
    {
        myScript = this;
        this.gameObject.SetActive(false);
    }
    void Update()
    {
        if (Text_Cash != null)
        {
            // Refreshed every frame so XP spent or earned elsewhere shows at once.
            Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
    }
    public void MultiplayerPageIn()
    {

        Invoke("MultiplayerPageIn_NoDelay", 0.8f);
    }

    public void videoAdsButton()
    {
        print("show video add hear...........");
    }
    /// <summary>
    /// Repeats the slide-in moves without activating the page or touching sound and the icon.
    /// </summary>
    public void Multi_pageIn()
    {
        Tween_Menu.myLastPageIs = "multiplayer";
        iTween.MoveTo(topPatch.gameObject, iTween.Hash("y", 590, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(xpPatchNew22.gameObject, iTween.Hash("x", 240, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(scrollView.gameObject, iTween.Hash("y", -80, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", -304, "time", 0.4f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeInOutSine));
    }
    public void MultiplayerPageIn_NoDelay()
    {
        if (Text_Cash != null)
        {
            Text_Cash.text = "" + PlayerPrefs.GetInt(MyGamePrefs.TotalXp);
        }
        this.gameObject.SetActive(true);

        print("aa");
        // Starts the selection music only if neither track is playing, so an already-running track
        // is not restarted.
        if (!SoundManager.myScript.selectionpagesnd.isPlaying && !SoundManager.myScript.menupagepagesnd.isPlaying)
        {
            SoundManager.myScript.selectionpagesnd.Play();
            print("play4");
        }

        // Arriving from the search page forces a switch from the menu track to the selection
        // track.
        if (BasketMultiPlayerManager.frmsearchpage)
        {
            SoundManager.myScript.menupagepagesnd.Stop();
            SoundManager.myScript.selectionpagesnd.Play();
            print("play5" + SoundManager.myScript + " " + SoundManager.myScript.selectionpagesnd.isPlaying);

        }

        Tween_Upgrade.myScript.themeBG.SetActive(false);
        Tween_Menu.myScript.fademeNow(true);
        Tween_Menu.myLastPageIs = "multiplayer";
        iTween.MoveTo(topPatch.gameObject, iTween.Hash("y", 590, "time", 0.4f, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(xpPatchNew22.gameObject, iTween.Hash("x", 240, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(scrollView.gameObject, iTween.Hash("y", -80, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", -304, "time", 0.4f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeInOutSine));
        // Must be captured before afterdelay moves the icon, because afterdelayNew restores this
        // parent.
        MainParentLoc = IconObj.transform.parent;
        Invoke("afterdelay", 1);
    }
    void afterdelay()
    {

        // Moves the icon four parent levels up for 0.1 s; afterdelayNew then puts it back under
        // MainParentLoc at local (-85, -15, 0).
        IconObj.transform.parent = IconObj.transform.parent.parent.parent.parent;
        Invoke("afterdelayNew", 0.1f);
    }
    Transform MainParentLoc;
    void afterdelayNew()
    {

        IconObj.transform.parent = MainParentLoc;
        IconObj.transform.localPosition = new Vector3(-85, -15, 0);
    }
    public void MultiplayerPageOut()
    {
        iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", -637, "time", 0.4f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(scrollView.gameObject, iTween.Hash("y", -1500, "time", 0.4f, "islocal", true, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(xpPatchNew22.gameObject, iTween.Hash("x", 858, "time", 0.4f, "islocal", true, "delay", 0.4, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(topPatch.gameObject, iTween.Hash("y", 960, "time", 0.4f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInOutSine));

        // The 2 s delay outlasts the last move, which starts at 0.5 s and ends at 0.9 s.
        Invoke("hideThisPage", 2f);
    }

    void hideThisPage()
    {
        this.gameObject.SetActive(false);
    }


    public void miltiplayerBtnClick(int roomNum)
    {
        heroRoomNumber = roomNum;
        print("hero Room Number is : " + heroRoomNumber);
        // With 800 XP and a fee of 500, the fee is deducted to leave 300 and the game loads; with
        // 400 XP, the store popup opens instead.
        if (PlayerPrefs.GetInt(MyGamePrefs.TotalXp) >= multiplayerentryFees[heroRoomNumber - 1])
        {
            print("you can enter into multiplayer");
            MyGamePrefs.DeductXp(multiplayerentryFees[heroRoomNumber - 1]);
            MenuManager.myScript.LoadGame();
        }
        else
        {
            print("No Money");

            Tween_StorePopUp.myScript.PopUp_In();
        }

    }
}
