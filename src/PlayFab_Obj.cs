/*
 * Logs the device into PlayFab with a custom ID on Start, then keeps static fields for the local
 * player and a 20-slot leaderboard cache that other scripts read. A new account is seeded with a
 * display name, user data and zeroed statistics (SetUserData, then SetUserStatsData once its data
 * write succeeds). An existing account has its country fields read back by GetUserData. Each
 * public call is skipped unless PlayFabLogin was set by a successful login. A leaderboard fetch
 * fills the score, name and id arrays in rank order, then requests each listed player's data to
 * fill _countryCode at the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

using UnityEngine.UI;

public class playfab_obj : MonoBehaviour
{
	/// <summary>
	/// Set to this instance in Start so other scripts can reach it; being static, the last instance
	/// to start wins.
	/// </summary>
	public static playfab_obj mee;
	/// <summary>
	/// Becomes true only in the login success callback and false on login error, so calls made
	/// before the login reply are dropped.
	/// </summary>
	public static bool PlayFabLogin = false;
	/// <summary>
	/// Holds the title ID until Start copies it into PlayFabSettings; the login callback then
	/// overwrites it with the player's PlayFab ID, which SetUserData and GetUserData use.
	/// </summary>
	public string my_PlayFabId = "YOUR_PLAYFAB_TITLE_ID";
	public static string _mycountryCode = "XX";
	public string Username_player = "Timuzteen";
	public static string _myName = "Player2";
	private string staticname = string.Empty;
	public static string _mycountryname = "Unknown.";
	private string _PlayFabId = string.Empty;

	/// <summary>
	/// _countryCode, _playerScores and _playerName are parallel arrays indexed by leaderboard rank
	/// (0 is first); slots past _tplayers keep values from earlier fetches.
	/// </summary>
	public static string[] _countryCode = new string[20];
	public static int[] _playerScores = new int[20];
	public static string[] _playerName = new string[20];
    public string[] fabids;
    /// <summary>
    /// Entry count of the last leaderboard fetch, at most 20 because the request asks for 20
    /// results.
    /// </summary>
    public static int _tplayers = 0;
    int maxcount = 20;
    private int Count;

    List<PlayerLeaderboardEntry> myList = new List<PlayerLeaderboardEntry>();
	public string[] data2 = new string[20];
	/// <summary>
	/// Each filled slot holds "playerId : displayName" for the entry at that rank.
	/// </summary>
	public string[] otherIdsdata = new string[20];
	void Start()
	{
		Debug.Log("Again logoing ");
		mee = this;
		PlayFabSettings.TitleId = my_PlayFabId;
		Login(PlayFabSettings.TitleId);
	}
	void Update()
	{
	}

	private void Login(string titleId)
	{
		// With CreateAccount set, the first login from a device creates the account, and
		// result.NewlyCreated then chooses seeding over reading.
		LoginWithCustomIDRequest request = new LoginWithCustomIDRequest
		{
			TitleId = titleId,
			CreateAccount = true,
			CustomId = SystemInfo.deviceUniqueIdentifier + "aw"
		};

		PlayFabClientAPI.LoginWithCustomID(request, (result) =>
			{
				my_PlayFabId = result.PlayFabId;
				PlayFabLogin = true;
			Debug.Log("Got PlayFabID: " + my_PlayFabId);
			if (result.NewlyCreated)
				{
					Debug.Log("(new account)");
					SetUserData();
				}
				else
				{
					Debug.Log("(existing account-----)");
					GetUserData();
				}
			},
			(error) =>
			{
			Debug.Log("Error logging in player with custom ID:");
			Debug.Log(error.ErrorMessage);
			PlayFabLogin = false;
		});
	}

	/// <summary>
	/// Requests up to 20 entries of statistic key from rank 0; the results are handled in the
	/// callback, so the log at the end of this method runs before any data arrives.
	/// </summary>
	public void getPlayersForLBWorld(string key)
	{
		if (!PlayFabLogin)
		{ return; }

		Count = 0;
		var request = new GetLeaderboardRequest
		{
			MaxResultsCount = 20,
			StartPosition = 0,
			StatisticName = key
		};
		PlayFabClientAPI.GetLeaderboard(request, (ress) =>
		{
			Debug.Log(key + "---------- LB world=" + ress.Leaderboard.Count);
			_tplayers = ress.Leaderboard.Count;
			Debug.Log(otherIdsdata.Length);
			for (int i = 0; i < ress.Leaderboard.Count; i++)
			{
				_playerScores[i] = ress.Leaderboard[i].StatValue;
				_playerName[i] = ress.Leaderboard[i].DisplayName;
				otherIdsdata[i] = ress.Leaderboard[i].PlayFabId + " : " + ress.Leaderboard[i].DisplayName;
                fabids[i] = ress.Leaderboard[i].PlayFabId;
            }
			// The country lookups start only after every array slot is written; each is its own
			// async request and writes only its own index, so replies may arrive in any order.
			callCountryflags();
		}, (error) =>
		{
			Debug.LogError("LeaDERBOARD ERROR=" + error.ErrorMessage);
		});
		Debug.Log("------------ ***************************************");
	}
    void callCountryflags()
    {
        // Only the _tplayers slots this fetch filled are asked for.
        for (int i = 0; i < _tplayers; i++)
        {
            singleuserData(fabids[i], i);
        }
    }
    /// <summary>
    /// Sends one statistic value; when _getLvalues is set, the leaderboard is fetched again 2
    /// seconds later without waiting for this update's reply, e.g. PushLeaderStats("arcade_Xpa",
    /// 500, true).
    /// </summary>
    public void PushLeaderStats(string _ltype, int _val, bool _getLvalues = false)
	{
		if (!PlayFabLogin)
		{ return; }
		Debug.Log("push stat "+ _ltype +" , "+_val);
		var request = new UpdateUserStatisticsRequest
		{
			UserStatistics = new Dictionary<string, int>
			{
				{ _ltype, _val }
			}
		};

		PlayFabClientAPI.UpdateUserStatistics(request, (_result) =>
		{
			// Success :)
			Debug.Log("Successfully updated stat user data ");
		}, (error) =>
		{
			// Fail :(
			Debug.Log("Got error ...");
			Debug.Log(error.ErrorMessage);
		});

		if (_getLvalues)
        {
			// Starting the coroutine by name passes _ltype as its single argument.
			StartCoroutine("getPlayersData", _ltype);
		}
	}

	IEnumerator getPlayersData(string _ltype)
	{
		yield return new WaitForSeconds(2);
		getPlayersForLBWorld(_ltype);
	}

	/// <summary>
	/// Writes one public key and also removes the "Successor" key on every call.
	/// </summary>
	public void PushUserData(string _key, string _val) //Push User Data into Playfab
	{
		if (!PlayFabLogin)
		{ return; }

		Debug.LogError(_val + " Push updated " + _key);
		// A "Name" entry is cut to its first 8 characters.
		if (_key == "Name")
        {
			if (_val.Length > 8)
            {
				_val = _val.Substring(0, 8);
			}
		}


		var request = new UpdateUserDataRequest
		{
			Data = new Dictionary<string, string>()
			{
				{_key,_val}
			},
			KeysToRemove = new List<string>()
			{
				"Successor"
			},
			Permission = PlayFab.ClientModels.UserDataPermission.Public
		};

		PlayFabClientAPI.UpdateUserData(request, (result) =>
		{
		}, (error) =>
		{
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorMessage);
		});
	}
	public void PushDisplayname(string _name)
	{
		if (!PlayFabLogin)
		{ return; }
		// Display names are capped at 8 characters, so "Alexander" is sent as "Alexande".
		if (_name.Length > 8)
		{
			_name = _name.Substring(0, 8);
		}
		var request = new UpdateUserTitleDisplayNameRequest
		{
			DisplayName = _name
		};

		PlayFabClientAPI.UpdateUserTitleDisplayName(request, (result) =>
		{
			Debug.Log("Got user data name : " + result.DisplayName);
		}, (error) =>
		{
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
	}

	/// <summary>
	/// Zeroes the four mode statistics; it is called from SetUserData's success callback, after
	/// login has already been confirmed.
	/// </summary>
	void SetUserStatsData()
	{
		if (!PlayFabLogin)
		{ return; }
		var request = new UpdateUserStatisticsRequest
		{
			UserStatistics = new Dictionary<string, int>
			{
				{ "arcade_Xpa", 0 },
				{ "timer_Xpa", 0},
				{ "single_Xpa",0},
				{ "practice_Xpa",0}

			}
		};

		PlayFabClientAPI.UpdateUserStatistics(request, (_result) =>
		{
			// Success :)
			Debug.Log("Successfully updated stat user data ");
		}, (error) =>
		{
			// Fail :(
			Debug.Log("Got error ...");
			Debug.Log(error.ErrorMessage);
		});
	}
	/// <summary>
	/// Seeds a new account: the display name and the "Name" key both get the first 8 characters of
	/// the player ID, with country "-1" and country_code "US" as defaults.
	/// </summary>
	public void SetUserData()
	{
		if (!PlayFabLogin)
		{ return; }
		var requestDisplayName = new UpdateUserTitleDisplayNameRequest
		{
			DisplayName = my_PlayFabId.Substring(0, 8)
		};

		PlayFabClientAPI.UpdateUserTitleDisplayName(requestDisplayName, (result) =>
		{
			Debug.Log("Got user data name : " + result.DisplayName);
		}, (error) =>
		{
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
		var request = new UpdateUserDataRequest
		{
			Data = new Dictionary<string, string>()
			{
				{"country","-1"},
				{"Name", my_PlayFabId.Substring(0, 8)},
				{"Arcade_Xp","0" },
				{"Timer_Xp","0" },
				{"Single_Xp","0" },
				{"Practice_Xp","0" },
				{"country_code","US" }
			},
			KeysToRemove = new List<string>()
			{
				"Successor"
			},
			Permission = PlayFab.ClientModels.UserDataPermission.Public
		};

		PlayFabClientAPI.UpdateUserData(request, (result) =>
		{
			// Logs the key names that were written, read back from the request dictionary.
			foreach (KeyValuePair<string, string> entry in request.Data)
			{
				Debug.Log("    " + entry.Key);
			}


			SetUserStatsData();
			Debug.Log("Successfully updated user data " + result);
		}, (error) =>
		{
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}

	/// <summary>
	/// Keys set to null requests all of the other player's data; if the player has no country_code
	/// entry, slot _index keeps its previous value.
	/// </summary>
	void singleuserData(string OtherFabId,int _index)
    {
		if (!PlayFabLogin)
		{ return; }
		var request = new GetUserDataRequest()

		{
			PlayFabId = OtherFabId,
			Keys = null
		};
		PlayFabClientAPI.GetUserData(request, (result) =>
		{
			if ((result.Data == null) || (result.Data.Count == 0))
			{
				Debug.Log("No user data available");
			}
			else
			{
				foreach (var item in result.Data)
				{
					if (item.Key == "country_code")
                    {
						_countryCode[_index] = item.Value.Value;
					}
				}
			}
		}, (error) =>
		{
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});

	}

	/// <summary>
	/// Reads the local player's own data into the static country fields; absent keys leave the
	/// defaults "Unknown." and "XX".
	/// </summary>
	public void GetUserData()
	{
		Debug.Log("GCDDD");
		if (!PlayFabLogin)
		{ return; }
		Debug.Log("----- GCDDD " + my_PlayFabId);
		var request = new GetUserDataRequest()

		{
			PlayFabId = my_PlayFabId,
			Keys = null
		};
		PlayFabClientAPI.GetUserData(request, (result) =>
		{
			if ((result.Data != null) && (result.Data.Count > 0))
			{
				foreach (var item in result.Data)
				{
					Debug.Log("********************************************************************    " + item.Key + " == " + item.Value.Value);
					if (item.Key == "country")
					{
						_mycountryname = item.Value.Value;
					}
					if (item.Key == "country_code")
					{
						_mycountryCode = item.Value.Value;
					}
				}
			}
		}, (error) =>
		{
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
	}

}
