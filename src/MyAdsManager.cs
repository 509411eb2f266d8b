using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits on LoadAdsApp: the bottom banner, the interstitial and the more-games page, for every scene.
/// </summary>
public class MyAdsManager : MonoBehaviour {
	public string bannerId;
	public string interstitialId;
	public string moreGameUrl;
	public static BannerView banner;
	public static InterstitialAd interstitial;
	static MyAdsManager instance;
	static int numAdsShow;
	// Use this for initialization
	void Awake () {
		instance = this;
		numAdsShow = 0;
		banner = new BannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest.Builder ().Build ());
		interstitial = new InterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	public static void ShowInterStitial(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			numAdsShow++;
			// Requests the next one right away.
			interstitial.LoadAd (new AdRequest.Builder ().Build ());
		}
	}
	public static int GetNumAdsShow(){
		return numAdsShow;
	}
	public static void HideBanner(){
		banner.Hide ();
	}
	public static void ShowBanner(){
		banner.Show ();
	}
	public static void ShowMoreGame(){
		Application.OpenURL (instance.moreGameUrl);
	}
}
