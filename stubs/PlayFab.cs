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

	public enum PlayFabErrorCode
	{
		Success,
		InvalidParams,
		InvalidTitleId,
		AccountNotFound,
		NotLoggedIn,
		StatisticNotFound
	}

	public class PlayFabError
	{
		public PlayFabErrorCode Error;
		public int HttpCode;
		public string HttpStatus;
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;
		public string ApiEndpoint;

		public string GenerateErrorReport()
		{
			string report = ApiEndpoint + ": " + ErrorMessage;
			if (ErrorDetails != null)
			{
				foreach (var pair in ErrorDetails)
				{
					report += "\n" + pair.Key + ": " + string.Join(", ", pair.Value);
				}
			}
			return report;
		}

		public override string ToString()
		{
			return GenerateErrorReport();
		}
	}

	/// <summary>
	/// Every call answers synchronously, before it returns, through exactly one of its two callbacks.
	/// Accounts live in memory for the life of the process (or until Reset): a login creates the
	/// account on first use, and every other call acts for the player last logged in.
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
			public uint DataVersion;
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

		public static bool IsClientLoggedIn()
		{
			return current != null;
		}

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/LoginWithCustomID";
			string titleId = string.IsNullOrEmpty(request.TitleId) ? PlayFabSettings.TitleId : request.TitleId;
			if (string.IsNullOrEmpty(titleId))
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidTitleId, "Must have PlayFabSettings.TitleId set to call this method");
				return;
			}
			if (string.IsNullOrEmpty(request.CustomId))
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "CustomId", "The CustomId field is required.");
				return;
			}
			string key = titleId + "/" + request.CustomId;
			bool created = false;
			Account account;
			if (!byCustomId.TryGetValue(key, out account))
			{
				if (request.CreateAccount != true)
				{
					Fail(errorCallback, api, PlayFabErrorCode.AccountNotFound, "User not found");
					return;
				}
				counter++;
				account = new Account { PlayFabId = ((ulong)counter * 0x9E3779B97F4A7C15UL).ToString("X16") };
				byCustomId[key] = account;
				byId[account.PlayFabId] = account;
				created = true;
			}
			current = account;
			resultCallback?.Invoke(new LoginResult
			{
				PlayFabId = account.PlayFabId,
				NewlyCreated = created,
				SessionTicket = account.PlayFabId + "-" + counter,
				LastLoginTime = DateTime.UtcNow,
				CustomData = customData
			});
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/UpdateUserTitleDisplayName";
			if (!LoggedIn(errorCallback, api)) return;
			string name = request.DisplayName;
			if (name == null || name.Length < 3 || name.Length > 25)
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "DisplayName", "The DisplayName must be between 3 and 25 characters.");
				return;
			}
			current.DisplayName = name;
			resultCallback?.Invoke(new UpdateUserTitleDisplayNameResult { DisplayName = name, CustomData = customData });
		}

		/// <summary>Each statistic keeps the latest value sent for this player.</summary>
		public static void UpdateUserStatistics(UpdateUserStatisticsRequest request, Action<UpdateUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/UpdateUserStatistics";
			if (!LoggedIn(errorCallback, api)) return;
			if (request.UserStatistics == null)
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "UserStatistics", "The UserStatistics field is required.");
				return;
			}
			foreach (var pair in request.UserStatistics)
			{
				current.Stats[pair.Key] = pair.Value;
				current.StatOrder[pair.Key] = ++counter;
			}
			resultCallback?.Invoke(new UpdateUserStatisticsResult { CustomData = customData });
		}

		/// <summary>
		/// Players holding the statistic, highest value first (ties: earliest update first), from
		/// StartPosition, at most MaxResultsCount (default 10, at most 100) of them.
		/// </summary>
		public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/GetLeaderboard";
			if (!LoggedIn(errorCallback, api)) return;
			if (string.IsNullOrEmpty(request.StatisticName))
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "StatisticName", "The StatisticName field is required.");
				return;
			}
			int max = request.MaxResultsCount ?? 10;
			if (max < 0 || max > 100 || request.StartPosition < 0)
			{
				Fail(errorCallback, api, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "MaxResultsCount", "The MaxResultsCount must be between 0 and 100.");
				return;
			}
			string stat = request.StatisticName;
			var entries = byId.Values.Where(a => a.Stats.ContainsKey(stat))
				.OrderByDescending(a => a.Stats[stat]).ThenBy(a => a.StatOrder[stat])
				.Skip(request.StartPosition).Take(max)
				.Select((a, i) => new PlayerLeaderboardEntry
				{
					PlayFabId = a.PlayFabId,
					DisplayName = a.DisplayName,
					StatValue = a.Stats[stat],
					Position = request.StartPosition + i
				}).ToList();
			resultCallback?.Invoke(new GetLeaderboardResult { Leaderboard = entries, Version = 0, CustomData = customData });
		}

		/// <summary>Sets the given keys (a null value removes the key), then removes KeysToRemove.</summary>
		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/UpdateUserData";
			if (!LoggedIn(errorCallback, api)) return;
			UserDataPermission permission = request.Permission ?? UserDataPermission.Private;
			if (request.Data != null)
			{
				foreach (var pair in request.Data)
				{
					if (pair.Value == null)
					{
						current.Data.Remove(pair.Key);
					}
					else
					{
						current.Data[pair.Key] = new UserDataRecord { Value = pair.Value, LastUpdated = DateTime.UtcNow, Permission = permission };
					}
				}
			}
			if (request.KeysToRemove != null)
			{
				foreach (string key in request.KeysToRemove)
				{
					current.Data.Remove(key);
				}
			}
			current.DataVersion++;
			resultCallback?.Invoke(new UpdateUserDataResult { DataVersion = current.DataVersion, CustomData = customData });
		}

		/// <summary>
		/// PlayFabId null or empty reads the logged-in player; another player's data shows only its
		/// Public records. Keys null returns every key.
		/// </summary>
		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			const string api = "/Client/GetUserData";
			if (!LoggedIn(errorCallback, api)) return;
			Account account = current;
			if (!string.IsNullOrEmpty(request.PlayFabId) && !byId.TryGetValue(request.PlayFabId, out account))
			{
				Fail(errorCallback, api, PlayFabErrorCode.AccountNotFound, "User not found");
				return;
			}
			bool self = account == current;
			var data = new Dictionary<string, UserDataRecord>();
			foreach (var pair in account.Data)
			{
				if (request.Keys != null && !request.Keys.Contains(pair.Key)) continue;
				if (!self && pair.Value.Permission != UserDataPermission.Public) continue;
				data[pair.Key] = new UserDataRecord { Value = pair.Value.Value, LastUpdated = pair.Value.LastUpdated, Permission = pair.Value.Permission };
			}
			resultCallback?.Invoke(new GetUserDataResult { Data = data, DataVersion = account.DataVersion, CustomData = customData });
		}

		private static bool LoggedIn(Action<PlayFabError> errorCallback, string api)
		{
			if (current != null) return true;
			Fail(errorCallback, api, PlayFabErrorCode.NotLoggedIn, "Must be logged in to call this method");
			return false;
		}

		private static void Fail(Action<PlayFabError> errorCallback, string api, PlayFabErrorCode code, string message, string field = null, string detail = null)
		{
			var error = new PlayFabError { Error = code, HttpCode = 400, HttpStatus = "BadRequest", ErrorMessage = message, ApiEndpoint = api };
			if (field != null)
			{
				error.ErrorDetails = new Dictionary<string, List<string>> { { field, new List<string> { detail } } };
			}
			errorCallback?.Invoke(error);
		}
	}
}

