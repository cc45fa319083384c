/*
 * Starts purchases of the two products through the billing plug-in and, while enabled, listens for
 * their results. A success is saved to PlayerPrefs and passed to whichever ad, store or
 * button-hiding script is active; a failure is only printed.
 */
using UnityEngine;

/// <summary>
/// Buys the two products through the billing plug-in and applies what a successful purchase unlocks.
/// </summary>
public class OpenIABTest : MonoBehaviour {
	const string SKU_NO_ADS = "basketballslamshotnoads";
	const string SKU_UNLOCK_ALL = "basketballslamsohotunlockall";
	
	void OnEnable () {
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent += purchaseFailed;
	}
	
	/// <summary>
	/// Unsubscribing here keeps the static events from reaching a disabled or destroyed script.
	/// </summary>
	void OnDisable () {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailed;
	}
	
	public void BuyNoAds () {
		GoogleIAB.purchaseProduct (SKU_NO_ADS);
	}
	
	public void Buyunlockall () {
		GoogleIAB.purchaseProduct (SKU_UNLOCK_ALL);
	}
	
	private void purchaseSucceeded (GooglePurchase purchase) {
		if (purchase.productId == SKU_NO_ADS) {
			PlayerPrefs.SetInt ("Purchase_No_Ads", 1);
			PlayerPrefs.Save ();
			Ad.adsBought = true;
			Ad.Hide_Banner ();
			// FindObjectOfType searches only active objects, so a scene without this script yields
			// null and the step is skipped.
			Disable_All_No_Ads DNA = FindObjectOfType (typeof(Disable_All_No_Ads)) as Disable_All_No_Ads;
			if (DNA) {
				DNA.Disable_All_Buttons ();
			}
		} else if (purchase.productId == SKU_UNLOCK_ALL) {
			PlayerPrefs.SetInt ("Purchase_All", 1);
			PlayerPrefs.Save ();
			Store_Script SS = FindObjectOfType (typeof(Store_Script)) as Store_Script;
			if (SS) {
				SS.Success_Unlock_All ();
			}
			Disable_All_Unlock_All DUA = FindObjectOfType (typeof(Disable_All_Unlock_All)) as Disable_All_Unlock_All;
			if (DUA) {
				DUA.Disable_All_Buttons ();
			}
		}
	}
	
	private void purchaseFailed (string error, int response) {
		print ("Purchase failed: " + error);
	}
}
