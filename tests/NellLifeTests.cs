/*
 * Checks how Nell's lives, deaths, hurt state, checkpoints and defeat counts flow through
 * PlayerPrefs and scene loads. Stage loads a build index before building her, because the results
 * differ per scene: a defeat in scene 6 leaves the Area1 count unchanged. Hazards, checkpoints and
 * targets are trigger boxes made by Area. A fatal hit reloads the same scene with one life fewer,
 * and a drop with no life left shows game over and then loads scene 1. A shield absorbs one hit
 * and flashes, and defeat counts fire banners at 10 and 50.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Hurt, death, retry, game over, checkpoints, defeats counted.
public class NellLifeTests : SceneTest
{
    Nell_Script nell;

    /// <summary>
    /// The scene load and one frame come before building, so Nell lives in the newly active scene.
    /// y starts her above the floor, which the defeat test uses to drop her onto a target.
    /// </summary>
    void Stage(int index, float y = 0)
    {
        Application.LoadLevel(index);
        EngineLoop.Frame();
        NellRig.Ground(0, -2, 80);
        nell = NellRig.Build(new Vector3(0, y, 0));
        EngineLoop.Frames(5);
    }

    /// <summary>
    /// A bare trigger box at height 0. The tests tell the boxes apart only by the name given here,
    /// such as DeadArea, DropArea, BossModeDeadArea, CheckPoint or Mouse.
    /// </summary>
    static GameObject Area(string name, float x)
    {
        GameObject a = Make(name);
        a.transform.position = new Vector3(x, 0, 0);
        a.AddComponent<BoxCollider2D>().isTrigger = true;
        return a;
    }

    [Fact]
    public void FatalHitSpendsALifeAndReloadsTheSameScene()
    {
        // Two lives are saved. The count is still 2 at 1.5 s and drops to 1 only around the reload
        // at 3.6 s.
        PlayerPrefs.SetInt("life", 2);
        Stage(3);
        Area("DeadArea", 0);
        EngineLoop.Frame();
        // A DeadArea on her position kills her in one frame, switching off both colliders and
        // playing Defeat.
        Assert.False(nell.isLife);
        Assert.False(nell.boxCollider2D.enabled || nell.hurtArea.enabled);
        Assert.True(nell.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Seconds(1.5f);
        // With her colliders off she falls through the floor, below y -2.
        Assert.True(nell.transform.position.y < -2);
        Assert.Equal(2, PlayerPrefs.GetInt("life"));
        Seconds(2.1f);
        // The reload destroys her, and the active index staying 3 shows the same stage was loaded
        // again.
        Assert.True(nell == null);
        Assert.Equal(1, PlayerPrefs.GetInt("life"));
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void NoLifeLeftShowsGameOverAndLoadsTheMapAfterFiveSeconds()
    {
        Stage(4);
        GameOverTextScript over = Host.Get<GameOverTextScript>(nell, "gameOverTextScript");
        GameObject win = Host.Get<GameObject>(over, "gameObjectWin");
        GameObject[] others = Host.Get<GameObject[]>(over, "otherGameObject");
        Area("DropArea", 0);
        Seconds(3.6f);
        // By 3.6 s after the drop she still exists, the win object is shown, the two others are
        // hidden, and BGM_Loop 2 and life 0 are saved.
        Assert.True(nell != null && win.activeSelf);
        Assert.False(others[0].activeSelf || others[1].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("BGM_Loop"));
        Assert.Equal(0, PlayerPrefs.GetInt("life"));
        // At 8.4 s scene 4 is still active, and 0.3 s later scene 1 is.
        Seconds(4.8f);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
        Seconds(0.3f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ShieldHitHurtsAndFlashesForThreeSecondsThenTheNextHitKills()
    {
        PlayerPrefs.SetInt("Shield", 1);
        Stage(7);
        // Shield 1 plus a ShieldCheck linked to her lifeCheck gives hp 1, so the first hit only
        // hurts.
        Host.Set(Add<ShieldCheck>("Shield"), "isLifeCheck", nell.lifeCheck);
        EngineLoop.Frame();
        Assert.Equal(1, nell.lifeCheck.hp);
        GameObject boss = Area("BossModeDeadArea", 0);
        EngineLoop.Frame();
        Assert.True(nell.isHurt && nell.lifeCheck.isHurt && nell.hurtAudioEffect.isPlaying);
        Assert.Equal(0, nell.lifeCheck.hp);
        // While hurt she flashes by moving her animator object to local y -800 on some frames, so
        // twelve frames must catch at least one.
        bool hidden = false;
        for (int i = 0; i < 12; i++)
        {
            EngineLoop.Frame();
            hidden |= nell.anim.transform.localPosition.y == -800;
        }
        Assert.True(hidden);
        // Leaving and touching the area again inside the hurt time must not kill her, and she is
        // still alive a second later.
        boss.transform.position = new Vector3(5, 0, 0);
        EngineLoop.Frame();
        boss.transform.position = Vector3.zero;
        Seconds(1);
        Assert.True(nell.isLife);
        boss.transform.position = new Vector3(5, 0, 0);
        // Once the hurt time ends both flags clear and the animator returns to zero, so the next
        // touch kills.
        Seconds(2);
        Assert.False(nell.isHurt || nell.lifeCheck.isHurt);
        Assert.Equal(Vector3.zero, nell.anim.transform.localPosition);
        boss.transform.position = Vector3.zero;
        EngineLoop.Frame();
        Assert.False(nell.isLife);
    }

    [Fact]
    public void CheckPointSavesOnceAndShowsItsFlagUsed()
    {
        // 1-3 already holds 2, so the checkpoint keyed 1-3-2 shows its used flag without being
        // touched.
        PlayerPrefs.SetInt("1-3", 2);
        Stage(2);
        CheckPointScript[] points = new CheckPointScript[2];
        string[] keys = { "1-1-2", "1-3-2" };
        // Two checkpoints at x 3 and 6, each with its own animator and with its sound and particle
        // objects off at start.
        for (int i = 0; i < 2; i++)
        {
            points[i] = Area("CheckPoint", 3 + 3 * i).AddComponent<CheckPointScript>();
            Host.Set(points[i], "stageNumber", keys[i]);
            Host.Set(points[i], "anim", points[i].gameObject.AddComponent<Animator>());
            Host.Set(points[i], "soundEffect", Make("Sound" + i));
            Host.Set(points[i], "particle", Make("Particle" + i));
            Host.Get<GameObject>(points[i], "soundEffect").SetActive(false);
            Host.Get<GameObject>(points[i], "particle").SetActive(false);
        }
        EngineLoop.Frame();
        Animator flag = Host.Get<Animator>(points[0], "anim");
        Assert.False(flag.GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));
        Assert.True(Host.Get<Animator>(points[1], "anim").GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));

        // Touching the first one saves 2 under 1-1 and switches on its used flag, sound and
        // particle.
        nell.transform.position = new Vector3(3, 0, 0);
        EngineLoop.Frames(2);
        Assert.Equal(2, PlayerPrefs.GetInt("1-1"));
        Assert.True(flag.GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));
        Assert.True(Host.Get<GameObject>(points[0], "soundEffect").activeSelf && Host.Get<GameObject>(points[0], "particle").activeSelf);
        // P resets 1-1 to 0. Leaving and touching again does not save a second time.
        Tap(KeyCode.P);
        Assert.Equal(0, PlayerPrefs.GetInt("1-1"));
        nell.transform.position = new Vector3(-3, 0, 0);
        EngineLoop.Frames(2);
        nell.transform.position = new Vector3(3, 0, 0);
        EngineLoop.Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("1-1"));

        // The checkpoint that was already used leaves 1-3 at 2 and plays no sound or particle.
        nell.transform.position = new Vector3(6, 0, 0);
        EngineLoop.Frames(2);
        Assert.Equal(2, PlayerPrefs.GetInt("1-3"));
        Assert.False(Host.Get<GameObject>(points[1], "soundEffect").activeSelf || Host.Get<GameObject>(points[1], "particle").activeSelf);
    }

    /// <summary>
    /// Puts achievement script T on its own object with a hidden banner, and returns the banner so
    /// tests can see whether it was shown.
    /// </summary>
    static GameObject Banner<T>() where T : MonoBehaviour
    {
        GameObject banner = Make("Banner" + typeof(T).Name);
        banner.SetActive(false);
        Host.Set(Add<T>(typeof(T).Name), "achievementObj", banner);
        return banner;
    }

    [Fact]
    public void DefeatsInStagesAreCountedAndFireThe10_25_50Achievements()
    {
        // The count starts at 9, so one defeat makes 10 and shows only the 1-13 banner.
        PlayerPrefs.SetInt("Area1MouseDefeat", 9);
        Stage(2, 3);
        GameObject[] banners = { Banner<Achievement1_13>(), Banner<Achievement1_14>(), Banner<Achievement1_15>() };
        // She starts at y 3 and lands on the mouse, defeating it while staying alive.
        IsLifeCheck mouse = Area("Mouse", 0).AddComponent<IsLifeCheck>();
        Seconds(1);
        Assert.False(mouse.isLife);
        Assert.True(nell.isLife);
        Assert.Equal(10, PlayerPrefs.GetInt("Area1MouseDefeat"));
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-13"));
        Assert.True(banners[0].activeSelf && !banners[1].activeSelf && !banners[2].activeSelf);

        // From 49, a held jump onto a new mouse makes 50 and shows both the 1-14 and 1-15 banners.
        PlayerPrefs.SetInt("Area1MouseDefeat", 49);
        Object.Destroy(mouse.gameObject);
        mouse = Area("Mouse", 0).AddComponent<IsLifeCheck>();
        Host.Press(KeyCode.K);
        Seconds(1.5f);
        Assert.False(mouse.isLife);
        Assert.Equal(50, PlayerPrefs.GetInt("Area1MouseDefeat"));
        Assert.True(banners[1].activeSelf && banners[2].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-15"));

        // In scene 6 the same landing defeats the mouse but leaves the count at 50.
        Stage(6, 3);
        mouse = Area("Mouse", 0).AddComponent<IsLifeCheck>();
        Seconds(1);
        Assert.False(mouse.isLife);
        Assert.Equal(50, PlayerPrefs.GetInt("Area1MouseDefeat"));
    }
}
