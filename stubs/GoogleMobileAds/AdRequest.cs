// Stand-in for the AdMob plugin's AdRequest (the plugin is not here and no registry serves it):
// the plugin's client interfaces name it, and no member of it is called.
namespace GoogleMobileAds.Api {
	public class AdRequest {
	}
}
