// Stand-in for the nend ad SDK's interstitial (NendUnityPlugin.AD): no ad is fetched; as with the SDK,
// a Load finishes later (here after the frame's updates) and raises AdLoaded, and Show before that
// shows nothing. What happens is reported through Engine.Report so the host's "show" can print it.
using System;
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdInterstitial
	{
		static NendAdInterstitial instance;
		int shown;
		bool loaded;
		public static NendAdInterstitial Instance => instance ??= new NendAdInterstitial();
		public event EventHandler<NendAdInterstitialLoadEventArgs> AdLoaded;
		public void Load(string apiKey, string spotId)
		{
			loaded = false;
			Engine.Report("interstitial ad", "loading (spot " + spotId + ")");
			Action done = null;
			done = () =>
			{
				Engine.AfterUpdate -= done;
				loaded = true;
				Engine.Report("interstitial ad", "loaded (spot " + spotId + ")");
				AdLoaded?.Invoke(this, new NendAdInterstitialLoadEventArgs());
			};
			Engine.AfterUpdate += done;
		}
		public void Show() => Engine.Report("interstitial ad", loaded ? "shown " + ++shown + (shown == 1 ? " time" : " times") : "not shown (not loaded yet)");
	}

	public class NendAdInterstitialLoadEventArgs : EventArgs { }
}
