// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest: the game shows no ad.
namespace GoogleMobileAds.Api {

	public class AdSize {}

	public class AdRequest {}
}
