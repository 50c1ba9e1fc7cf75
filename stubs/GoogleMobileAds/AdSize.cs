// Stand-in for the AdMob plugin's AdSize (the plugin is not here and no registry serves it): the
// plugin's banner client interface names it, and no member of it is called.
namespace GoogleMobileAds.Api {
	public class AdSize {
	}
}
