// Stand-in for the ad services of the "GoogleMobileAdsObj" object: prints and keeps each ad it is asked for; shows none.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public readonly List<string> asked = new List<string>();

	void ShowInterstitial()
	{
		Ask("interstitial");
	}

	void ShowBanner()
	{
		Ask("banner");
	}

	void HideBanner()
	{
		Ask("hide banner");
	}

	void show_heyzapp()
	{
		Ask("heyzap");
	}

	void Ask(string ad)
	{
		asked.Add(ad);
		Debug.Log("Ad: " + ad);
	}
}
