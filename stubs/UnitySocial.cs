// Stand-in for Unity's UnityEngine.Social and UnityEngine.SocialPlatforms: the platform (the maker's Google Play Games) signs in locally.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	/// <summary>The local player: signed out until Authenticate, and again after Zenritro_GPGManager.signOut.</summary>
	internal class LocalUser : ILocalUser
	{
		internal bool signedIn;

		public bool authenticated
		{
			get { return signedIn; }
		}

		/// <summary>The maker's Google Play Games platform, with no service behind it, accepts the sign-in.</summary>
		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			Debug.Log("Social: signed in");
			if (callback != null)
			{
				callback(true);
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
