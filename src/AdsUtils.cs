using UnityEngine;

/// <summary>
/// The ad banner, through the ad SDK.
/// </summary>
public class AdsUtils
{
	public static void InitAds()
	{
		AdBanner.Init();
	}

	public static void ShowAds()
	{
		AdBanner.Show();
	}

	public static void HideAds()
	{
		AdBanner.Hide();
	}

	public static void RequestFreshAd()
	{
		AdBanner.Request();
	}
}
