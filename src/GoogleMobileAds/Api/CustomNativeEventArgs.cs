/*
 * Event payload that hands a CustomNativeTemplateAd to its subscribers.
 */
using System;
namespace GoogleMobileAds.Api{
using GoogleMobileAds.Api;
public class CustomNativeEventArgs : EventArgs
{
	public CustomNativeTemplateAd nativeAd { get; set; }
}
}
