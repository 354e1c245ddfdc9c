/*
 * Declares an ad loader client contract, along with enums for native ad type, ad position and
 * gender. A caller passes an AdRequest to LoadAd. The client then raises one of two events: one
 * when a custom native template ad has loaded, and one when the load fails.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common{
	public interface IAdLoaderClient
	{
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		void LoadAd(AdRequest request);
	}
}

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Enum specifying the type of native ad being requested.
	/// </summary>
	public enum NativeAdType
	{
		CustomTemplate,
	}
}

namespace GoogleMobileAds.Api{
	public enum AdPosition
	{
		Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center
	};
}

namespace GoogleMobileAds.Api{
	public enum Gender
	{
		Unknown,
		Male,
		Female,
	}
}
