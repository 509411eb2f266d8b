// Stand-in for the Google Mobile Ads plugin's API: no network, every request fills. The banner's
// position is taken as an Enum because AdPosition is defined in the game's own assembly (src/).
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}

	public class BannerView {
		public bool shown;
		public BannerView(string adUnitId, AdSize adSize, Enum position) {
		}
		public void LoadAd(AdRequest request) {
		}
		public void Show() {
			shown = true;
		}
		public void Hide() {
			shown = false;
		}
	}

	public class InterstitialAd {
		bool loaded;
		public int shows;
		public InterstitialAd(string adUnitId) {
		}
		public void LoadAd(AdRequest request) {
			loaded = true;
		}
		public bool IsLoaded() {
			return loaded;
		}
		public void Show() {
			shows++;
			loaded = false;
		}
	}
}
