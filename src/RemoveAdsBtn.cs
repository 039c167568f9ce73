/*
 * Hides the RemoveAds object each frame once the RemovedAds preference is 1.
 */
using UnityEngine;

public class RemoveAdsBtn : MonoBehaviour
{
    public GameObject RemoveAds;

    void Update()
    {
        if (PlayerPrefs.GetInt("RemovedAds") == 1 && RemoveAds.activeSelf)
        {
            RemoveAds.SetActive(false);
        }
    }
}