namespace PlayFab.ClientModels
{
	public enum UserDataPermission
	{
		Private,
		Public
	}

	public class PlayFabResultCommon
	{
		public object CustomData;
	}

	public class LoginWithCustomIDRequest
	{
		public string TitleId;
		public string CustomId;
		public bool? CreateAccount;
	}

	public class LoginResult : PlayFabResultCommon
	{
		public string PlayFabId;
		public bool NewlyCreated;
		public string SessionTicket;
		public DateTime? LastLoginTime;
	}

	public class UpdateUserTitleDisplayNameRequest
	{
		public string DisplayName;
	}

	public class UpdateUserTitleDisplayNameResult : PlayFabResultCommon
	{
		public string DisplayName;
	}

	public class UpdateUserStatisticsRequest
	{
		public Dictionary<string, int> UserStatistics;
	}

	public class UpdateUserStatisticsResult : PlayFabResultCommon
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
		public int Position;
		public int StatValue;
	}

	public class GetLeaderboardResult : PlayFabResultCommon
	{
		public List<PlayerLeaderboardEntry> Leaderboard;
		public int Version;
	}

	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
		public List<string> KeysToRemove;
		public UserDataPermission? Permission;
	}

	public class UpdateUserDataResult : PlayFabResultCommon
	{
		public uint DataVersion;
	}

	public class UserDataRecord
	{
		public string Value;
		public DateTime LastUpdated;
		public UserDataPermission? Permission;
	}

	public class GetUserDataRequest
	{
		public string PlayFabId;
		public List<string> Keys;
	}

	public class GetUserDataResult : PlayFabResultCommon
	{
		public Dictionary<string, UserDataRecord> Data;
		public uint DataVersion;
	}
}
