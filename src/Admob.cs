/*
 * Keeps one ad object alive across scene loads and loads a full-screen ad and a bottom smart
 * banner when it starts. Menus find it by the object name "Admob" and call LoadInterstitial, then
 * show the ad themselves once it has loaded.
 */
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;

public class Admob : MonoBehaviour
{
	private InterstitialAd interstitialAd;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Start()
	{
		LoadInterstitial();
		ShowSmartBanner();
	}

	/// <summary>
	/// Starts a load and returns the new ad; the caller polls IsLoaded and then calls Show. The ad
	/// made before it is destroyed.
	/// </summary>
	public InterstitialAd LoadInterstitial()
	{
		if (interstitialAd != null)
		{
			interstitialAd.Destroy();
		}
		interstitialAd = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		interstitialAd.AdFailedToLoad += HandleAdFailedToLoad;
		AdRequest request = new AdRequest.Builder().Build();
		interstitialAd.LoadAd(request);
		return interstitialAd;
	}

	private void ShowSmartBanner()
	{
		BannerView bannerView = new BannerView("ca-app-pub-0000000000000000/0000000001", AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("Interstitial Failed to load: " + args.Message);
	}
}
