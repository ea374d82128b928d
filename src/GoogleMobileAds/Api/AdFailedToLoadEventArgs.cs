/*
 * Event payload carrying a single Message string for ad-load failures.
 */
using System;
namespace GoogleMobileAds.Api{
public class AdFailedToLoadEventArgs : EventArgs
{
	public string Message { get; set; }
}
}
