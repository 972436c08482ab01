// Stand-in for the ad service: no ad is fetched or shown. It logs each interstitial that it is
// asked to show, and counts them.
using UnityEngine;

namespace AppAdvisory.Ads
{
	public class AdsManager
	{
		public static AdsManager instance = new AdsManager();
		public int interstitialsShown;

		public void ShowInterstitial()
		{
			interstitialsShown++;
			Debug.Log("Ad: interstitial " + interstitialsShown);
		}
	}
}
