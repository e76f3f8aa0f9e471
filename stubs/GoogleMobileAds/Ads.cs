// Stand-in for the ad SDK's classes that src/Admob.cs calls: a load is answered at once, and what
// would show on the device is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request)
		{
			loaded = adUnitId != string.Empty;
			if (!loaded)
			{
				AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
			}
		}

		public bool IsLoaded() => loaded;

		public void Show() => Debug.Log("[ad] the full-screen ad shows");

		public void Destroy() => loaded = false;
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;

		public void LoadAd(AdRequest request) => Debug.Log("[ad] a banner shows at the " + position);
	}
}
