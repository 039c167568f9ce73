/*
 * Keeps the panels, a static handle to the last awakened instance, level unlocks in PlayerPrefs
 * and reward time.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public GameObject[] panels;
    public float rewardSeconds = 30;
    public float timeLeft;

    void Awake()
    {
        instance = this;
    }

    public void UnlockLevel()
    {
        // A missing key counts as 1, so the first call stores 2.
        PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels", 1) + 1);
    }

    public void HideDialogue(int index)
    {
        panels[index].SetActive(false);
    }

    public void ExtraTime()
    {
        timeLeft += rewardSeconds;
    }
}
