// Stand-in for the Chartboost SDK's Chartboost and CBLocation: no ad network is reached and no ad
// is shown here; each call prints what was asked, and a show reports InternetUnavailable.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost: cache interstitial at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Show("interstitial", location);
		}

		public static void cacheMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost: cache more apps at " + location);
		}

		public static void showMoreApps(CBLocation location)
		{
			Show("more apps", location);
		}

		static void Show(string what, CBLocation location)
		{
			Debug.Log("Chartboost: show " + what + " at " + location + " failed: " + CBImpressionError.InternetUnavailable);
		}
	}
}
