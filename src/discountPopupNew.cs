/*
 * Drives a popup panel that slides offer and thank-you panels in and out with iTween over a dimmed
 * background, and grants a one-time 1000 XP reward. Start hides the panel and background, and when
 * the "fst" PlayerPrefs key is absent it sets the key and calls addFirstCoins, so the grant
 * happens once per saved prefs. showDiscountPopup picks one of three offers at random.
 * packPurchase maps offers 1 to 3 to purchase indices 6 to 8, then closes every panel. Panels
 * slide in to local y 80 and out to y 1200, and the background returns when a slide-in finishes.
 */
using System;

using Facebook.Unity;

using UnityEngine;
using UnityEngine.UI;

public class discountPopupNew : MonoBehaviour
{
    public GameObject discountPopup1;
    public GameObject discountPopup2, discountPopup3;
    public GameObject  alphaBgDiscount;
    public  GameObject pushPop;
    public GameObject claimParticle;
    /// <summary>
    /// Static reference set in Start so other scripts can call the show methods.
    /// </summary>
    public static discountPopupNew myScript;
    public GameObject _popImage;
    public GameObject thankPopup;

    // Start is called before the first frame update
    void Start()
    {
        myScript = this;
        alphaBgDiscount.gameObject.SetActive(false);
        claimParticle.gameObject.SetActive(false);
        
        // The panel starts hidden; the show methods reactivate it before sliding anything in.
        this.gameObject.SetActive(false);

        if (!PlayerPrefs.HasKey("fst"))
        {
            PlayerPrefs.SetInt("fst", 1);
            addFirstCoins();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void addFirstCoins()
    {
        MyGamePrefs.AddXp(1000);
        alphaBgDiscount.gameObject.SetActive(false);
        // Turns the claim particle on and slides the thank-you panel out, then hands off to the
        // menu's first-time naming step.
        claimParticle.gameObject.SetActive(true);
        iTween.MoveTo(thankPopup.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        Tween_Menu.myScript.callNameFirstTime();


    }

    /// <summary>
    /// iTween calls this by name as the oncomplete of each slide-in, so renaming it would silently
    /// drop the background re-enable.
    /// </summary>
    void comboAnimCompleted()
    {
        alphaBgDiscount.gameObject.SetActive(true);
    }

    public void pushNotificationFreeCoins()
    {
        iTween.MoveTo(_popImage.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        print("free coins");
        alphaBgDiscount.gameObject.SetActive(false);
    }


    public void showDiscountPopup()
    {
        this.gameObject.SetActive(true);
        alphaBgDiscount.gameObject.SetActive(true);
        // Random.Range with ints excludes the upper bound, so offerNumber is 1, 2 or 3.
        int offerNumber = UnityEngine.Random.Range(1, 4);
        if (offerNumber == 1)
        {
            discountPopup1.gameObject.SetActive(true);
            iTween.MoveTo(discountPopup1.gameObject, iTween.Hash("y", 80, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack,
            "oncomplete", "comboAnimCompleted", "oncompletetarget", this.gameObject));
        }
        else if (offerNumber == 2)
        {
            discountPopup2.gameObject.SetActive(true);
            iTween.MoveTo(discountPopup2.gameObject, iTween.Hash("y", 80, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack,
            "oncomplete", "comboAnimCompleted", "oncompletetarget", this.gameObject));
        }
        else if (offerNumber == 3)
        {
            discountPopup3.gameObject.SetActive(true);
            iTween.MoveTo(discountPopup3.gameObject, iTween.Hash("y", 80, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack,
            "oncomplete", "comboAnimCompleted", "oncompletetarget", this.gameObject));
        }
       
    }

    public void showThankYouPopup()
    {
        this.gameObject.SetActive(true);
        thankPopup.gameObject.SetActive(true);
        iTween.MoveTo(thankPopup.gameObject, iTween.Hash("y", 80, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutBack,
        "oncomplete", "comboAnimCompleted", "oncompletetarget", this.gameObject));
    }

    public void show1000XPImg()
    {
    }

    public void closeDiscountPopup()
    {
        alphaBgDiscount.gameObject.SetActive(false);

        iTween.MoveTo(discountPopup1.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(discountPopup2.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(discountPopup3.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(thankPopup.gameObject, iTween.Hash("y", 1200, "time", 0.4f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInBack));
        // The 1 s delay lets the 0.4 s slide-outs finish before the whole panel is deactivated.
        Invoke("hideThisPage", 1f);

    }

    void hideThisPage()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Pack values other than 1, 2 or 3 buy nothing and leave the popup open.
    /// </summary>
    public void packPurchase(int pack = 1)
    {
        if (pack == 1)
        {
            print("25000---------");
            Zenritro_IABManager.mee.BUY(6);
            closeDiscountPopup();
        }
        else if (pack == 2)
        {
            print("60000---------");
            Zenritro_IABManager.mee.BUY(7);
            closeDiscountPopup();
        }
        else if (pack == 3)
        {
            print("100000---------");
            Zenritro_IABManager.mee.BUY(8);
            closeDiscountPopup();
        }
    }
}
