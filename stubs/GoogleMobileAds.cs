// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network is reached; each
// banner and interstitial load, show and hide is printed.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize(0, 0);
		public AdSize(int width, int height) { }
	}

	public enum AdPosition { Bottom }

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) { Console.WriteLine("Banner loaded"); }
		public void Show() { Console.WriteLine("Banner shown"); }
		public void Hide() { Console.WriteLine("Banner hidden"); }
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("Interstitial loaded");
		}

		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("Interstitial shown"); }
	}
}
