// Stand-in for the ConsoliAds ad SDK and its ConsoliGSSUtills helper, which can't be had here. No
// ad is shown: each request is written to the log (Debug.Log), where a test reads it back.
using UnityEngine;

public class ConsoliAds {
	public enum AdType { interstitial }

	public static readonly ConsoliAds Instance = new ConsoliAds();

	/// <summary>
	/// The store addresses that the SDK's settings would hold.
	/// </summary>
	public string rateUsURL = "com.example.cargogame";
	public string moreFunURL = "market://search?q=pub:Example";

	public void ShowAd(int sceneIndex) { Asked("ShowAd " + sceneIndex); }

	public void ShowAd(AdType type) { Asked("ShowAd " + type); }

	public void ShowBanner() { Asked("ShowBanner"); }

	public void HideBanner() { Asked("HideBanner"); }

	public void hideAllAds() { Asked("hideAllAds"); }

	public void LogScreen(string screen) { Asked("LogScreen " + screen); }

	public string RateUsURL() => rateUsURL;

	public string MoreFunURL() => moreFunURL;

	static void Asked(string request) { Debug.Log("ConsoliAds " + request); }
}

public static class ConsoliGSSUtills {
	public static void showExitDialog() { Debug.Log("ConsoliGSSUtills showExitDialog"); }
}
