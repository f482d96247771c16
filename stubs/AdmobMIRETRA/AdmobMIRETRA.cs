// Stand-in for the AdmobMIRETRA ad plugin (not the plugin itself): it calls no ad network and
// prints an "ads:" line for what it would show or change.
using System;
using System.Linq;
using UnityEngine;

public class AdmobMIRETRA : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	static AdmobMIRETRA instance;
	bool? bannerShown;

	void Awake() => instance = this;

	/// <summary>The instance set in Awake; null when there is none.</summary>
	public static AdmobMIRETRA _get() => instance ? instance : null;

	public static void _hideBanner() => _get()?.hideBanner();

	public static void _showBanner() => _get()?.showBanner();

	public void hideBanner() => Banner(false);

	public void showBanner() => Banner(true);

	/// <summary>Prints only a change, as the banner stays as it is when asked again.</summary>
	void Banner(bool shown)
	{
		if (bannerShown == shown) return;
		bannerShown = shown;
		Host.Print("ads: banner " + (shown ? "shown" : "hidden"));
	}

	public void setMargins(float horizontal, float vertical) => Host.Print($"ads: banner margins {horizontal} {vertical}");

	public void setRules(Rules[] rules, int count) => Host.Print("ads: banner rules " + string.Join(" ", rules.Take(count)));
}

public class AdmobMIRETRA_Interstitial : MonoBehaviour
{
	static AdmobMIRETRA_Interstitial instance;

	/// <summary>Raised when an interstitial shows.</summary>
	public event Action OnAdOpened;

	void Awake() => instance = this;

	public static AdmobMIRETRA_Interstitial _get() => instance ? instance : null;

	public static void _showInterstitialImmediately() => _get()?.showInterstitial();

	public void showInterstitial()
	{
		Host.Print("ads: interstitial shown");
		OnAdOpened?.Invoke();
	}
}
