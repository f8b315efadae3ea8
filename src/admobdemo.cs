/*
 * Wraps the Admob singleton. Start subscribes banner and interstitial handlers, initialises with
 * two ad unit ids, and can show a top banner. OnDestroy removes the same handlers so the singleton
 * no longer calls this object.
 */
using UnityEngine;


using admob;

public class admobdemo : MonoBehaviour {
	
	
	public bool XShowBannerOnStart;



	void Start () {

		Admob.Instance ().bannerEventHandler += onBannerEvent;
		Admob.Instance().interstitialEventHandler+= onInterstitialEvent;
		Admob.Instance ().initAdmob ("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID");
		if (XShowBannerOnStart) {
			XShowBanner ("Top");
		}
		
		
		
	}
	
	void OnDestroy () {
		Admob.Instance ().bannerEventHandler -= onBannerEvent;
		Admob.Instance ().interstitialEventHandler -= onInterstitialEvent;
	}
	
	public void XShowBanner(string XBannerPosition) {
		// Both an empty string and "Bottom" place the banner at the bottom, "Top" places it at the
		// top, and any other text shows nothing.
		if (XBannerPosition == "Bottom" || XBannerPosition == string.Empty) {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0);
		}
		if (XBannerPosition == "Top") {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0);
		}

		
	}
	
	public void XHideBanner() {
		Admob.Instance ().removeBanner ();
		
		
	}


	
	
	
	
	public void XShowInterstitial() {
		
		Admob ad = Admob.Instance ();
		
		// When the interstitial is not ready, this only starts a load. onInterstitialEvent then
		// shows the ad when the onAdLoaded event arrives.
		if (ad.isInterstitialReady ()) {
			ad.showInterstitial();
		} else {
			ad.loadInterstitial();
		}
	}
	
	
	private void onInterstitialEvent(string eventName, string msg) {
		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
		// Any load reported to this handler shows the interstitial immediately, not only loads
		// started by XShowInterstitial.
		if (eventName == AdmobEvent.onAdLoaded) {
			Admob.Instance().showInterstitial();
		}
	}

	private void onBannerEvent(string eventName, string msg) {
		Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
	}
}
