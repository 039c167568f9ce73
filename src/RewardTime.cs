/*
 * Grants extra time through UIManager whenever a rewarded video completes, listening only while
 * enabled.
 */
using UnityEngine;

public class RewardTime : MonoBehaviour
{
    void OnEnable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent += ExtraTime;
    }

    private void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= ExtraTime;
    }

    public void ExtraTime()
    {
        UIManager.instance.ExtraTime();
    }
}
