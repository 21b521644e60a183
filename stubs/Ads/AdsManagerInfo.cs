// Stand-in for the publisher's ad bridge, an ad service that is not rebuilt: it shows no ad, logs
// each request and message, and hands control straight back.
using System;
using UnityEngine;

public class AdsManagerInfo
{
	public static AdsManagerInfo Instance { get; } = new AdsManagerInfo();

	/// <summary>Asks for an interstitial; none is shown, and the callback runs at once.</summary>
	public void AddInsertScreenAds(Action onClosed)
	{
		Debug.Log("[Ads] interstitial requested (stand-in: no ad shown)");
		onClosed?.Invoke();
	}

	public void ReceiveJavaMessage(string message)
	{
		Debug.Log("[Ads] message: " + message);
	}
}
