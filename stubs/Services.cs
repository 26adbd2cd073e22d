// Plain stand-ins for outside services that can't be had here: Google Analytics (GoogleAnalyticsV3),
// OpenIAB billing (OnePF), which sells nothing, and Google Mobile Ads' client types.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Debug.Log("analytics session started"); }
}

namespace OnePF
{
	/// <summary>Billing stand-in: answers unpaid. Each request is recorded and nothing is sold.</summary>
	public static class OpenIAB
	{
		public static readonly List<string> requested = new List<string>();
		public static void purchaseProduct(string sku, string developerPayload) { requested.Add(sku); }
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
	public enum AdPosition { Top, Bottom }
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	public interface IAdListener { }

	public interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
