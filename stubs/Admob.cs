// Stand-in for the AdMob plug-in: an ad service, so no network and no real ads. It keeps the
// banner that is shown and counts the interstitials shown, so that a host or a test can read them.
namespace admob
{
	public delegate void AdmobEventHandler(string eventName, string msg);

	public enum AdSize { Banner }

	public enum AdPosition { TOP_CENTER, BOTTOM_CENTER }

	public static class AdmobEvent
	{
		public const string onAdLoaded = "onAdLoaded";
	}

	public class Admob
	{
		internal static Admob instance;

		public static Admob Instance() => instance ?? (instance = new Admob());

		public event AdmobEventHandler bannerEventHandler;
		public event AdmobEventHandler interstitialEventHandler;

		public string bannerId, interstitialId;
		/// <summary>Where the banner shows; null while none is shown.</summary>
		public AdPosition? banner;
		public bool interstitialReady;
		public int interstitialsShown;

		public void initAdmob(string bannerId, string interstitialId)
		{
			this.bannerId = bannerId;
			this.interstitialId = interstitialId;
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY) => banner = position;

		public void removeBanner() => banner = null;

		public void loadInterstitial()
		{
			interstitialReady = true;
			interstitialEventHandler?.Invoke(AdmobEvent.onAdLoaded, "");
		}

		public bool isInterstitialReady() => interstitialReady;

		public void showInterstitial()
		{
			if (!interstitialReady) return;
			interstitialReady = false;
			interstitialsShown++;
		}
	}
}
