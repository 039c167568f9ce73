// The example start: plays the engine's part for one level, with the real scripts wired as the scene wires
// them, and sends them Awake, OnEnable, Start and one Update. Nothing is played beyond that.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main()
    {
        // Only Start reaches the launcher; it is left out of the level pass below.
        GameObject launcher = new GameObject("Launcher");
        launcher.AddComponent<Launcher>();
        launcher.SendMessage("Start");

        // Sharing one object, both ad scripts get each message in the order added: ConsoliAds
        // first.
        GameObject ads = new GameObject("ConsoliAds");
        ads.AddComponent<ConsoliAds>();
        ads.AddComponent<PluginsInitialization>();

        UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
        // Index 10 must exist: it holds the rewarded-video button.
        ui.panels = new GameObject[11];
        for (int i = 0; i < ui.panels.Length; i++)
            ui.panels[i] = new GameObject("Panel " + i);
        RewardedVideo video = ui.panels[10].AddComponent<RewardedVideo>();
        ui.panels[10].AddComponent<Button>().onClick.AddListener(video.showRewardedVideo);
        new GameObject("RewardTime").AddComponent<RewardTime>();
        new GameObject("RemoveAds").AddComponent<RemoveAdsBtn>().RemoveAds = new GameObject("RemoveAdsButton");

        CarPreloadManager crane = new GameObject("Crane").AddComponent<CarPreloadManager>();
        crane.Cars = new GameObject[5];
        for (int i = 0; i < crane.Cars.Length; i++)
            crane.Cars[i] = new GameObject("Car " + i) { tag = "Player" };
        new GameObject("Stand").AddComponent<CraneUnloadManager>();
        new GameObject("Water").AddComponent<WaterTrigger>();
        GameObject levelFailed = new GameObject("LevelFailedPanel");
        // Starts inactive so the water test can see it switch on.
        levelFailed.SetActive(false);
        new GameObject("LevelManager").AddComponent<LevelManager>().levelFailedPanel = levelFailed;

        RandomIconsHandling icons = new GameObject("Icons").AddComponent<RandomIconsHandling>();
        icons.button_parent = new GameObject("IconButtons");
        for (int i = 0; i < 3; i++)
        {
            GameObject slot = new GameObject("Icon " + i);
            slot.AddComponent<Image>();
            slot.AddComponent<Animation>();
            slot.AddComponent<Button>();
            // Parented in order, so the tests' GetChild(i) is slot i.
            slot.transform.SetParent(icons.button_parent.transform);
        }
        // Four icons for three slots leaves one spare; links end in their index so a test can tell
        // which one opened.
        icons.icon_info = Enumerable.Range(0, 4).Select(i => new IconInfo { icon = new Sprite(), link = "https://example.com/game" + i }).ToArray();

        // existing also holds components; only GameObjects made so far are taken, so objects
        // created later get no messages.
        GameObject[] level = Object.existing.OfType<GameObject>().Where(o => o != launcher).ToArray();
        // Every object gets each message before the next message starts, so all Awake calls finish
        // before any OnEnable.
        foreach (string message in new[] { "Awake", "OnEnable", "Start", "Update" })
            foreach (GameObject o in level)
                o.SendMessage(message);
    }
}
