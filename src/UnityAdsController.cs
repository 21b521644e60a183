/*
 * Keeps one ad controller alive across scene loads and answers ad calls from gameplay code. A
 * rewarded-video request stores the caller's callback in a shared field and invokes it with true
 * at once. The loaded checks return fixed values.
 */
using UnityEngine;
using System;

public class UnityAdsController : MonoBehaviour
{
    public static UnityAdsController Instance;
    string gameId = "YOUR_GAME_ID";   //Android平台的GameId
    const string SkippablePlacementId = "video";
    const string RewardedPlacementId = "rewardedVideo";
    bool enableTestMode = false;

    Action<bool> callBack;
    void Awake()
    {
        // A later copy, such as one from a reloaded scene, destroys its own GameObject, so
        // Instance keeps pointing at the first one.
        if(Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        Instance = this;

        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
    }


    public void ShowInterstitial()
    {

    }

    /// <summary>
    /// 播放激励视频，可传回调方法
    /// </summary>
    public void ShowRewardBasedVideo(Action<bool> callBack = null)
    {

        // A later call replaces this field, which HandleRewardedAdShowResult reads; with null the
        // result is only logged.
        this.callBack = callBack;
        HandleRewardedAdShowResult();
    }

    public void RequestRewardBasedVideo(Action<bool> callBack = null)
    {

    }

    public void RequestInterstitial(Action<bool> callBack = null)
    {

    }

    public void DestroyBanner()
    {

    }


    public void HideBanner()
    {
    }

    public void RequestBanner()
    {
       
    }


    /// <summary>
    /// 插屏是否已经加载完成
    /// </summary>
    public bool IsInterstitialLoaded()
    {
        return  false;
    }

    /// <summary>
    /// 激励视频是否加载完成
    /// </summary>
    public bool IsRewardVideoLoaded()
    {
        return true;
    }

   
    private void HandleInterstitialShowResult()
    {
        Debug.Log("The ad was successfully shown.");
    }

    private void HandleRewardedAdShowResult()
    {
        Debug.Log("The ad was successfully shown.  看视频");
        callBack?.Invoke(true);
    }
}
