using UnityEngine;
using ChartboostSDK;

public class CharboostAdCall : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Caches an interstitial, then asks to show it, both at the default location, each time
		// this object starts.
		Chartboost.cacheInterstitial(CBLocation.Default);
		 Chartboost.showInterstitial(CBLocation.Default);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
