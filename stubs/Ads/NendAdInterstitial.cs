// Stand-in for the nend ad SDK's interstitial (NendUnityPlugin.AD): no ad is fetched; Load and Show
// are reported through Engine.Report so the host's "show" can print them.
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdInterstitial
	{
		static NendAdInterstitial instance;
		int shown;
		public static NendAdInterstitial Instance => instance ??= new NendAdInterstitial();
		public void Load(string apiKey, string spotId) => Engine.Report("interstitial ad", "loaded (spot " + spotId + ")");
		public void Show() => Engine.Report("interstitial ad", "shown " + ++shown + (shown == 1 ? " time" : " times"));
	}
}
