using UnityEngine;
using NendUnityPlugin.AD;

public class NendInterStScript : MonoBehaviour
{
    private NendAdInterstitial NendAdInterstitial;

    /// <summary>
    /// Runs once per scene load, so the interstitial is requested only then; it is shown once loaded.
    /// </summary>
    void Start()
    {
        NendAdInterstitial.Instance.AdLoaded += OnFinishLoadInterstitialAd;
        NendAdInterstitial.Instance.Load("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");
    }
    void OnFinishLoadInterstitialAd(object sender, NendAdInterstitialLoadEventArgs args)
    {
        NendAdInterstitial.Instance.Show();
    }
    void OnDestroy()
    {
        NendAdInterstitial.Instance.AdLoaded -= OnFinishLoadInterstitialAd;
    }
    void Update() {

    }
}
