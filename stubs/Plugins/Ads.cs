// Stand-in for the ad services (Google Mobile Ads and Chartboost): not rebuilt. It records what the
// game asks for and shows nothing.
using System;
using System.Collections.Generic;

public static class GoogleMobileAdsDemoScript
{
	/// <summary>Host side: interstitials requested and shown.</summary>
	public static int requests, shows;

	public static void RequestInterstitial ()
	{
		requests++;
	}

	public static void ShowInterstitial ()
	{
		shows++;
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		/// <summary>Host side: the locations cached and shown, in order.</summary>
		public static readonly List<CBLocation> cached = new List<CBLocation> (), shown = new List<CBLocation> ();

		public static void cacheInterstitial (CBLocation location)
		{
			cached.Add (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			shown.Add (location);
		}
	}
}
