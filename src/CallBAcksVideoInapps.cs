/*
 * Receives completion callbacks from rewarded video, in-app purchase, ad-rotation, coin-grant and
 * PlayFab login events, and applies their effects to saved game state. Rewards and purchases
 * credit through MyGamePrefs.AddXp or write PlayerPrefs keys, then refresh on-screen counters or
 * open pages when those exist. Static state in GameConfigs2018 picks the video reward
 * (currentRewardDetrails) and the purchase ad rule (fromPromo), so callers must set it before the
 * callback fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour {

	public void VideoWatchedCallBacks(bool watchedFully = true){

		// A partial view grants nothing; the default of true lets callers with no watch flag count
		// the view as full.
		if (!watchedFully) 
			return;


		// currentRewardDetrails, set before the video was shown, picks which reward this view
		// pays.
		if (GameConfigs2018.currentRewardDetrails == GTARewardType.videoRewardCoins) {
					
			MyGamePrefs.AddXp (GameConfigs2018.mee.videoRewardCoinsToAdd);
			// Needs an active object named Text_Cash in the scene, because GameObject.Find returns
			// null otherwise and the GetComponent call then throws.
			GameObject.Find ("Text_Cash").GetComponent<Text> ().text = " " + MyGamePrefs.Getcoins ();
			
		} else if (GameConfigs2018.currentRewardDetrails ==GTARewardType.videoRewardCoinsDouble) {
			
			// Pays twice the amount last held in Tween_GOTrnmt.CoinsAdded, so 150 earned means 300
			// more credited.
			MyGamePrefs.AddXp (Tween_GOTrnmt.CoinsAdded * 2);
			GameObject.Find ("Text_Cash").GetComponent<Text> ().text = " " + MyGamePrefs.Getcoins ();
		
		} else if (GameConfigs2018.currentRewardDetrails ==GTARewardType.unlockWeapon) {
			
		} else if (GameConfigs2018.currentRewardDetrails ==GTARewardType.unlockmissions) {
			
		} else if (GameConfigs2018.currentRewardDetrails ==GTARewardType.fullhealthresume) {
			
		} 
	}

	public void InappSuccessCallBacks(Prime31.GooglePurchase purchase){

		// The button for this product id is locked before any reward is granted, whichever branch
		// matches below.
		InappButtonLocker.lockMyButton(purchase.productId);
		// Set by the coin packs and the tournament reset so that, after the chain, those purchases
		// also turn ads off.
		bool callsync=false;


		Debug.LogError("InappSuccessCallBacks"+purchase.productId);

		// Product ids are matched in order against inappIds_All slots 0 to 10 and then discountID;
		// the first match wins and an unknown id grants nothing.
		if (purchase.productId == GameConfigs2018.mee.inappIds_All [0]) {
			Debug.Log("Removed Ads.done.");
			PlayerPrefs.SetString (GameConfigs2018.NoAdsDone, "true");
		} 

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[1]){
			MyGamePrefs.AddXp (5000);
			callsync = true;

		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[2]){
			MyGamePrefs.AddXp (12000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[3]){
			MyGamePrefs.AddXp (25000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[4]){
			MyGamePrefs.AddXp (60000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[5]){
			MyGamePrefs.AddXp (100000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[6]){
			MyGamePrefs.AddXp (25000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[7]){
			MyGamePrefs.AddXp (60000);
			callsync = true;
		}

		else if(purchase.productId==GameConfigs2018.mee.inappIds_All[8]){
			MyGamePrefs.AddXp (100000);
			callsync = true;
		}

		else if (purchase.productId == GameConfigs2018.mee.inappIds_All [9]) {
			Debug.Log("clear tournament");

			PlayerPrefs.SetInt("BasketBall2016_theme2lock",0);
			PlayerPrefs.SetInt("BasketBall2016_theme3lock",0);
			PlayerPrefs.DeleteKey("BasketBall2016_Theme1Arr");
			PlayerPrefs.DeleteKey("BasketBall2016_Theme2Arr");
			PlayerPrefs.DeleteKey("BasketBall2016_Theme3Arr");

			// The keys were just deleted, so each read falls back to its defaults, 20 entries of
			// 0, which are then stored back as the new array.
			int[] _temp1 = PlayerPrefsX.GetIntArray("BasketBall2016_Theme1Arr",0,20);
			PlayerPrefsX.SetIntArray("BasketBall2016_Theme1Arr",_temp1);

			_temp1 = PlayerPrefsX.GetIntArray("BasketBall2016_Theme2Arr",0,20);
			PlayerPrefsX.SetIntArray("BasketBall2016_Theme2Arr",_temp1);

			_temp1 = PlayerPrefsX.GetIntArray("BasketBall2016_Theme3Arr",0,20);
			PlayerPrefsX.SetIntArray("BasketBall2016_Theme3Arr",_temp1);

			callsync=true;

			// Refreshpage runs only when the tournament screen instance exists, so this branch
			// also works from other screens.
			if (Tween_TournamentMode.myscript != null) {
				Tween_TournamentMode.myscript.Refreshpage();
			}
				
		} 

		else if(purchase.productId == GameConfigs2018.mee.inappIds_All[10]){

			// Overwrites each unlock string with a fixed run of 1 characters, one string per item
			// category.
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Player,"111111");
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Jersy,"1111111");
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Short,"1111111");
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Shoe,"111111");
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Band,"1111111");
			PlayerPrefs.SetString(MyGamePrefs.Unlckd_Theme,"1111");
			PlayerPrefs.SetString(MyGamePrefs.Ulckd_Ball,"1111111111");

			// BallUpgrade.myScript is only used inside this check on Tween_Upgrade.myScript, so
			// both upgrade views are refreshed together.
			if (Tween_Upgrade.myScript != null)
			{
				Tween_Upgrade.myScript.Refreshpage();
				BallUpgrade.myScript.refreshpage();
				BallUpgrade.myScript.Use_Ball("0");
			}
		}
		else if((purchase.productId == GameConfigs2018.discountID) )
		{
			Debug.Log("Unlock Pro.done............Discount Rewards hear");
			PlayerPrefs.SetString ("BMXBIKEUNLOCKERSKEY","11111");
			PlayerPrefs.SetString("BMXRACERLEVELLOCKS","111111111111111");
		}

		// A purchase made with fromPromo set skips the ad-removal side effect.
		if (callsync && GameConfigs2018.fromPromo == false) {
			PlayerPrefs.SetString (GameConfigs2018.NoAdsDone, "true");
		}

		// Cleared after every purchase, so fromPromo covers only the one callback that follows its
		// setting.
		GameConfigs2018.fromPromo = false;
	}

	public void showRotationAds_Start(){
		Debug.Log("showRotationAds_Start="+GameConfigs2018.currentPageType);
	}

	public void showRotationAds_End(){
		
		Debug.Log("showRotationAds_End = "+GameConfigs2018.currentPageType);
	}

	public void AddCoinsCallBack(int addedcoins){
		
		// Zero or negative amounts are ignored, with no counter update or toast.
		if (addedcoins > 0) {
			MyGamePrefs.AddXp(addedcoins);
			GameObject.Find ("Text_Cash").GetComponent<Text> ().text = " " + MyGamePrefs.Getcoins ();
			Zenritro_Utils2018.jarToast("Coins added... "+addedcoins, false, false);
		}
	}


	public void onPlayfabLoggedIn(string playFabID){
		Debug.Log ("playfabID=" + playFabID);
	}

}
