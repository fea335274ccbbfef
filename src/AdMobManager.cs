using UnityEngine;

/// <summary>
/// Ad stand-in for the banner ad service: no ad network is called. showBanner/hideBanner only
/// report what a player would see (banner shown or hidden).
/// </summary>
public class AdMobManager : MonoBehaviour {

	static AdMobManager instance;
	public bool isBannerShown = false;

	void Awake () {
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void showBanner () {
		isBannerShown = true;
		Engine.Report("banner", "shown");
	}

	public void hideBanner () {
		isBannerShown = false;
		Engine.Report("banner", "hidden");
	}
}
