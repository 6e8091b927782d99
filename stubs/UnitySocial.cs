// Stand-in for Unity's UnityEngine.Social and UnityEngine.SocialPlatforms: no social platform, so authenticating fails.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	/// <summary>The local player: signed out until a sign-in service (Zenritro_GPGManager.signIn) signs it in.</summary>
	internal class LocalUser : ILocalUser
	{
		internal bool signedIn;

		public bool authenticated
		{
			get { return signedIn; }
		}

		/// <summary>No platform to reach: the attempt fails and the user stays as is.</summary>
		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Social: no platform, authentication failed");
			if (callback != null)
			{
				callback(false);
			}
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		private static readonly LocalUser user = new LocalUser();

		public static ILocalUser localUser
		{
			get { return user; }
		}

		internal static void SetAuthenticated(bool signedIn)
		{
			user.signedIn = signedIn;
		}
	}
}
