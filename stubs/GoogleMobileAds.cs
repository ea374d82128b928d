// Plain stand-in for the Google Mobile Ads (AdMob) SDK: it loads and shows no ad, and keeps what it
// was asked: the banner's position, the request's child-directed flag, shown or hidden.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder TagForChildDirectedTreatment(bool value)
			{
				request.childDirected = value;
				return this;
			}

			public AdRequest Build() { return request; }
		}
	}

	public class BannerView
	{
		public readonly AdPosition position;
		public AdRequest request;
		public bool shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.position = position; }
		public void LoadAd(AdRequest request) { this.request = request; }
		public void Show() { shown = true; }
		public void Hide() { shown = false; }
	}

	public class InterstitialAd
	{
		public AdRequest request;
		public int shown;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { this.request = request; }
		public void Show() { shown++; }
	}

	public class CustomNativeTemplateAd { }
}
