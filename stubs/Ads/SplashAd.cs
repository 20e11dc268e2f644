// A plain stand-in for the splash ad service: it reports the call and shows no ad.
using UnityEngine;

public class SplashAd : MonoBehaviour
{
	void StartAppShowSplash ()
	{
		print ("splash: StartAppShowSplash");
	}
}
