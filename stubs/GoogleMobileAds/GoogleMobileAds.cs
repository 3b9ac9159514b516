// Stand-ins for the Google Mobile Ads plugin's client types that GoogleMobileAdsClientFactory
// names: not the plugin. No ad is loaded or shown.
namespace GoogleMobileAds.Common {
	public interface IAdListener {
	}

	public interface IGoogleMobileAdsBannerClient {
	}

	public interface IGoogleMobileAdsInterstitialClient {
	}
}

namespace GoogleMobileAds.Android {
	using GoogleMobileAds.Common;

	public class AndroidBannerClient : IGoogleMobileAdsBannerClient {
		public AndroidBannerClient(IAdListener listener) {
		}
	}

	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient {
		public AndroidInterstitialClient(IAdListener listener) {
		}
	}
}
