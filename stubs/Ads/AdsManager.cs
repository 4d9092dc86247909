// Stand-in for the ad network's AdsManager: no network and no account; it keeps whether the banner shows and
// prints what an ad would do.
using System;

public class AdsManager
{
	private static AdsManager shared;

	public bool bannerShown;

	public static AdsManager SharedObject()
	{
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void ShowBanner()
	{
		bannerShown = true;
		Console.WriteLine("Ads: banner shown");
	}

	public void HideBanner()
	{
		bannerShown = false;
		Console.WriteLine("Ads: banner hidden");
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("Ads: interstitial shown");
	}
}
