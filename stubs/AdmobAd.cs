// Plain stand-in for the AdMob plug-in, an ad service: with no ad network here, a requested interstitial is ready at once.
using UnityEngine;

public class AdmobAd {
	static AdmobAd instance = new AdmobAd();
	bool loaded;

	public static AdmobAd Instance () { return instance; }

	public void LoadInterstitialAd (bool value) {
		loaded = true;
		Debug.Log("Interstitial ad loaded");
	}

	public void ShowInterstitialAd () {
		if (loaded) Debug.Log("Interstitial ad shown");
		loaded = false;
	}
}
