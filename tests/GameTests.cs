/*
 * Rebuilds the example level before every test and drives the scripts through the stub engine:
 * engine calls by SendMessage, clicks by onClick.Invoke, elapsed waits by ResumeCoroutines.
 * Printed stub output is captured so tests can check scene loads, ads and opened links. Tests run
 * one at a time since they share static state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the example start's level, with the stand-ins' static state set back.
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Find returns the first registered match, so the previous test's objects must go first.
        Object.existing.Clear();
        // Drops any handlers left by earlier tests so they don't fire again.
        ConsoliAds.onConsoliAdsInitializationSuccess = ConsoliAds.onRewardedVideoAdCompletedEvent = null;
        PluginsInitialization.isPluginInitialized = PluginsInitialization.isRewarded = false;
        PlayerPrefs.SetInt("RemovedAds", 0);
        // Starts from one unlocked level; the rewarded-video test expects 2 after one unlock.
        PlayerPrefs.SetInt("UnlockedLevels", 1);
        System.Console.SetOut(output);
        Example.Main();
    }

    static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

    /// <summary>
    /// The collider sits two levels under the root; the stand test expects that root car back.
    /// </summary>
    static Collider ColliderUnder(GameObject root)
    {
        GameObject body = new GameObject();
        body.transform.SetParent(root.transform);
        Collider collider = new GameObject().AddComponent<Collider>();
        collider.transform.SetParent(body.transform);
        return collider;
    }

    [Fact]
    public void LauncherLoadsSceneTwo()
    {
        Assert.StartsWith("Load scene 2", output.ToString());
    }

    [Fact]
    public void AdsWaitForTheSdkInitialization()
    {
        // Initialization is reported, yet no rewarded video has been loaded.
        Assert.DoesNotContain("loaded", output.ToString());
        Assert.True(PluginsInitialization.isPluginInitialized);

        // With the flag forced off, a click must neither show a video nor close panel 10.
        PluginsInitialization.isPluginInitialized = false;
        UIManager.instance.panels[10].GetComponent<Button>().onClick.Invoke();
        Assert.DoesNotContain("shown", output.ToString());
        Assert.True(UIManager.instance.panels[10].activeSelf);
    }

    [Fact]
    public void RemoveAdsHidesItsButtonOnceSaved()
    {
        RemoveAdsBtn removeAds = Find<RemoveAdsBtn>();
        PlayerPrefs.SetInt("RemovedAds", 2);
        Assert.False(PluginsInitialization.isRemoveAds);
        removeAds.gameObject.SendMessage("Update");
        Assert.True(removeAds.RemoveAds.activeSelf);

        PluginsInitialization.isRemoveAds = true;
        // Setting isRemoveAds is expected to store 1 under RemovedAds at once.
        Assert.Equal(1, PlayerPrefs.GetInt("RemovedAds"));
        removeAds.gameObject.SendMessage("Update");
        Assert.False(removeAds.RemoveAds.activeSelf);
    }

    [Fact]
    public void CranePreloadShowsOnlyHiddenCars()
    {
        CarPreloadManager crane = Find<CarPreloadManager>();
        int Shown() => crane.Cars.Count(car => car.activeSelf);
        Assert.Equal(0, Shown());
        crane.PreloadCarsIntoCrane(3);
        Assert.Equal(3, Shown());
        // Nine requested with five cars gives all five, with no error.
        crane.PreloadCarsIntoCrane(9);
        Assert.Equal(5, Shown());
    }

    [Fact]
    public void StandHoldsOnlyTaggedCars()
    {
        CraneUnloadManager stand = Find<CraneUnloadManager>();
        GameObject car = Find<CarPreloadManager>().Cars[0];
        Collider carCollider = ColliderUnder(car), other = ColliderUnder(new GameObject());
        stand.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.True(stand.isStandEmpty());
        stand.gameObject.SendMessage("OnTriggerEnter", carCollider);
        stand.gameObject.SendMessage("OnTriggerExit", other);
        Assert.False(stand.isStandEmpty());
        Assert.Same(car, stand.GetCurrentCar());

        stand.gameObject.SendMessage("OnTriggerExit", carCollider);
        Assert.True(stand.isStandEmpty());
        // Once the car leaves, the stand is empty but still returns the last car.
        Assert.Same(car, stand.GetCurrentCar());
    }

    [Fact]
    public void RewardedVideoUnlocksOneLevelFromTheLevelScreen()
    {
        GameObject[] panels = UIManager.instance.panels;
        RewardedVideo second = new GameObject().AddComponent<RewardedVideo>();
        // Two instances now listen; one completed video must still raise UnlockedLevels only from
        // 1 to 2.
        second.gameObject.SendMessage("OnEnable");
        panels[10].GetComponent<Button>().onClick.Invoke();
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.False(panels[10].activeSelf);

        panels[2].SetActive(false);
        panels[10].SetActive(true);
        second.showRewardedVideo();
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.False(panels[10].activeSelf);

        panels[2].SetActive(true);
        second.gameObject.SetActive(false);
        // Both instances are now disabled (hiding panel 10 sent OnDisable), so a completion
        // straight from the SDK unlocks nothing.
        ConsoliAds.Instance.ShowRewardedVideo(0);
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
    }

    [Fact]
    public void CompletedVideoGivesExtraTimeWhileEnabled()
    {
        ConsoliAds.Instance.ShowRewardedVideo(0);
        Assert.Equal(30, UIManager.instance.timeLeft);
        Find<RewardTime>().gameObject.SetActive(false);
        ConsoliAds.Instance.ShowRewardedVideo(0);
        Assert.Equal(30, UIManager.instance.timeLeft);
    }

    [Fact]
    public void WaterFailsTheLevel()
    {
        GameObject panel = Find<LevelManager>().levelFailedPanel;
        Assert.False(panel.activeSelf);
        Find<WaterTrigger>().gameObject.SendMessage("OnTriggerEnter", ColliderUnder(new GameObject()));
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void IconsCycleAndOpenTheirLinks()
    {
        RandomIconsHandling icons = Find<RandomIconsHandling>();
        Image Slot(int i) => icons.button_parent.transform.GetChild(i).GetComponent<Image>();
        // The stub runs the coroutine to its first yield at once, so the slots are filled now.
        icons.StartUpdateIcon();
        Sprite[] shown = Enumerable.Range(0, 3).Select(i => Slot(i).sprite).ToArray();
        Assert.Equal(3, shown.Where(sprite => sprite != null).Distinct().Count());
        Assert.All(Enumerable.Range(0, 3), i => Assert.True(Slot(i).GetComponent<Animation>().isPlaying));

        Slot(1).GetComponent<Button>().onClick.Invoke();
        // OpenURL's printed line is last, so it must end with the link of the sprite in slot 1.
        Assert.EndsWith(icons.icon_info.Single(info => info.icon == Slot(1).sprite).link, output.ToString().Trim());

        Slot(0).sprite = null;
        // Standing in for the wait, a resume must refill the cleared slot; after StopUpdateIcon it
        // must not.
        icons.ResumeCoroutines();
        Assert.NotNull(Slot(0).sprite);
        icons.StopUpdateIcon();
        Slot(0).sprite = null;
        icons.ResumeCoroutines();
        Assert.Null(Slot(0).sprite);
    }
}
