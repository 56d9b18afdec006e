// Stand-in for the ad networks: it shows no ad, it prints which was asked for.
using UnityEngine;

public class AdsHandler
{
	public static AdsHandler Instance { get; } = new AdsHandler();

	public void ShowUnityAd() => Debug.Log("ad: Unity");
	public void ShowChartbost() => Debug.Log("ad: Chartboost");
	public void ShowIntestitial() => Debug.Log("ad: interstitial");
}
