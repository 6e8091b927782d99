/*
 * Stores each of three themes' unlock flag, per-level lock array and per-level star array in
 * PlayerPrefs, with 1 meaning locked and 0 unlocked. GetLocks gives level locks only once
 * CheckThemeLock reports the theme unlocked. UnlockLevelLock and SetStar each read the stored
 * array, change one 1-based entry and write the whole array back.
 */
using UnityEngine;

public class LevelLockers : MonoBehaviour {
    private static bool theme1 = false;
    private static bool theme2;
    
    private static bool theme3;
    private static int[] theme1levels = null;
    private static int[] theme2levels = null;
    private static int[] theme3levels = null;
    /// <summary>
    /// Writes 0 to the theme's key; numbers other than 1 to 3 change nothing.
    /// </summary>
    public static void UnLockTheme(int no)
    {
        switch(no)
        {
        case 1:
            PlayerPrefs.SetInt("BasketBall2016_theme1lock",0);
            break;
        case 2:
            PlayerPrefs.SetInt("BasketBall2016_theme2lock",0);
            break;
        case 3:
            PlayerPrefs.SetInt("BasketBall2016_theme3lock",0);
            break;
        }
        
    }
    /// <summary>
    /// Returns 1 (locked) when the key was never written and 0 after UnlockTheme. It also returns 0
    /// for numbers outside 1 to 3, since _theme keeps its initial value.
    /// </summary>
    public static int CheckThemeLock(int no)
    {
        int _theme = 0;
        switch(no)
        {
        case 1:
            _theme = PlayerPrefs.GetInt("BasketBall2016_theme1lock",1);
            break;
        case 2:
            _theme = PlayerPrefs.GetInt("BasketBall2016_theme2lock",1);
            break;
        case 3:
            _theme = PlayerPrefs.GetInt("BasketBall2016_theme3lock",1);
            break;
        }
        return _theme;
    }
    /// <summary>
    /// levelno is 1-based: UnlockLevelLock(2, 5) clears index 4 of theme 2's array. The theme must
    /// already be unlocked, because GetLocks returns null otherwise, and levelno must lie within
    /// the stored array.
    /// </summary>
    public static void UnlockLevelLock(int themeno, int levelno)
    {
        if(themeno == 1)
        {
            int[] _islocked = GetLocks(themeno);
            _islocked[levelno-1] = 0;
            Debug.Log(_islocked[1] + " :: " + _islocked[2] + " level lock "+ _islocked.Length);
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme1Arr",_islocked);
        }
        if(themeno == 2)
        {
            int[] _islocked = GetLocks(themeno);
            _islocked[levelno-1] = 0;
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme2Arr",_islocked);
            
        }
        if(themeno == 3)
        {
            int[] _islocked = GetLocks(themeno);
            _islocked[levelno-1] = 0;
            
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme3Arr",_islocked);
            
        }
    }
    /// <summary>
    /// Returns null for a locked theme or a number outside 1 to 3; otherwise it returns the stored
    /// array, read with 1 and 20 passed to PlayerPrefsX.
    /// </summary>
    public static int[] GetLocks(int themeno)
    {
        int[] _islocked = null;
        if(themeno == 1)
        {
            int _unlocked = CheckThemeLock(themeno);
            if(_unlocked == 0)
            {
                _islocked = PlayerPrefsX.GetIntArray("BasketBall2016_Theme1Arr",1,20);
                // If level 1 is still marked locked, it is cleared and saved at once, so the first
                // level of any unlocked theme reads as open.
                if(_islocked[0] == 1)
                {
                    _islocked[0] = 0;
                    PlayerPrefsX.SetIntArray("BasketBall2016_Theme1Arr",_islocked);
                }
            }
        }
        else if(themeno == 2)
        {
            int _unlocked = CheckThemeLock(themeno);
            if(_unlocked == 0)
            {
                _islocked = PlayerPrefsX.GetIntArray("BasketBall2016_Theme2Arr",1,20);
                if(_islocked[0] == 1)
                {
                    _islocked[0] = 0;
                    PlayerPrefsX.SetIntArray("BasketBall2016_Theme2Arr",_islocked);
                }
            }
        }
        else if(themeno == 3)
        {
            int _unlocked = CheckThemeLock(themeno);
            if(_unlocked == 0)
            {
                _islocked = PlayerPrefsX.GetIntArray("BasketBall2016_Theme3Arr",1,20);
                if(_islocked[0] == 1)
                {
                    _islocked[0] = 0;
                    PlayerPrefsX.SetIntArray("BasketBall2016_Theme3Arr",_islocked);
                }
            }
        }
        return _islocked;
    }
    /// <summary>
    /// Deletes every PlayerPrefs key, not only these, so CheckThemeLock then reports each theme
    /// locked again.
    /// </summary>
    public static void ClearAllData()
    {
        PlayerPrefs.DeleteAll();
    }
    /// <summary>
    /// Returns null for numbers outside 1 to 3; otherwise the stored star array, read with 0 and 20
    /// passed to PlayerPrefsX.
    /// </summary>
    public static int[] GetStars(int themeno)
    {
        int[] _gainedstar = null;
        if(themeno == 1)
        {
            _gainedstar = PlayerPrefsX.GetIntArray("BasketBall2016_Theme1Stars",0,20);
            
        }
        if(themeno == 2)
        {
            _gainedstar = PlayerPrefsX.GetIntArray("BasketBall2016_Theme2Stars",0,20);
            
        }
        if(themeno == 3)
        {
            _gainedstar = PlayerPrefsX.GetIntArray("BasketBall2016_Theme3Stars",0,20);
            
        }
        return _gainedstar;
        
    }
    public static int GetLevelStars(int themeno,int levelno)
    {
        int[] _gainedstar = GetStars(themeno);
        return _gainedstar[levelno-1];
    }
    /// <summary>
    /// Overwrites rather than keeping the best count: SetStar(1, 3, 2) stores 2 at index 2 even if
    /// it held 3. Unlike lock arrays, stars can be set for a locked theme.
    /// </summary>
    public static void SetStar(int themeno, int levelno, int gainedstar)
    {
        if(themeno == 1)
        {
            int[] _gainedstar = GetStars(themeno);
            _gainedstar[levelno-1] = gainedstar;
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme1Stars",_gainedstar);
            
        }
        if(themeno == 2)
        {
            int[] _gainedstar = GetStars(themeno);
            _gainedstar[levelno-1] = gainedstar;
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme2Stars",_gainedstar);
            
        }
        if(themeno == 3)
        {
            int[] _gainedstar = GetStars(themeno);
            _gainedstar[levelno-1] = gainedstar;
            PlayerPrefsX.SetIntArray("BasketBall2016_Theme3Stars",_gainedstar);
            
        }
        
    }
}
