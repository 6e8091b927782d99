/*
 * Holds button handlers shared by menu prefabs, and each prefab fills in only the references it
 * uses. Awake decides by which reference is set: a more-games badge gets a random count, or a
 * sign-in label gets its text from the platform login state and is checked again later. The public
 * methods pass their work on to GameConfigs2018, Zenritro_GPGManager, Zenritro_IABManager and the
 * popups.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Zenritro_ActionsForAllPrefabs : MonoBehaviour
{
    public static int totalMgCount = 4;
    public GameObject mGamesLabel;
    public Text googleSignObj;
    public GameObject rateObj;
    public GameObject giftBox;
    public InputField promoCodeBox;
    public Text buyText;
    private int tempID;
    /// <summary>
    /// Reward type passed on by WatchVideo. None means no type is set, and the player gets a toast
    /// instead.
    /// </summary>
    public GTARewardType thisVideoType;

    void Awake()
    {
        if (mGamesLabel != null)
        {
            setMgCount();
        }
        else if (googleSignObj != null)
        {
            if (Social.localUser.authenticated)
            {
                googleSignObj.text = "Sign Out";
            }
            else
            {
                googleSignObj.text = "Sign In";
            }
            // Login can finish after Awake, so the label is checked again at 2 s and at 4 s.
            Invoke("checkagain", 2);
            Invoke("checkagain", 4);
        }
    }

    void checkagain()
    {
        if (googleSignObj != null)
        {
            if (Social.localUser.authenticated)
            {
                googleSignObj.text = "Sign Out";
            }
            else
            {
                googleSignObj.text = "Sign In";
            }
        }
    }

    /// <summary>
    /// Passes the input field's text to GameConfigs2018 as a promo code.
    /// </summary>
    void dummyPromoClick()
    {
        GameConfigs2018.mee.onPromoCode(promoCodeBox.text);
    }

    public void ShowGame(int i)
    {
        Application.OpenURL(GameConfigs2018.popupAdClickLink);
    }

    public void RateGame()
    {
        FeedBackPopup.Instance.Open(GameConfigs2018.gameName, GameConfigs2018.rateMessage);
    }

    void setMgCount()
    {
        mGamesLabel.SetActive(true);
        // The int overload of Random.Range excludes its upper bound, so the badge shows 1 to 4.
        mGamesLabel.GetComponentInChildren<Text>().text = UnityEngine.Random.Range(1, 5) + "";
    }

    /// <summary>
    /// With no publisher id it opens the exit ad panel; otherwise it opens a store search for that
    /// publisher. The badge is hidden in both cases.
    /// </summary>
    public void MoreGames()
    {
        if (string.IsNullOrEmpty(GameConfigs2018.moreGamePubId))
        {
            GameConfigs2018.mee.exitAdMee.ONorOff(true);
        }
        else
        {
            Application.OpenURL(string.Format("market://search?q=pub:{0}", GameConfigs2018.moreGamePubId));
        }
        if (mGamesLabel != null)
            mGamesLabel.SetActive(false);
    }

    public void GiftAction()
    {
        DiscountPopup.Instance.Open(GameConfigs2018.discountMessage);
    }

    public void WatchVideo()
    {
        if (thisVideoType != GTARewardType.None)
        {
            GameConfigs2018.mee.showAnyRewardedVideo(thisVideoType);
        }
        else
        {
            Zenritro_Utils2018.jarToast("Not selected Video Type", false, false);
        }
    }

    /// <summary>
    /// The label text is the sign-in state: "Sign Out" means signed in. If login fails, the label
    /// keeps "Sign In". The button component is disabled for one second so a second tap cannot
    /// start another sign-in or sign-out.
    /// </summary>
    public void GoogleSignInAndOut()
    {
        if (googleSignObj.text == "Sign Out")
        {
            Zenritro_GPGManager.signOut();
            googleSignObj.text = "Sign In";
        }
        else
        {
            Social.localUser.Authenticate(delegate(bool success)
            {
                Debug.Log("Google Play Success=" + success);
                if (success)
                {
                    googleSignObj.text = "Sign Out";
                }
            });
        }
        googleSignObj.GetComponentInParent<Button>().enabled = false;
        base.Invoke("setEnablewithdelay", 1f);
    }

    private void setEnablewithdelay()
    {
        if (googleSignObj != null)
        {
            googleSignObj.GetComponentInParent<Button>().enabled = true;
        }
    }

    public void showAch()
    {
        Zenritro_GPGManager.showAchievements();
    }

    public void showLB()
    {
        Zenritro_GPGManager.showLeaderBoard();
    }

    public void ShareNow()
    {
        GameConfigs2018.mee.shareFB("");
    }

    public void MyOwnShareNow()
    {
        GameConfigs2018.mee.shareFB("");
    }

    public void OpenPromoCode()
    {
        Zenritro_Utils2018.usePromoCode("Please Enter Promo Code..!");
    }

    /// <summary>
    /// Buys the product at index tempID, then moves tempID on, so calls step through indices 0, 1,
    /// 2 and on. Two seconds later buytext shows the next index in buyText.
    /// </summary>
    public void BUY()
    {
        Zenritro_IABManager.mee.BUY(this.tempID);
        this.tempID++;
        base.Invoke("buytext", 2f);
    }

    /// <summary>
    /// Buys the last entry in inappIds_All.
    /// </summary>
    public void BUYDISC()
    {
        Zenritro_IABManager.mee.BUY(GameConfigs2018.mee.inappIds_All.Length - 1);
    }

    private void buytext()
    {
        if (this.buyText != null)
        {
            this.buyText.text = this.tempID + "";
        }
    }
}
