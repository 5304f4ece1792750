/*
 * Checks the title screen. BuildTitle builds the menu buttons, the resolution, time-scale and logo
 * components, and a three-page notice window, then runs one frame. The first test starts from a
 * paused, full-screen state and checks the defaults, greyed buttons, shown notice and paging after
 * startup. The second restarts the scene and checks that the saved language is kept and the notice
 * stays hidden. The third checks that a cleared city leaves the buttons alone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The title menu's first-run defaults, locked buttons, resolution and notice.
public class TitleMenuTests : SceneTest
{
    GameObject[] buttons;
    GameObject window;
    GameObject[] pages;
    AnnouncementGroupScript notice;
    LogoSpecularityAnimator logo;

    void BuildTitle()
    {
        buttons = new[] { UiImage("StartButton"), UiImage("DressButton") };
        Host.Set(Add<InitializationScript>("Initialization"), "menuButton", buttons);
        Add<SetResolution>("Resolution");
        Add<RecoverTimeScale>("TimeScale");
        logo = Add<LogoSpecularityAnimator>("LogoShine");
        // The logo starts at startX, and the first test only checks that it has moved past -2.5
        // toward endX.
        logo.startX = -3;
        logo.endX = 3;
        logo.speed = 4;
        logo.transform.position = new Vector3(-3, 0, 0);
        window = UiImage("AnnouncementWin");
        // Parking the window at (-1000, -1000) means it starts hidden, and a localPosition of zero
        // means it is shown.
        window.transform.localPosition = new Vector3(-1000, -1000, 0);
        pages = new[] { UiImage("Page1", window.transform), UiImage("Page2", window.transform), UiImage("Page3", window.transform) };
        // Only Page1 starts active, and CloseWin steps through the pages from it.
        pages[1].SetActive(false);
        pages[2].SetActive(false);
        notice = Add<AnnouncementGroupScript>("AnnouncementGroup");
        Host.Set(notice, "anWin", window);
        Host.Set(notice, "informationWin", pages);
        EngineLoop.Frame();
    }

    [Fact]
    public void FirstRunWritesDefaultsGreysButtonsAndShowsNoticePagedByCloseWin()
    {
        // As a player's desktop leaves it: full screen, and a time scale of 0 from a paused stage.
        Screen.SetResolution(1920, 1080, true);
        Time.timeScale = 0;
        BuildTitle();
        // Ten frames give the startup scripts time to run before the checks.
        EngineLoop.Frames(10);
        Assert.Equal(1, Time.timeScale);
        Assert.True(logo.transform.position.x > -2.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal(-1, PlayerPrefs.GetInt("nellShoesNumber"));
        // Startup switches the 1920x1080 full-screen mode to a 960x540 window.
        Assert.Equal(960, Screen.width);
        Assert.Equal(540, Screen.height);
        Assert.False(Screen.fullScreen);
        foreach (GameObject b in buttons)
        {
            // A locked button is greyed to half alpha and stops taking raycasts.
            Assert.False(b.GetComponent<Image>().raycastTarget);
            Assert.Equal(0.5f, b.GetComponent<Image>().color.a);
        }
        Assert.Equal(Vector3.zero, window.transform.localPosition);

        notice.CloseWin();
        Assert.True(pages[1].activeSelf && !pages[0].activeSelf);
        notice.CloseWin();
        Assert.True(pages[2].activeSelf && !pages[1].activeSelf);
        // The third close on the last page hides the window by moving it back to the parked spot.
        notice.CloseWin();
        Assert.Equal(new Vector3(-1000, -1000, 0), window.transform.localPosition);
    }

    [Fact]
    public void LaterStartKeepsSavedSettingsAndHidesNotice()
    {
        BuildTitle();
        PlayerPrefs.SetInt("Language", 2);
        // Reloading the scene simulates a later start, and the rebuild then runs against prefs the
        // first build left.
        Application.LoadLevel(0);
        EngineLoop.Frame();
        BuildTitle();
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        // The notice stays parked, so it shows only on a first run.
        Assert.Equal(new Vector3(-1000, -1000, 0), window.transform.localPosition);
    }

    [Fact]
    public void ClearedCityLeavesMenuButtonsAlone()
    {
        // With CitySceneClear set to 1, the buttons stay clickable and opaque.
        PlayerPrefs.SetInt("CitySceneClear", 1);
        BuildTitle();
        foreach (GameObject b in buttons)
        {
            Assert.True(b.GetComponent<Image>().raycastTarget);
            Assert.Equal(1f, b.GetComponent<Image>().color.a);
        }
    }
}
