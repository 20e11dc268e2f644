// A plain stand-in for the interstitial ad service behind the "admob" object: it reports each call and shows no ad.
using UnityEngine;

public class InterstitialAds : MonoBehaviour
{
	void RequestInterstitial ()
	{
		print ("admob: RequestInterstitial");
	}

	void ShowInterstitial ()
	{
		print ("admob: ShowInterstitial");
	}
}
