// Stand-in for the Facebook SDK for Unity (Facebook.Unity) and its example's MenuBase/Constants: FB is never initialized, so every call answers "not initialized".
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public interface IAppLinkResult : IResult
	{
	}

	public interface IAccessTokenRefreshResult : IResult
	{
	}

	/// <summary>The answer to a call made while FB is not initialized: cancelled, with an error.</summary>
	internal class NotInitializedResult : IAppLinkResult, IAccessTokenRefreshResult
	{
		private readonly string call;

		internal NotInitializedResult(string call)
		{
			this.call = call;
		}

		public string Error
		{
			get { return "FB." + call + ": Facebook is not initialized, not logged in"; }
		}
		public bool Cancelled
		{
			get { return true; }
		}
		public string RawResult
		{
			get { return "{\"cancelled\":true}"; }
		}
	}

	public static class FB
	{
		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			Answer("GetAppLink", callback);
		}

		internal static void Answer<T>(string call, FacebookDelegate<T> callback) where T : IResult
		{
			Debug.Log("FB." + call + ": not initialized");
			if (callback != null)
			{
				callback((T)(IResult)new NotInitializedResult(call));
			}
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
			{
				Answer("Mobile.RefreshCurrentAccessToken", callback);
			}

			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback)
			{
				Answer("Mobile.FetchDeferredAppLinkData", callback);
			}
		}
	}
}

namespace Facebook.Unity.Example
{
	public static class Constants
	{
		/// <summary>The example offers mobile-only calls when true; this host is a desktop one.</summary>
		public static bool IsMobile = false;
	}

	/// <summary>
	/// Base of the example menus. Unity would draw GetGui's buttons every OnGUI; here Draw() lists the
	/// labels GetGui draws and Press(label) runs GetGui with that button clicked.
	/// </summary>
	public abstract class MenuBase : MonoBehaviour
	{
		private string pressed;
		private readonly List<string> drawn = new List<string>();

		protected abstract void GetGui();

		/// <summary>Draws the menu once: returns the button labels shown.</summary>
		public List<string> Draw()
		{
			drawn.Clear();
			GetGui();
			return new List<string>(drawn);
		}

		/// <summary>Draws the menu once with the button labelled so clicked; false if no such button was shown.</summary>
		public bool Press(string label)
		{
			pressed = label;
			try
			{
				return Draw().Contains(label);
			}
			finally
			{
				pressed = null;
			}
		}

		protected bool Button(string label)
		{
			drawn.Add(label);
			return label == pressed;
		}

		protected void HandleResult(IResult result)
		{
			string status, response;
			if (result == null)
			{
				response = string.Empty;
				status = "Null Response";
			}
			else if (!string.IsNullOrEmpty(result.Error))
			{
				response = result.Error;
				status = "Error";
			}
			else if (result.Cancelled)
			{
				response = result.RawResult;
				status = "Cancelled";
			}
			else
			{
				response = result.RawResult;
				status = "Success";
			}
			Debug.Log(GetType().Name + " " + status + ": " + response);
		}
	}
}
