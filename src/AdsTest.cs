/*
 * Draws one IMGUI button that shows an interstitial from whichever of the two ad controllers has
 * one loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsTest : MonoBehaviour
{

    void OnGUI()
    {
        // GUI.Button returns true only for the click event, so one click shows at most one ad even
        // though OnGUI runs several times per frame.
        if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 10, 150, 100), "Show Interstitial"))
        {
            ShowInterstitial();
        }
    }

    public void ShowInterstitial()
    {
        // When both are loaded, a coin flip picks the provider, with values below 0.5 going to
        // Admob. When only one is loaded, that one shows. When neither is, only a log line is
        // written.
        if (AdmobAdsController.Instance.IsInterstitialLoaded() && UnityAdsController.Instance.IsInterstitialLoaded())
        {
            if (Random.Range(0f, 1f) < 0.5f)
                AdmobAdsController.Instance.ShowInterstitial();
            else
                UnityAdsController.Instance.ShowInterstitial();
        }
        else if (AdmobAdsController.Instance.IsInterstitialLoaded() && !UnityAdsController.Instance.IsInterstitialLoaded())
        {
            AdmobAdsController.Instance.ShowInterstitial();
        }
        else if (!AdmobAdsController.Instance.IsInterstitialLoaded() && UnityAdsController.Instance.IsInterstitialLoaded())
        {
            UnityAdsController.Instance.ShowInterstitial();
        }
        else if (!AdmobAdsController.Instance.IsInterstitialLoaded() && !UnityAdsController.Instance.IsInterstitialLoaded())
        {
            Debug.Log("Admob & UnityAds not loaded yet");
        }
    }
}
