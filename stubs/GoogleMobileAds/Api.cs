// Stand-ins for the Mobile Ads plugin's request and size types, named by the ad client interfaces
// under src/. Nothing calls any of their members, so they are empty.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}
}
