// Plain stand-in for the Unity Ads SDK (UnityEngine.Advertisements): unsupported here, never ready,
// and it shows nothing.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return false; } }
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return false; }
		public static void Show() { }
	}
}
