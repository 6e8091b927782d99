/*
 * Draws one button that refreshes the current Facebook access token and hands the result to
 * HandleResult.
 */
using UnityEngine;

namespace Facebook.Unity.Example
{
    internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(this.HandleResult);
            }
        }
    }
}
