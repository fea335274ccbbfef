using UnityEngine;

/// <summary>
/// Ad stand-in for the banner ad service: no ad network is called. showBanner/hideBanner only
/// report what a player would see (banner shown or hidden).
/// </summary>
public class AdMobManager : MonoBehaviour {

	static AdMobManager instance;

	void Awake () {
		SceneCotrol.keepOne(this, ref instance);
	}

	public void showBanner () {
		Engine.Report("banner", "shown");
	}

	public void hideBanner () {
		Engine.Report("banner", "hidden");
	}
}
