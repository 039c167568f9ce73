/*
 * Holds static ad state that rewarded-video code reads: whether the ad library has reported
 * initialization, a persisted remove-ads setting, and a reward-consumed flag. Awake subscribes to
 * the library's success event, which sets the initialization flag.
 */
using UnityEngine;


public class PluginsInitialization : MonoBehaviour
{
    public static bool isPluginInitialized = false;
    public static bool isRemoveAds
    {
        // Stored as 1 or 0; a missing key reads as false.
        get { return PlayerPrefs.GetInt("RemovedAds", 0) == 1; }
        set { PlayerPrefs.SetInt("RemovedAds", value?1:0); }
    }
    public static bool isRewarded;

    public static bool isConsent;

    private void Awake()
    {
        
        
        RegisterEvents();
    }
	
	
	
	private void RegisterEvents()
    {
        ConsoliAds.onConsoliAdsInitializationSuccess += onConsoliAdsInitialization;
    }

	private void onConsoliAdsInitialization()
    {
        isPluginInitialized = true;
        Debug.Log("Plugins Initialized Successfully.....!!!");
	}
}
