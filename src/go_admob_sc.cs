/*
 * Start subscribes to the ad controller's interstitial event, which sets Ana.gecis_m to 1; other
 * handlers show or hide the banner, and MyRate opens the store once and saves Ana.set_rate.
 */
using UnityEngine;

public class go_admob_sc : MonoBehaviour {

	void Start()
	{
		AndroidAdMobController.instance.OnInterstitialLoaded += InterstitialLoaded;
	}

	void InterstitialLoaded()
	{
		Ana.gecis_m = 1;
	}

	void Show()
	{
		AndroidAdMobController.instance.ShowBanner();
	}

	void Hide()
	{
		AndroidAdMobController.instance.HideBanner();
	}

	void MyRate()
	{
		if(Ana.set_rate!=0)return;
		Application.OpenURL("market://details?id=com.Cybevex.DragonSimulator");
		Ana.set_rate=1;
		Ana.SaveSet();
	}
}
