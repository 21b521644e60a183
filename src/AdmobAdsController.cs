/*
 * Keeps one persistent ad controller reachable through the static Instance and gives callers
 * banner, interstitial and rewarded-video entry points plus handlers for ad events. In the shown
 * code the request, show and banner methods have empty bodies. IsInterstitialLoaded always reports
 * false and IsRewardVideoLoaded always reports true, so AdsTest never takes this controller's
 * interstitial path. ShowRewardBasedVideo stores the caller's callback in callBack, and
 * HandleRewardBasedVideoLoaded later invokes it with false; the other handlers only print their
 * event name.
 */
using UnityEngine;
using System;

public class AdmobAdsController : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; it stays null until then, so anything reading it
    /// earlier gets null.
    /// </summary>
    public static AdmobAdsController Instance;

    [SerializeField]
    string AdmobAppID;
    [SerializeField]
    string bannerAndroid, bannerIOS;
    [SerializeField]
    string interstitialAndroid, interstitialIOS;
    [SerializeField]
    string rewardAndroid, rewardIOS;

    /// <summary>
    /// Holds the last callback passed to ShowRewardBasedVideo; each call overwrites it, so only the
    /// most recent caller hears from HandleRewardBasedVideoLoaded.
    /// </summary>
    System.Action<bool> callBack;

    void Awake()
    {
        // A second copy, for example from reloading the scene that holds this object, destroys its
        // own GameObject so Instance keeps pointing at the first one.
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            Instance = this;
            // Keeps the object alive across scene loads, which the duplicate check above relies
            // on.
            DontDestroyOnLoad(this.gameObject);
        }
    }

    // Use this for initialization
    public void Start()
    {
    }
    public bool IsInterstitialLoaded()
    {
        return false;
    }

    public bool IsRewardVideoLoaded()
    { 
        return true;
    }

    public void RequestBanner()
    {
    }

    public void DestroyBanner()
    {
    }

    public void HideBanner()
    {
    }
    public void RequestInterstitial()
    {
    }

    public void RequestRewardBasedVideo(System.Action<bool> callBack = null)
    {
    }

    public void ShowInterstitial()
    {
    }

    public void ShowRewardBasedVideo(System.Action<bool> callBack = null)
    {
        // Stored before the request so the loaded handler can reach the callback later.
        this.callBack = callBack;
        print("Reward based video ad is not ready yet");
        RequestRewardBasedVideo(callBack);
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // Asks for the next interstitial as soon as one closes, so one can be ready for the next
        // ShowInterstitial.
        RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion
    

    #region NativeExpressAd callback handlers
    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdOpened event received");
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdClosed event received");
    }
    
    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLeftApplication event received");
    }
    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
            print("HandleRewardBasedVideoLoaded event received");
            // Needs callBack to have been set to a non-null delegate by ShowRewardBasedVideo
            // before this event fires; the caller receives false here.
            callBack(false);
        
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion
}
