// A plain stand-in for the ConsoliAds ad SDK: no ad network; every rewarded video counts as watched to the end.
using System;
using UnityEngine;

public class ConsoliAds : MonoBehaviour
{
    public static ConsoliAds Instance;
    public static Action onConsoliAdsInitializationSuccess, onRewardedVideoAdCompletedEvent;

    void Start()
    {
        Instance = this;
        onConsoliAdsInitializationSuccess?.Invoke();
    }

    public void LoadRewarded(int index)
    {
        Debug.Log("Rewarded video " + index + " loaded");
    }

    public void ShowRewardedVideo(int index)
    {
        Debug.Log("Rewarded video " + index + " shown");
        onRewardedVideoAdCompletedEvent?.Invoke();
    }
}
