/*
 * Drives achievement watchers and their text scripts through the engine loop and checks what they
 * show and save. Each test builds its scene by hand: Entry attaches a text script to a Text and
 * writes its fields by name, and Build adds a hidden banner with a title and an information line
 * plus a watcher of the chosen type pointing at it. PlayerPrefs carries the language setting and
 * the earned flags between the test and the scripts, and the tests write it before building so the
 * values are in place before the first frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// An achievement's banner shows once and saves its key; the banner text slides in; the list marks earned entries.
public class AchievementTests : SceneTest
{
    GameObject banner;
    Text title, info;

    /// <summary>
    /// The pop-up flag tells the script whether it serves the banner or the achievement list; the
    /// Text is read back from the same object the script sits on.
    /// </summary>
    static Text Entry(string name, Transform parent, string number, bool isTitle, bool popUp)
    {
        Text t = Add<Text>(name, parent);
        AchievementTextScript s = t.gameObject.AddComponent<AchievementTextScript>();
        // Host.Set hands back the component it wrote to, so the three calls nest and each sets one
        // field by name.
        Host.Set(Host.Set(Host.Set(s, "text", t), "textNumber", number), "isAchievement", popUp);
        return Host.Set(s, isTitle ? "isTitle" : "isInformation", true).GetComponent<Text>();
    }

    /// <summary>An achievement watcher of the given type and its pop-up banner, hidden until earned.</summary>
    MonoBehaviour Build<T>(string number) where T : MonoBehaviour
    {
        banner = UiImage("AchievementBanner");
        // The banner starts at y 200; the first test expects it at 115 after 1.1 s and at 155 two
        // seconds later.
        banner.transform.localPosition = new Vector3(0, 200, 0);
        banner.SetActive(false);
        title = Entry("Title", banner.transform, number, true, true);
        info = Entry("Information", banner.transform, number, false, true);
        // Named after the number with dashes as underscores, so 1-10 gives Achievement1_10.
        T watcher = Add<T>("Achievement" + number.Replace('-', '_'));
        Host.Set(watcher, "achievementObj", banner);
        // One frame lets the new scripts start before any assertion; a key saved earlier already
        // leaves the watcher inactive after it.
        EngineLoop.Frame();
        return watcher;
    }

    [Fact]
    public void ConditionShowsTheBannerOnceAndSavesTheKey()
    {
        // The title and information texts asserted below are the ones expected for language
        // setting 2.
        PlayerPrefs.SetInt("Language", 2);
        MonoBehaviour watcher = Build<Achievement1_10>("1-10");
        Assert.True(watcher.gameObject.activeSelf);
        EngineLoop.Frames(5);
        Assert.False(banner.activeSelf);

        // isShow is the trigger: one frame later the banner shows, the watcher has switched itself
        // off and the key is saved.
        Host.Set(watcher, "isShow", true);
        EngineLoop.Frame();
        Assert.True(banner.activeSelf);
        Assert.False(watcher.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-10"));
        // Counted from the trigger: by 1.1 s both texts are filled, the banner is still up at 3.1
        // s and gone by 6.1 s; the last argument of Assert.Equal is the decimal places compared.
        Seconds(1.1f);
        Assert.Equal("(見習い)金貨収集者", title.text);
        Assert.Equal("1エリアに金貨を20枚集める", info.text);
        Assert.Equal(115, banner.transform.localPosition.y, 3);
        Seconds(2);
        Assert.Equal(155, banner.transform.localPosition.y, 3);
        Assert.True(banner.activeSelf);
        Seconds(3);
        Assert.False(banner.activeSelf);

        // Earned already: the watcher hides at Start and the banner never comes back.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        // PlayerPrefs is a static store, so the key saved above is still set when the same watcher
        // is built again after the level change.
        watcher = Build<Achievement1_10>("1-10");
        Assert.False(watcher.gameObject.activeSelf);
        Host.Set(watcher, "isShow", true);
        Seconds(1);
        Assert.False(banner.activeSelf);
        // The rebuilt banner never showed, so its title was never written.
        Assert.Equal("", title.text);
    }

    [Fact]
    public void AnotherAchievementFollowsTheSameRule()
    {
        PlayerPrefs.SetInt("AchievementGet1-31", 1);
        MonoBehaviour earned = Build<Achievement1_31>("1-31");
        Assert.False(earned.gameObject.activeSelf);
        Host.Set(earned, "isShow", true);
        EngineLoop.Frame();
        Assert.False(banner.activeSelf);

        MonoBehaviour fresh = Build<Achievement1_25>("1-25");
        Host.Set(fresh, "isShow", true);
        EngineLoop.Frame();
        Assert.True(banner.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-25"));
        // Only the key of the achievement that fired is written; a neighbouring number stays unset
        // and reads as the default 0.
        Assert.Equal(0, PlayerPrefs.GetInt("AchievementGet1-24"));
    }

    [Fact]
    public void ListMarksEarnedEntriesEachTimeThePanelOpens()
    {
        PlayerPrefs.SetInt("Language", 1);
        PlayerPrefs.SetInt("AchievementGet1-10", 1);
        GameObject panel = UiImage("AchievementWin");
        // The text scripts are expected to treat this panel as closed at y -1000 and open at the
        // origin, refreshing on each move from closed to open.
        panel.transform.localPosition = new Vector3(0, -1000, 0);
        // Each entry has a plain background and a Get background; both Get images start hidden and
        // only the earned entry should swap them.
        Image[] grounds = { Add<Image>("Ground10"), Add<Image>("Get10"), Add<Image>("Ground20"), Add<Image>("Get20") };
        grounds[1].gameObject.SetActive(false);
        grounds[3].gameObject.SetActive(false);
        Text earned = Entry("Title10", panel.transform, "1-10", true, false);
        Text earnedInfo = Entry("Info10", panel.transform, "1-10", false, false);
        Text locked = Entry("Title20", panel.transform, "1-20", true, false);
        foreach (Text t in new[] { earned, earnedInfo, locked })
            Host.Set(t.GetComponent<AchievementTextScript>(), "achievementPanel", panel);
        Host.Set(Host.Set(earned.GetComponent<AchievementTextScript>(), "blackGround", grounds[0]), "blackGroundGet", grounds[1]);
        Host.Set(Host.Set(locked.GetComponent<AchievementTextScript>(), "blackGround", grounds[2]), "blackGroundGet", grounds[3]);
        EngineLoop.Frame();
        // Nothing is written while the panel is closed.
        Assert.Equal("", earned.text);

        panel.transform.localPosition = Vector3.zero;
        EngineLoop.Frame();
        Assert.Equal("见习金币收集者", earned.text);
        Assert.Equal("在第一区域收集20枚金币", earnedInfo.text);
        Assert.Equal("困兽之笼", locked.text);
        // The earned entry shows its Get image and hides the plain one; the locked entry keeps the
        // plain one yet still shows its title.
        Assert.True(!grounds[0].gameObject.activeSelf && grounds[1].gameObject.activeSelf);
        Assert.True(grounds[2].gameObject.activeSelf && !grounds[3].gameObject.activeSelf);

        // Refreshed once an opening: a language change shows at the next one.
        PlayerPrefs.SetInt("Language", 0);
        EngineLoop.Frame();
        Assert.Equal("见习金币收集者", earned.text);
        panel.transform.localPosition = new Vector3(0, -1000, 0);
        EngineLoop.Frame();
        panel.transform.localPosition = Vector3.zero;
        EngineLoop.Frame();
        Assert.Equal("Gold coin collector Lv.1", earned.text);
        Assert.Equal("Animal cage", locked.text);
    }
}
