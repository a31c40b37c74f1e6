// Stand-in for the display ad SDK's AdController: no ad network is reached and no ad is shown
// here; each call prints what was asked.
using UnityEngine;

public class AdController
{
	public const int TYPE_DISPLAY = 1;

	public static void initAdWithSectionId(string sectionId, int type)
	{
		Debug.Log("ad: section " + sectionId + ", type " + type);
	}

	public static void loadAd()
	{
		Debug.Log("ad: load");
	}
}
