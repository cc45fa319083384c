/*
 * Shows Google Mobile Ads banner and interstitial ads only while the saved Purchase_No_Ads flag is
 * not 1. When ads are not bought, Awake creates, loads and shows a bottom banner, and Start
 * requests the first interstitial. ShowInterstitial shows a loaded ad, then clears it and requests
 * the next one, so one interstitial is kept ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ad state is static so it is shared across scenes. Awake sets adsBought from the saved
/// Purchase_No_Ads value.
/// </summary>
public class Ad : MonoBehaviour {
	public static InterstitialAd interstitial;
	public static BannerView bannerView;
	public static bool adsBought;
	
	private static string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private static string adBannerUnitId = "YOUR_BANNER_AD_UNIT_ID";

	void Awake()
	{
		int pNA = PlayerPrefs.GetInt("Purchase_No_Ads",0);
		if (pNA == 1) {
			adsBought = true;
			print ("Ads Brougnt");
		} else {
			adsBought = false;
			RequestBanner();
			Show_Banner();
		}
	}
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("Purchase_No_Ads",0) == 0) {
			RequestInterstitial();
		}
	}
	
	private static AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	
	public static void RequestInterstitial()
	{
		print ("Requesting Interestial");
		// Calls are ignored while an interstitial object exists, so only one request is in flight
		// at a time.
		if (interstitial == null) {
			interstitial = new InterstitialAd(adUnitId);
			interstitial.LoadAd(createAdRequest());
		} else {
			print ("RequestInterstitial() ignored because interstitial ad is already requested");
		}
	}
	
	public static void RequestBanner()
	{
		print ("Requesting Banner");
		// Each call replaces the field with a new bottom SmartBanner view.
		bannerView = new BannerView (adBannerUnitId,AdSize.SmartBanner,AdPosition.Bottom);

		bannerView.LoadAd(createAdRequest());
	 
	 
	}
	
	public static void Show_Banner()
	{
		if (!adsBought) {
			print ("Show_Banner() called");
			// Does nothing if RequestBanner was never called.
			if (bannerView != null) {
				bannerView.Show ();
			}
		} else {
			print ("Banner will not show. No Ads is purchased");
		}
		
	}
	public static void Hide_Banner ()
	{
		print ("Hide_Banner() Called");
		if (bannerView != null) {
			bannerView.Hide ();
		}
		
	}
	
	public static void ShowInterstitial()
	{
		if (!adsBought) {
			print ("ShowInterestial() Called");
			if (interstitial != null) {
				// If the ad is still loading, nothing happens and the same object is kept, so a
				// later call can show it once it is ready.
				if (interstitial.IsLoaded()) {
					interstitial.Show();
					// The field must be cleared before RequestInterstitial, which ignores calls
					// while an interstitial is set.
					interstitial = null;
					RequestInterstitial();
				}else{
				}
			}else{
			}
		} else {
			print ("Interstitial Will not show. No Ads is purchased");
		}
		
	}
}
