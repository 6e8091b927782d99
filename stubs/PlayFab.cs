// Stand-in for the PlayFab client SDK (PlayFabSettings, PlayFabClientAPI, PlayFab.ClientModels): an in-memory backend answering each call through its callback.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
	public static class PlayFabSettings
	{
		public static string TitleId;
	}

	/// <summary>The game reads these in its error callbacks; no call here fails.</summary>
	public class PlayFabError
	{
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;
	}

	/// <summary>
	/// Every call answers synchronously, before it returns, through its result callback (the game
	/// calls only after logging in, with valid requests). Accounts live in memory for the life of the
	/// process (or until Reset): a login creates the account on first use, and every other call acts
	/// for the player last logged in.
	/// </summary>
	public static class PlayFabClientAPI
	{
		private class Account
		{
			public string PlayFabId;
			public string DisplayName;
			public Dictionary<string, int> Stats = new Dictionary<string, int>();
			public Dictionary<string, long> StatOrder = new Dictionary<string, long>();
			public Dictionary<string, UserDataRecord> Data = new Dictionary<string, UserDataRecord>();
		}

		private static readonly Dictionary<string, Account> byCustomId = new Dictionary<string, Account>();
		private static readonly Dictionary<string, Account> byId = new Dictionary<string, Account>();
		private static Account current;
		private static long counter;

		/// <summary>Host/test-facing: forgets every account and logs out.</summary>
		public static void Reset()
		{
			byCustomId.Clear();
			byId.Clear();
			current = null;
			counter = 0;
		}

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			string key = request.CustomId;
			bool created = false;
			Account account;
			if (!byCustomId.TryGetValue(key, out account))
			{
				counter++;
				account = new Account { PlayFabId = ((ulong)counter * 0x9E3779B97F4A7C15UL).ToString("X16") };
				byCustomId[key] = account;
				byId[account.PlayFabId] = account;
				created = true;
			}
			current = account;
			resultCallback?.Invoke(new LoginResult { PlayFabId = account.PlayFabId, NewlyCreated = created });
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			current.DisplayName = request.DisplayName;
			resultCallback?.Invoke(new UpdateUserTitleDisplayNameResult { DisplayName = request.DisplayName });
		}

		/// <summary>Each statistic keeps the latest value sent for this player.</summary>
		public static void UpdateUserStatistics(UpdateUserStatisticsRequest request, Action<UpdateUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			foreach (var pair in request.UserStatistics)
			{
				current.Stats[pair.Key] = pair.Value;
				current.StatOrder[pair.Key] = ++counter;
			}
			resultCallback?.Invoke(new UpdateUserStatisticsResult());
		}

		/// <summary>
		/// Players holding the statistic, highest value first (ties: earliest update first), from
		/// StartPosition, at most MaxResultsCount (default 10) of them.
		/// </summary>
		public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			int max = request.MaxResultsCount ?? 10;
			string stat = request.StatisticName;
			var entries = byId.Values.Where(a => a.Stats.ContainsKey(stat))
				.OrderByDescending(a => a.Stats[stat]).ThenBy(a => a.StatOrder[stat])
				.Skip(request.StartPosition).Take(max)
				.Select(a => new PlayerLeaderboardEntry
				{
					PlayFabId = a.PlayFabId,
					DisplayName = a.DisplayName,
					StatValue = a.Stats[stat]
				}).ToList();
			resultCallback?.Invoke(new GetLeaderboardResult { Leaderboard = entries });
		}

		/// <summary>Sets the given keys, then removes KeysToRemove.</summary>
		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			foreach (var pair in request.Data)
			{
				current.Data[pair.Key] = new UserDataRecord { Value = pair.Value };
			}
			foreach (string key in request.KeysToRemove)
			{
				current.Data.Remove(key);
			}
			resultCallback?.Invoke(new UpdateUserDataResult());
		}

		/// <summary>PlayFabId null or empty reads the logged-in player; every key is returned.</summary>
		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Account account = string.IsNullOrEmpty(request.PlayFabId) ? current : byId[request.PlayFabId];
			var data = new Dictionary<string, UserDataRecord>();
			foreach (var pair in account.Data)
			{
				data[pair.Key] = new UserDataRecord { Value = pair.Value.Value };
			}
			resultCallback?.Invoke(new GetUserDataResult { Data = data });
		}
	}
}

namespace PlayFab.ClientModels
{
	public enum UserDataPermission
	{
		Public
	}

	public class LoginWithCustomIDRequest
	{
		public string TitleId;
		public string CustomId;
		public bool? CreateAccount;
	}

	public class LoginResult
	{
		public string PlayFabId;
		public bool NewlyCreated;
	}

	public class UpdateUserTitleDisplayNameRequest
	{
		public string DisplayName;
	}

	public class UpdateUserTitleDisplayNameResult
	{
		public string DisplayName;
	}

	public class UpdateUserStatisticsRequest
	{
		public Dictionary<string, int> UserStatistics;
	}

	public class UpdateUserStatisticsResult
	{
	}

	public class GetLeaderboardRequest
	{
		public string StatisticName;
		public int StartPosition;
		public int? MaxResultsCount;
	}

	public class PlayerLeaderboardEntry
	{
		public string DisplayName;
		public string PlayFabId;
		public int StatValue;
	}

	public class GetLeaderboardResult
	{
		public List<PlayerLeaderboardEntry> Leaderboard;
	}

	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
		public List<string> KeysToRemove;
		public UserDataPermission? Permission;
	}

	public class UpdateUserDataResult
	{
	}

	public class UserDataRecord
	{
		public string Value;
	}

	public class GetUserDataRequest
	{
		public string PlayFabId;
		public List<string> Keys;
	}

	public class GetUserDataResult
	{
		public Dictionary<string, UserDataRecord> Data;
	}
}
