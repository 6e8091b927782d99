/*
 * Routes button requests from game code to logging, achievement lookup and purchases through a
 * lazily created singleton. OnExternalCallFromGame first overwrites the stored callback, data
 * string and button state, then switches on the request. Most requests only log or do nothing.
 * SubmitAchievement resolves an id from the achievement table, and purchase requests pass a string
 * index to OnInAppClick, which turns it into a billing index for Zenritro_IABManager.mee.BUY.
 * OnReturn later hands the stored state and data to the stored callback, so it always reports on
 * the most recent call.
 */
using UnityEngine;

public class ExternalInterfaceHandler : MonoBehaviour
{
    #region Instance

    private static ExternalInterfaceHandler mInstance = null;
    /// <summary>
    /// Built on first access: a new GameObject is named, kept across scene loads with
    /// DontDestroyOnLoad, and given this component. mInstance is assigned only here, so a handler
    /// added to a scene any other way is never the one returned.
    /// </summary>
    public static ExternalInterfaceHandler Instance
    {
        get
        {
            // Unity's overloaded == also reports a destroyed component as null, so a destroyed
            // handler is replaced by a fresh GameObject on the next access.
            if (mInstance == null) // Singelton
            {
                GameObject obj = new GameObject();
                obj.name = "ExternalInterfaceHandler";
                DontDestroyOnLoad(obj);
                mInstance = obj.AddComponent<ExternalInterfaceHandler>();
            }
            return mInstance;
        }
    }
    #endregion


    #region Local Variables

    /// <summary>
    /// submitAchievementCall reads indexes 0 to 29 of these 30 entries. All 30 hold the same
    /// string, so every achievement resolves to one id.
    /// </summary>
    private string[] _AchievementIDs = new string[]
    { 
				"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads",
		"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads",
		"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads",
		"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads",
		"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads",
		"com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads","com.integer.noads"
    };
    /// <summary>
    /// The position of each product here is the string index that OnExternalCallFromGame passes to
    /// OnInAppClick. For example, MiniPack passes "4", which is the minipack entry.
    /// </summary>
    private string[] _InappIds =
    {
        
	        "com.integer.noads",
	        "com.integer.alllevels",
	        "com.integer.alltrains",
	        "com.integer.alllevelsandtrains",
	        "com.integer.minipack",
	        "com.integer.boosterpack",
	        "com.integer.superpack",
	        "com.integer.propack",
	        "com.integer.megapack",
	        "com.integer.ultrapack"
    };

    /// <summary>
    /// Holds the data string of the latest OnExternalCallFromGame call until OnReturn passes it to
    /// the callback.
    /// </summary>
    private string _status = string.Empty;


    #endregion
    #region main Delegates and Methods
    /// <summary>
    /// Receives the button state and data string of the most recent OnExternalCallFromGame call,
    /// not of the call that registered it.
    /// </summary>
    public delegate void ExternalInterfaceCallBack(eBUTTON_CALL_STATE _btnState, string _status);
    /// <summary>
    /// Replaced on every call, including by null when no callback is given, so a callback still
    /// waiting from an earlier call is dropped.
    /// </summary>
    public ExternalInterfaceCallBack OnInterfaceCallback;

    private eBUTTON_CALL_STATE mButtonState;

