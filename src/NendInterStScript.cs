using UnityEngine;
using NendUnityPlugin.AD;

public class NendInterStScript : MonoBehaviour
{
    private NendAdInterstitial NendAdInterstitial;

    /// <summary>
    /// Runs once per scene load, so the interstitial is requested only then.
    /// </summary>
    void Start()
    {
        NendAdInterstitial.Instance.Load("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");
        NendAdInterstitial.Instance.Show();
    }
    void Update() {

    }
}
