using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class LoadingTests : Play {
	// The Loading scene with a load time of 3 and a show time of 1; returns its canvas.
	static GameObject Loading(int useCase, int scene = 3, bool adLoaded = true) {
		LoadRemotePolicy policy = App();
		policy.caseToUse = useCase;
		policy.loadTime = 3;
		policy.showTime = 1;
		// Replaces the manager's ad with one the tests treat as not loaded.
		if (!adLoaded) MyAdsManager.interstitial = new InterstitialAd("unfilled");
		PlayerPrefs.SetInt("Scene", scene);
		GameObject canvas = Obj("Canvas");
		Obj("ImageLoad").AddComponent<Animator>();
		Obj("Loading").AddComponent<Loading>();
		return canvas;
	}
	/// <summary>
	/// Checks the scene is not open 0.1 s before the time and is open 0.1 s after, room for the
	/// 0.02 s frames.
	/// </summary>
	static void OpensAt(float seconds, string scene) {
		Host.Run(seconds - 0.1f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Case2OpensTheLevelAtTheShowTimeShowingTheLoadedAd() {
		Loading(2);
		// With an ad loaded, case 2 opens at the show time of 1 s, not the load time of 3 s.
		OpensAt(1, "Man3");
		Assert.Equal(1, MyAdsManager.interstitial.shows);
		Assert.Equal(1, MyAdsManager.GetNumAdsShow());
	}

	[Fact]
	public void Case2WithoutALoadedAdOpensAtTheLoadTimeAndScene7OpensLevelSelect() {
		Loading(2, 7, false);
		// Scene 7 opens level select in place of a level.
		OpensAt(3, "ChoseLevel");
		Assert.Equal(0, MyAdsManager.GetNumAdsShow());
	}

	[Fact]
	public void Case3HidesTheCanvasShowsTheAdAndOpensTheLevelAtOnce() {
		GameObject canvas = Loading(3);
		Host.Frame();
		Assert.False(canvas.activeSelf);
		Assert.Equal("Man3", Application.loadedLevelName);
		Assert.Equal(1, MyAdsManager.interstitial.shows);
	}

	[Fact]
	public void NoAdIsShownAfterFour() {
		Loading(3);
		// Four shows are asked for before the first frame; the one case 3 makes on that frame must
		// be refused, so shows stays 4.
		for (int i = 0; i < 4; i++) MyAdsManager.ShowInterStitial();
		Host.Frame();
		Assert.Equal(4, MyAdsManager.interstitial.shows);
	}

	[Fact]
	public void Case1BringsTheCanvasBackHalfASecondAfterTheAdThenCountsTheLoadTime() {
		GameObject canvas = Loading(1);
		Host.Frame();
		Assert.False(canvas.activeSelf);
		Assert.Equal(1, MyAdsManager.interstitial.shows);
		// The canvas comes back 0.5 s after the ad, and the 3 s load time is counted from there.
		Host.Run(0.5f);
		Assert.True(canvas.activeSelf);
		OpensAt(3, "Man3");
	}

	[Fact]
	public void Case1WithoutALoadedAdCountsTheLoadTimeAtOnce() {
		GameObject canvas = Loading(1, 3, false);
		Host.Frame();
		Assert.True(canvas.activeSelf);
		OpensAt(3, "Man3");
	}
}