    /// <summary>
    /// The callback, data and state are stored before the switch so that OnReturn can report them
    /// afterwards, even for requests whose case is empty. _achievementId is read only by
    /// SubmitAchievement and mAdsState only by ShowFullScreenAds.
    /// </summary>
    public void OnExternalCallFromGame(eBUTTON_CALL_STATE _touchState, string _dataToPass = "", ExternalInterfaceCallBack onCallBack = null, eACHIEVEMENTS_STATE _achievementId = eACHIEVEMENTS_STATE.None, eADS_STATE mAdsState = eADS_STATE.None)
    {
        OnInterfaceCallback = onCallBack;
        _status = _dataToPass;
        mButtonState = _touchState;
        Debug.Log("tstate " + _touchState);
        switch (_touchState)
        {

            case eBUTTON_CALL_STATE.None:
                print("Test call");
                break;
            case eBUTTON_CALL_STATE.SignIn:
                print("Sign in");
                break;
            case eBUTTON_CALL_STATE.SignOut:
                print("Sign out");
                break;
            case eBUTTON_CALL_STATE.Rateit:
                break;
            case eBUTTON_CALL_STATE.ShowAchievement:
                break;
            case eBUTTON_CALL_STATE.ShowLeaderboard:
                break;
            case eBUTTON_CALL_STATE.ShareIt:
                break;
            case eBUTTON_CALL_STATE.MoreGames:
                break;
            case eBUTTON_CALL_STATE.ShowPopUpAds:

                break;
            case eBUTTON_CALL_STATE.PromoCode:
                print("Promo Code");
                break;
            case eBUTTON_CALL_STATE.ShowFullScreenAds:
                {
                    // Only None has an effect, a log line; every other ad page takes an empty
                    // branch.
                    if (mAdsState == eADS_STATE.None)
                    {
                        print("No Ads");
                    }
                    else if (mAdsState == eADS_STATE.GamePlay)
                    {
                    }
                    else if (mAdsState == eADS_STATE.LevelComplete)
                    {
                    }
                    else if (mAdsState == eADS_STATE.Menu)
                    {
                    }
                    else if (mAdsState == eADS_STATE.LevelFailed)
                    {
                    }
                }
                break;
            case eBUTTON_CALL_STATE.Exit:

                break;
            case eBUTTON_CALL_STATE.SubmitScore:
                // int.TryParse leaves score at 0 when _dataToPass is empty or not a number. The
                // logged value is the parse result, true or false.
                int score = 0;
                print("Score To Submit  : " + int.TryParse(_dataToPass, out score));
                break;
            case eBUTTON_CALL_STATE.SubmitAchievement:
                // None, or any value without a case in submitAchievementCall, leaves the id empty,
                // so nothing is logged.
                submitAchievementCall(_achievementId);
                break;
            case eBUTTON_CALL_STATE.RemoveAds:
                Debug.Log("noads");
                // Each purchase case passes its _InappIds position as a string, and OnInAppClick
                // parses it back. For example, "0" reaches billing index 0, while "1"
                // (UnlockAllLevels) maps to -1.
                OnInAppClick("0");
                break;
            case eBUTTON_CALL_STATE.UnlockAllLevels:

                OnInAppClick("1");
                break;
            case eBUTTON_CALL_STATE.UnlockAllVehicles:

                OnInAppClick("2");
                break;
            case eBUTTON_CALL_STATE.UnlockAllLevelsAndVehicles:

                OnInAppClick("3");
                break;
            case eBUTTON_CALL_STATE.MiniPack:
                Debug.Log("mini");
                OnInAppClick("4");

                break;
            case eBUTTON_CALL_STATE.Goldenpack:
                Debug.Log("gold");
                OnInAppClick("8");

                break;
            case eBUTTON_CALL_STATE.SuperPack:
                Debug.Log("super");
                OnInAppClick("6");
                break;
            case eBUTTON_CALL_STATE.Masterpack:
                Debug.Log("master");
                OnInAppClick("5");
                break;
            case eBUTTON_CALL_STATE.ProPack:
                Debug.Log("pro");
                OnInAppClick("7");
                break;
            case eBUTTON_CALL_STATE.UltraPack:

                OnInAppClick("9");
                break;
        }

    }
    #endregion

    #region Achievements

    /// <summary>
    /// Each AchievementN maps to index N-1, so Achievement1 reads index 0 and Achievement30 reads
    /// index 29. None matches no case, which leaves _id empty and skips the log.
    /// </summary>
    void submitAchievementCall(eACHIEVEMENTS_STATE _state)
    {
        string _id = string.Empty;
        switch (_state)
        {
            case eACHIEVEMENTS_STATE.Achievement1:
                _id = _AchievementIDs[0];
                break;
            case eACHIEVEMENTS_STATE.Achievement2:
                _id = _AchievementIDs[1];
                break;
            case eACHIEVEMENTS_STATE.Achievement3:
                _id = _AchievementIDs[2];
                break;
            case eACHIEVEMENTS_STATE.Achievement4:
                _id = _AchievementIDs[3];
                break;
            case eACHIEVEMENTS_STATE.Achievement5:
                _id = _AchievementIDs[4];
                break;
            case eACHIEVEMENTS_STATE.Achievement6:
                _id = _AchievementIDs[5];
                break;
            case eACHIEVEMENTS_STATE.Achievement7:
                _id = _AchievementIDs[6];
                break;
            case eACHIEVEMENTS_STATE.Achievement8:
                _id = _AchievementIDs[7];
                break;
            case eACHIEVEMENTS_STATE.Achievement9:
                _id = _AchievementIDs[8];
                break;
            case eACHIEVEMENTS_STATE.Achievement10:
                _id = _AchievementIDs[9];
                break;
            case eACHIEVEMENTS_STATE.Achievement11:
                _id = _AchievementIDs[10];
                break;
            case eACHIEVEMENTS_STATE.Achievement12:
                _id = _AchievementIDs[11];
                break;
            case eACHIEVEMENTS_STATE.Achievement13:
                _id = _AchievementIDs[12];
                break;
            case eACHIEVEMENTS_STATE.Achievement14:
                _id = _AchievementIDs[13];
                break;
            case eACHIEVEMENTS_STATE.Achievement15:
                _id = _AchievementIDs[14];
                break;
            case eACHIEVEMENTS_STATE.Achievement16:
                _id = _AchievementIDs[15];
                break;
            case eACHIEVEMENTS_STATE.Achievement17:
                _id = _AchievementIDs[16];
                break;
            case eACHIEVEMENTS_STATE.Achievement18:
                _id = _AchievementIDs[17];
                break;
            case eACHIEVEMENTS_STATE.Achievement19:
                _id = _AchievementIDs[18];
                break;
            case eACHIEVEMENTS_STATE.Achievement20:
                _id = _AchievementIDs[19];
                break;
            case eACHIEVEMENTS_STATE.Achievement21:
                _id = _AchievementIDs[20];
                break;
            case eACHIEVEMENTS_STATE.Achievement22:
                _id = _AchievementIDs[21];
                break;
            case eACHIEVEMENTS_STATE.Achievement23:
                _id = _AchievementIDs[22];
                break;
            case eACHIEVEMENTS_STATE.Achievement24:
                _id = _AchievementIDs[23];
                break;
            case eACHIEVEMENTS_STATE.Achievement25:
                _id = _AchievementIDs[24];
                break;
            case eACHIEVEMENTS_STATE.Achievement26:
                _id = _AchievementIDs[25];
                break;
            case eACHIEVEMENTS_STATE.Achievement27:
                _id = _AchievementIDs[26];
                break;
            case eACHIEVEMENTS_STATE.Achievement28:
                _id = _AchievementIDs[27];
                break;
            case eACHIEVEMENTS_STATE.Achievement29:
                _id = _AchievementIDs[28];
                break;
            case eACHIEVEMENTS_STATE.Achievement30:
                _id = _AchievementIDs[29];
                break;
        }
        // An empty id means no case matched, so nothing is submitted or logged.
        if (_id != string.Empty)
        {
            print("Submit achievemetn call " + _id);
            print("Submit achievemetn call ");
        }
    }
    #endregion

