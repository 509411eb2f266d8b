using System;
using UnityEngine;
using Xunit;

public class RemoteTests : Play {
	/// <summary>
	/// First settings file as pipe-separated key=value pairs; useCase lets a test put a non-numeric
	/// case in.
	/// </summary>
	static string First(string useCase = "3") {
		return "privacy=on|policy=off|case=" + useCase + "|load=4|show=1|ads=on|adsList=A|image=on|imageList=" + Promo("com.first");
	}
	// A promo image that a tap opens through ButtonNotUI.
	static GameObject PromoImage(bool isFirst) {
		GameObject o = Button("promo");
		XmlImage image = o.AddComponent<XmlImage>();
		image.myXmlImage = o.AddComponent<SpriteRenderer>();
		image.isFirst = isFirst;
		o.AddComponent<ButtonNotUI>().mess = "gotoLink";
		return o;
	}

	[Fact]
	public void BothSettingsFilesAreReadIntoThePolicyThePromoImagesAndTheInAppAds() {
		// The second argument is the second settings file; its values are checked only after the
		// three-second run.
		LoadRemotePolicy policy = App(First(), "ads=off|adsList=B|image=on|imageList=" + Promo("com.end"));
		LoadXmlImage images = policy.GetComponent<LoadXmlImage>();
		LoadAdsInApp ads = policy.GetComponent<LoadAdsInApp>();
		Assert.Equal(new[] { 3, 4, 1 }, new[] { policy.caseToUse, policy.loadTime, policy.showTime });
		Assert.Equal(LoadRemotePolicy.ParentsControl.On, policy.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.Off, policy.PolicyShow);
		Assert.Equal("com.first", images.GooglePlayId);
		Assert.Equal(1, images.mySprite.texture.width);
		Assert.True(ads.isOn);
		Assert.Equal("A", ads.list);
		// The second file is not applied yet here, so the end sprite is still null.
		Assert.Null(images.mySpriteEnd);
		Host.Run(3);
		Assert.Equal("com.end", images.GooglePlayIdEnd);
		Assert.NotNull(images.mySpriteEnd);
		Assert.False(ads.isOnEnd);
		Assert.Equal("B", ads.listEnd);
	}

	[Fact]
	public void AFailedRequestKeepsTheDefaults() {
		LoadRemotePolicy policy = App();
		Host.Run(3);
		// With no settings text the policy keeps case 2, load 5, show 2, privacy Off and policy
		// On.
		Assert.Equal(new[] { 2, 5, 2 }, new[] { policy.caseToUse, policy.loadTime, policy.showTime });
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, policy.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
	}

	[Fact]
	public void ANonNumericCaseStopsBeforeTheFlags() {
		LoadRemotePolicy policy = App(First("two"));
		// The FormatException must be the only error; it is cleared so it does not stay in
		// Host.errors after this test.
		Assert.IsType<FormatException>(Assert.Single(Host.errors));
		Host.errors.Clear();
		// Privacy and policy come before case in the string yet keep their defaults, so flags are
		// applied only after the case parses.
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, policy.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
		Assert.Null(policy.GetComponent<LoadXmlImage>().mySprite);
	}

	static GameObject Privacy() {
		RemoteControlPolicy control = Obj().AddComponent<RemoteControlPolicy>();
		control.BtPrivacy = Obj("privacy");
		control.PopUpPolicy_destroy = Obj("popup");
		Host.Frame();
		return control.BtPrivacy;
	}

	[Fact]
	public void PrivacyButtonAndPolicyPopupFollowTheFlagsAndTheConnection() {
		LoadRemotePolicy policy = App(First());
		GameObject privacy = Privacy();
		Assert.True(privacy.activeSelf);
		// Deleting the connect file and going unreachable makes both connection checks fail, which
		// hides the button after three seconds.
		System.IO.File.Delete(new Uri(policy.GetComponent<TestConnect>().url).LocalPath);
		Application.internetReachability = NetworkReachability.NotReachable;
		Host.Run(3);
		Assert.False(privacy.activeSelf);
		Write("connect.txt", "ok");
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Host.Run(3);
		Assert.True(privacy.activeSelf);
		// With policy=off the popup is destroyed.
		Assert.Null(GameObject.Find("popup"));
		policy.BtPrivacyShow = LoadRemotePolicy.ParentsControl.Off;
		Host.Frame();
		Assert.False(privacy.activeSelf);
		policy.gameObject.SetActive(false);
		Privacy();
		App(First(), connected: false);
		Assert.False(Privacy().activeSelf);
	}

	[Fact]
	public void PromoImageShowsTheLoadedSpriteAndATapOpensItsStorePage() {
		LoadXmlImage images = App(First()).GetComponent<LoadXmlImage>();
		GameObject promo = PromoImage(true);
		Host.Frame();
		Assert.Same(images.mySprite, SpriteOf(promo));
		Host.Tap(promo);
		Host.Frame();
		// The store link is built from the loaded GooglePlayId, and the promo object is gone after
		// the tap.
		Assert.Equal(new[] { "market://details?id=com.first" }, Host.urls);
		Assert.Null(GameObject.Find("promo"));
	}

	[Fact]
	public void PromoImageHidesWithoutDataOrOffline() {
		App(First());
		// With isFirst false and no end image loaded, the promo hides.
		GameObject promo = PromoImage(false);
		Host.Frame();
		Assert.False(promo.activeSelf);
		Application.internetReachability = NetworkReachability.NotReachable;
		promo = PromoImage(true);
		Host.Frame();
		Assert.False(promo.activeSelf);
	}

	[Fact]
	public void MoreGameOpensTheAddressAndTakesTapsAgainAndTheBannerShowsUntilADialogHidesIt() {
		App();
		Obj("Main Camera").AddComponent<FullScreen>();
		GameObject more = Button();
		more.AddComponent<ItemController>().curentState = ItemController.State.MoreGame;
		Host.Frame();
		Assert.True(MyAdsManager.banner.shown);
		Host.Tap(more);
		Assert.Equal(new[] { "market://more" }, Host.urls);
		Assert.True(more.collider2D.enabled);
		StartDialog dialog = Obj().AddComponent<StartDialog>();
		dialog.sub = Obj();
		dialog.checkbanner = true;
		Host.Frame();
		Assert.False(MyAdsManager.banner.shown);
	}
}
