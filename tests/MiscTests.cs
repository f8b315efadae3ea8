/*
 * Covers four small scripts: the part painter choosing a material by exact name, the ad demo
 * mapping banner-position strings and showing interstitials, the rate button opening its store
 * link, and the main-menu and garage-canvas buttons.
 */
using UnityEngine;
using Xunit;

public class MiscTests : Scene
{
	[Fact]
	public void APartIsPaintedWithTheNamedFinishAndAnUnknownNameChangesNothing()
	{
		var paint = Open<XPaintMe>();
		var part = paint.XPartToPaint1.GetComponent<Renderer>();
		paint.XPaintMeNow("XChrome");
		Assert.Same(paint.XChrome, part.material);
		paint.XPaintMeNow("XSunlight");
		Assert.Same(paint.XSunlight, part.material);
		// Names are matched case-sensitively, so a lowercase name or null leaves the last material
		// in place.
		paint.XPaintMeNow("xchrome");
		paint.XPaintMeNow(null);
		Assert.Same(paint.XSunlight, part.material);
	}

	[Fact]
	public void BannerPlacesAndInterstitials()
	{
		var ads = Open<admobdemo>();
		var admob = global::admob.Admob.Instance();
		ads.XShowBanner("Top");
		Assert.Equal(global::admob.AdPosition.TOP_CENTER, admob.banner);
		ads.XHideBanner();
		Assert.Null(admob.banner);
		// An empty position and Bottom both give bottom centre, while Left shows no banner at all.
		ads.XShowBanner("");
		Assert.Equal(global::admob.AdPosition.BOTTOM_CENTER, admob.banner);
		ads.XHideBanner();
		ads.XShowBanner("Bottom");
		Assert.Equal(global::admob.AdPosition.BOTTOM_CENTER, admob.banner);
		ads.XHideBanner();
		ads.XShowBanner("Left");
		Assert.Null(admob.banner);

		// The first call is counted as shown even with no interstitial ready; after one is marked
		// ready, the next call is counted and clears the ready flag.
		ads.XShowInterstitial();
		Assert.Equal(1, admob.interstitialsShown);
		admob.interstitialReady = true;
		ads.XShowInterstitial();
		Assert.Equal(2, admob.interstitialsShown);
		Assert.False(admob.interstitialReady);
	}

	[Fact]
	public void RateOpensTheStoreLink()
	{
		var rate = Open<RateApp>();
		rate.Rate();
		Assert.Equal(new[] { rate.storeLinkURL }, Engine.UrlsOpened);
	}

	[Fact]
	public void MainMenuAndGarageLinks()
	{
		Open<XGameControl>().XQuitToMainMenuButton();
		Assert.Equal("XMainMenuScene", LastLevel);
		var canvas = Open<XGarageCanvas>();
		canvas.XEnterGarage();
		Assert.Equal("XGarageScene", LastLevel);
		// Declining the garage only hides the canvas object and requests no level.
		canvas.XDontEnterGarage();
		Assert.False(canvas.gameObject.activeSelf);
	}
}
