/*
 * Loads and shows a rewarded video for the ad slot `index`, and grants its reward when the ad
 * library reports completion. Showing clears `isRewarded`; granting sets it, so repeated
 * completion events grant once.
 */
using UnityEngine;

public class RewardedVideo : MonoBehaviour
{
	public int index;
	 

    private void OnEnable()
    {
        if (PluginsInitialization.isPluginInitialized)
        {
            ConsoliAds.Instance.LoadRewarded(index);
        }
        
        // Subscribed while enabled; OnDisable removes the handler.
        ConsoliAds.onRewardedVideoAdCompletedEvent += GiveReward;

        
    }

    public void showRewardedVideo()
    {


        if (PluginsInitialization.isPluginInitialized)
        {
            
            ConsoliAds.Instance.ShowRewardedVideo(index);

            PluginsInitialization.isRewarded = false;
        }
        
    }
    public void GiveReward()
    {
        if (!PluginsInitialization.isRewarded)
        {
			// The level unlocks only if panel 2 is active.
			if( UIManager.instance.panels[2].activeSelf)
			{
				UIManager.instance.UnlockLevel();
			}
			UIManager.instance.HideDialogue(10);
            
            
            PluginsInitialization.isRewarded = true;
        }
       
    }

    private void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= GiveReward;
    }
}
