// Stand-ins for Stan's Assets Android Native: immersive mode, Google Analytics and AdMob are device services,
// not rebuilt: analytics events and ad calls are printed; an interstitial loads only when a test calls LoadedForTest.
using System;
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T single;
	static int generation;

	public static T instance
	{
		get
		{
			if (single == null || generation != Engine.Generation)
			{
				single = (T)new GameObject(typeof(T).Name).AddComponent(typeof(T));
				generation = Engine.Generation;
			}
			return single;
		}
	}
}

public class ImmersiveMode : SA_Singleton<ImmersiveMode>
{
	public void EnableImmersiveMode() { }
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void SendEvent(string category, string action, string label)
	{
		Console.WriteLine("analytics: " + category + " " + action + " " + label);
	}
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	bool bannerShown;
	bool interstitialLoaded;

	public event Action OnInterstitialLoaded;

	public void ShowBanner() { if (!bannerShown) Console.WriteLine("admob: show banner"); bannerShown = true; }

	public void HideBanner() { if (bannerShown) Console.WriteLine("admob: hide banner"); bannerShown = false; }

	public void LoadInterstitialAd() { Console.WriteLine("admob: load interstitial (none loads)"); }

	public void ShowInterstitialAd()
	{
		Console.WriteLine(interstitialLoaded ? "admob: show interstitial" : "admob: show interstitial (none loaded)");
		interstitialLoaded = false;
	}

	// Only a test's own call: the ad network never answers here.
	public void LoadedForTest()
	{
		interstitialLoaded = true;
		OnInterstitialLoaded?.Invoke();
	}
}
