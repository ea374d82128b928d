// Plain stand-in for the Chartboost SDK: it loads and shows no ad, and counts what it was asked.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static int cached, shown;
		public static void cacheInterstitial(CBLocation location) { cached++; }
		public static void showInterstitial(CBLocation location) { shown++; }
	}
}
