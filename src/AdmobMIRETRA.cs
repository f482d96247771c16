/*
 * Touch-driven test handlers for the ad wrappers: each OnMouseDown calls AdmobMIRETRA or
 * AdmobMIRETRA_Interstitial to hide or show the banner, change its margins or layout rules, or
 * show an interstitial, then reports the action through Toast. The margin and rule handlers do
 * nothing when AdmobMIRETRA._get() returns null. Toast passes its text to Android by constructing
 * a Java object.
 */
using UnityEngine;
public class clickToHideBanner : MonoBehaviour {
	void OnMouseDown ()
	{
		AdmobMIRETRA._hideBanner();
		Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);
	}
}
public class clickToShowBanner : MonoBehaviour {
	void OnMouseDown ()
	{
		AdmobMIRETRA._showBanner();
		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
	}
}
public class clickToShowMargin : MonoBehaviour {
	void OnMouseDown ()
	{
		AdmobMIRETRA ad = AdmobMIRETRA._get();
		if(ad!=null){
			ad.setMargins(0.3f, 0.3f);
			Toast.showText("You\'ve just clicked margin", Toast.LENGTH_SHORT);
		}
	}
}
public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown ()
	{
		AdmobMIRETRA ad = AdmobMIRETRA._get();
		if(ad!=null){
			ad.setMargins(0.1f, 0f);
			// A single bottom-alignment rule is applied after the margins, so the count passed to
			// setRules is 1.
			AdmobMIRETRA.Rules[] rules = {AdmobMIRETRA.Rules.ALIGN_PARENT_BOTTOM};
			ad.setRules(rules, 1);
			Toast.showText("You\'ve just clicked margin&align", Toast.LENGTH_SHORT);
		}
	}
}
public class clickToShowRules : MonoBehaviour {
	void OnMouseDown ()
	{
		AdmobMIRETRA ad = AdmobMIRETRA._get();
		if(ad!=null){
			// Two rules together: left edge and vertical centre. The count argument 2 matches the
			// array length.
			AdmobMIRETRA.Rules[] rules = {AdmobMIRETRA.Rules.ALIGN_PARENT_LEFT, AdmobMIRETRA.Rules.CENTER_VERTICAL};
			ad.setRules(rules, 2);
			Toast.showText("You\'ve just clicked rules", Toast.LENGTH_SHORT);
		}
	}
}
public class clicktoloadinterstitial : MonoBehaviour {
	void Start(){
		AdmobMIRETRA_Interstitial ad = AdmobMIRETRA_Interstitial._get();
		if(ad!=null){
			// The handler is subscribed once in Start, so it fires on every later AdOpened event
			// while this object lives.
			ad.OnAdOpened += callThisMethodWhenAdOpened;
		}
	}
	void OnMouseDown ()
	{
		AdmobMIRETRA_Interstitial._showInterstitialImmediately();
	}
	
	void callThisMethodWhenAdOpened(){
		Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
	}
}
public class Toast {
	public static int LENGTH_SHORT = 0;
	public static int LENGTH_LONG = 1;
	public static void showText(string message, int duration){
		// A Java object of class admob.admob is constructed with the message and the duration code
		// (0 short, 1 long). No reference is kept, and nothing is returned.
		new AndroidJavaObject("admob.admob",message,duration);
	}
}
