// Stand-in for GoogleAdsTwo, the component that wraps the ad service, which is not rebuilt here:
// it keeps whether an interstitial is loaded, shows one only when it is, and prints what it does.
using UnityEngine;

public class GoogleAdsTwo : MonoBehaviour
{
	bool interstitialLoaded;

	// The engine starts it with the scene: the first interstitial is requested then.
	void Start() { RequestInterstitial(); }

	public void RequestInterstitial()
	{
		interstitialLoaded = true;
		Debug.Log("ads: interstitial requested and loaded");
	}

	public void ShowInterstitial()
	{
		Debug.Log(interstitialLoaded ? "ads: interstitial shown" : "ads: no interstitial loaded, none shown");
		interstitialLoaded = false;
	}
}