    #region In App consumption

    /// <summary>
    /// int.Parse throws FormatException on a non-numeric string, and a value outside 0 to 9 throws
    /// IndexOutOfRangeException on the lookup array. Whatever index results, including -1, goes
    /// straight to BUY. For example, "8" (Goldenpack) gives 5, so BUY(5) runs, and "2" gives -1, so
    /// BUY(-1) runs.
    /// </summary>
    void OnInAppClick(string _InAppID)
    {

        print("In App ID " + _InAppID);
        // Billing's index of each _InappIds product: no ads 0, the mini to mega packs 1 to 5 (the
        // XP of MyGamePrefs.iCoinsFor*, 5000 to 100000); -1 where billing sells no such product.
        Zenritro_IABManager.mee.BUY(new int[] { 0, -1, -1, -1, 1, 2, 3, 4, 5, -1 }[int.Parse(_InAppID)]);
    }

    #endregion

    #region Native Plugin Callback
    /// <summary>
    /// Does nothing when the latest call passed no callback. Because every OnExternalCallFromGame
    /// call overwrites the stored fields, a second call before OnReturn changes both the callback
    /// and what it receives.
    /// </summary>
    public void OnReturn()
    {

        if (OnInterfaceCallback != null)
        {

            OnInterfaceCallback(mButtonState, _status);
        }
    }

    #endregion

    #region SignIn
    /// <summary>
    /// Has no body, so a successful sign-in changes no state here.
    /// </summary>
    public void OnAuthenticationSuccess()
    {
    }
    #endregion
    #region get virtual items buy text
    /// <summary>
    /// buttonId is ignored, and the method returns the empty string it started with; the log shows
    /// that same empty value.
    /// </summary>
    public string getStringForBuyButtons(int buttonId)
    {
        string _price = string.Empty;
        Debug.Log("buy price  " + _price);
        return _price;
    }

    #endregion
}

/// <summary>
/// Requests a game button can make through ExternalInterfaceHandler.OnExternalCallFromGame.
/// </summary>
public enum eBUTTON_CALL_STATE
{
    None,
    SignIn,
    SignOut,
    Rateit,
    ShowAchievement,
    ShowLeaderboard,
    ShareIt,
    MoreGames,
    ShowPopUpAds,
    PromoCode,
    ShowFullScreenAds,
    Exit,
    SubmitScore,
    SubmitAchievement,
    /// <summary>
    /// RemoveAds through UltraPack are the purchase requests, and each sends one fixed string index
    /// to OnInAppClick.
    /// </summary>
    RemoveAds,
    UnlockAllLevels,
    UnlockAllVehicles,
    UnlockAllLevelsAndVehicles,
    MiniPack,
    Goldenpack,
    SuperPack,
    Masterpack,
    ProPack,
    UltraPack,
}

/// <summary>
/// Achievement1 to Achievement30 map onto _AchievementIDs indexes 0 to 29; None submits nothing.
/// </summary>
public enum eACHIEVEMENTS_STATE
{
    None,
    Achievement1, Achievement2, Achievement3, Achievement4, Achievement5,
    Achievement6, Achievement7, Achievement8, Achievement9, Achievement10,
    Achievement11, Achievement12, Achievement13, Achievement14, Achievement15,
    Achievement16, Achievement17, Achievement18, Achievement19, Achievement20,
    Achievement21, Achievement22, Achievement23, Achievement24, Achievement25,
    Achievement26, Achievement27, Achievement28, Achievement29, Achievement30,
}

/// <summary>
/// Page a full-screen ad is requested for.
/// </summary>
public enum eADS_STATE
{
    /// <summary>
    /// This is the default of mAdsState in OnExternalCallFromGame, so a ShowFullScreenAds call that
    /// names no page logs "No Ads".
    /// </summary>
    None,
    GamePlay,
    LevelComplete,
    Menu,
    LevelFailed,
}
