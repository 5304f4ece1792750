/*
 * Tests the stage-select map and the road-reveal script on rigs built in code. BuildMap and
 * BuildRoads create the objects each script expects and set its private fields by name with
 * Host.Set. Each then runs one frame so start-up logic sees every reference. Tests drive input
 * with Click, key presses and Seconds, then check tiles, UI transforms, PlayerPrefs and the active
 * scene's build index. PlayerPrefs written before a build decide what the scripts read at start,
 * so those writes must come first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

// The stage map (dots, stage panel, entering a stage, roads; the counters are in ShopTests); the hidden unlock chords.
public class StageMapTests : SceneTest
{
    /// <summary>
    /// Handles kept after BuildMap so tests can open windows and read results; each BuildMap call
    /// replaces all of them.
    /// </summary>
    StageTilemapScript map;
    Tilemap selectDots;
    TileBase[] dots;
    GameObject content, barD, barR, shopWin, achievementWin, setWin, yes;
    GameObject[] pictures;
    Text stageText, info;
    ScrollRect scroll;

    /// <summary>
    /// Makes a UI image at a local position; passing active false makes a window start closed, such
    /// as the shop window.
    /// </summary>
    static GameObject Ui(string name, float x, float y, bool active = true)
    {
        GameObject go = UiImage(name);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    void BuildMap()
    {
        MainCamera(new Vector3(0, 0, -10));
        Grid grid = Add<Grid>("Grid");
        selectDots = Add<Tilemap>("SelectDotMap", grid.transform);
        // Starts hidden; becoming active is how the tests see that a dot was selected.
        selectDots.gameObject.SetActive(false);
        // Two distinct tiles let asserts tell which dot tile the map placed: dots[0] for an
        // enterable dot, dots[1] for the second 1-4 dot while it cannot be entered.
        dots = new TileBase[] { new Tile(), new Tile() };
        content = Ui("Content", 0, 0);
        // -176 and 380 are the bars' resting positions; a selection slides them to -112 and 112,
        // and cancelling brings them back.
        barD = Ui("MenuDBar1", 0, -176);
        barR = Ui("MenuRBar2", 380, 0);
        shopWin = Ui("ShopWin", 0, 0, false);
        // Off-screen at y -1000 counts as closed; moving this window or the set window to the
        // origin makes the map ignore clicks.
        achievementWin = Ui("AchievementWin", 0, -1000);
        setWin = Ui("SetWin", -500, 0);
        yes = Ui("YesButton", 0, 0, false);
        // Six pictures, StagePicture1 to StagePicture6; a selection shows exactly one, pictures[0]
        // for 1-1 and pictures[4] for the second 1-4 dot.
        pictures = Enumerable.Range(1, 6).Select(i => UiImage("StagePicture" + i)).ToArray();
        scroll = Add<ScrollRect>("ScrollView");
        stageText = Add<Text>("StageText");
        info = Add<Text>("InformationText");
        map = Add<StageTilemapScript>("StageTilemap");
        map.tilemap = Add<Tilemap>("Road", grid.transform);
        map.selectDotMap = selectDots;
        map.dotButton = dots;
        map.grid = grid;
        map.fade = Ui("FadeAll", 0, 0).AddComponent<FadeInOutScript>();
        map.fadeXA = Ui("FadeXA", 0, 0).AddComponent<FadeInOutScript>();
        // Fields are matched by string, so each name must be spelled exactly as the script spells
        // it; the compiler cannot check these.
        foreach (var (field, value) in new (string, object)[] {
            ("content", content), ("menuDBar1", barD), ("menuRBar2", barR), ("scrollRect", scroll),
            ("yseSound", Add<AudioSource>("Yes")), ("noSound", Add<AudioSource>("No")), ("clickSound", Add<AudioSource>("Click")),
            ("stageInformation", new[] { Ui("StageInformation", 0, 0, false) }), ("shopWin", shopWin), ("achievementWin", achievementWin),
            ("equipmentWin", Ui("EquipmentWin", 0, -1000)), ("setWin", setWin), ("stageText", stageText),
            ("stageInformationtext", info.gameObject.AddComponent<StageInformationTextScript>()),
            ("stagePicture", pictures), ("yseButtonObj", yes) })
            Host.Set(map, field, value);
        // One frame so the map's start-up code runs with every reference in place before any
        // click.
        EngineLoop.Frame();
    }

    /// <summary>A left click on the centre of a map cell (camera at the origin, 54 pixels a unit).</summary>
    static void Click(int x, int y)
    {
        // Cell (x, y) maps to the pixel at its centre, with the origin at (480, 270); for (-5, 1)
        // that is 480 - 4.5 * 54 = 237 and 270 + 1.5 * 54 = 351.
        Host.MoveMouse(new Vector3(480 + (x + 0.5f) * 54, 270 + (y + 0.5f) * 54, 0));
        Host.PressMouse(0);
        // Press and release each get their own frame, so the script sees the button go down and
        // then come up.
        EngineLoop.Frame();
        Host.ReleaseMouse(0);
        EngineLoop.Frame();
    }

    [Fact]
    public void LockedDotIsIgnoredOpenDotShowsItsPanelAndEnterLoadsTheStage()
    {
        // Language 2 selects the Japanese panel text asserted below. "1-1" at 3 and BGM_Loop at 1
        // make it visible later that entering the stage resets both to 0.
        PlayerPrefs.SetInt("Language", 2);
        PlayerPrefs.SetInt("1-1", 3);
        PlayerPrefs.SetInt("BGM_Loop", 1);
        BuildMap();
        // (-3, 1) is stage 1-2; with no StageRoadShow1-2 it is locked, so the click leaves text,
        // scrolling and dots unchanged.
        Click(-3, 1);
        Assert.Equal("", stageText.text);
        Assert.True(scroll.enabled);
        Assert.False(selectDots.gameObject.activeSelf);

        // (-5, 1) is stage 1-1, which needs no flag to be open.
        Click(-5, 1);
        Assert.Equal("Stage 1-1", stageText.text);
        Assert.Equal("これはあなたの旅の出発点です。\nまた、すべてが始まる場所です。", info.text);
        Assert.False(scroll.enabled);
        Assert.True(selectDots.gameObject.activeSelf && yes.activeSelf && pictures[0].activeSelf);
        Assert.Equal(1, pictures.Count(p => p.activeSelf));
        Assert.Same(dots[0], selectDots.GetTile(new Vector3Int(-5, 1, 0)));
        // Three seconds lets the slides settle: content at (62, -13), the bottom bar from -176 up
        // to -112, the right bar from 380 to 112.
        Seconds(3);
        Assert.Equal(new Vector3(62, -13, 0), content.transform.localPosition);
        Assert.Equal(-112, barD.transform.localPosition.y, 2);
        Assert.Equal(112, barR.transform.localPosition.x, 2);

        // Entering fades before loading: at 0.9 s the scene is still index 0, and by 1.1 s index 2
        // has loaded for 1-1.
        map.EnterStage();
        Seconds(0.9f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Seconds(0.2f);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, PlayerPrefs.GetInt("1-1"));
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
    }

    [Fact]
    public void OpenWindowsBlockClicksCancelClosesAndEachDotLoadsItsScene()
    {
        BuildMap();
        // Three blocked clicks, one window at a time: shop active, set window on screen,
        // achievement window on screen. Each is put back before the next, and the single
        // empty-text check shows none got through.
        shopWin.SetActive(true);
        Click(-5, 1);
        shopWin.SetActive(false);
        setWin.transform.localPosition = Vector3.zero;
        Click(-5, 1);
        setWin.transform.localPosition = new Vector3(-500, 0, 0);
        achievementWin.transform.localPosition = Vector3.zero;
        Click(-5, 1);
        Assert.Equal("", stageText.text);
        achievementWin.transform.localPosition = new Vector3(0, -1000, 0);

        Click(-5, 1);
        // Cancel undoes the selection: scrolling back on, dots hidden, and after 3 s both bars
        // back at -176 and 380.
        map.CancelButton();
        Assert.True(scroll.enabled);
        Assert.False(selectDots.gameObject.activeSelf);
        Seconds(3);
        Assert.Equal(-176, barD.transform.localPosition.y, 2);
        Assert.Equal(380, barR.transform.localPosition.x, 2);

        // The second dot of 1-4 stays closed to entering until "StageClear1-4.1".
        PlayerPrefs.SetInt("StageRoadShow1-4", 1);
        // (2, 0) is the second 1-4 dot; without StageClear1-4.1 it shows dots[1] and no yes
        // button, and clears the previous selection's tile at (-5, 1).
        Click(2, 0);
        Assert.False(yes.activeSelf);
        Assert.Same(dots[1], selectDots.GetTile(new Vector3Int(2, 0, 0)));
        Assert.Null(selectDots.GetTile(new Vector3Int(-5, 1, 0)));
        Assert.True(pictures[4].activeSelf);

        // Opening every road and setting StageClear1-4.1 makes all five cells enterable.
        foreach (string key in new[] { "StageRoadShow1-2", "StageRoadShow1-3", "StageRoadShow1-5", "StageClear1-4.1" })
            PlayerPrefs.SetInt(key, 1);
        // Each tuple gives a cell, the build index it loads, a PlayerPrefs key and the value that
        // key holds afterwards. Both 1-4 dots load scene 5, but the second leaves "1-4" at 4
        // instead of 0. Presetting 9 makes either write visible.
        foreach (var (x, y, scene, key, value) in new[] {
            (-3, 1, 3, "1-2", 0), (-3, 0, 4, "1-3", 0), (-1, 0, 5, "1-4", 0), (2, 0, 5, "1-4", 4), (5, 0, 7, "1-5", 0) })
        {
            PlayerPrefs.SetInt(key, 9);
            // Reloads scene 1 and rebuilds the map, because the previous pass's EnterStage changed
            // scenes.
            Application.LoadLevel(1);
            EngineLoop.Frame();
            BuildMap();
            Click(x, y);
            Assert.True(yes.activeSelf);
            map.EnterStage();
            // 1.1 s covers the fade-then-load delay measured in the first test.
            Seconds(1.1f);
            Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(value, PlayerPrefs.GetInt(key));
        }
    }

    RoadShowScript road;
    Tilemap roadMap, dotMap;
    TileBase[] tiles, roadDots;
    GameObject smoke;
    /// <summary>
    /// Reads one cell at z 0 of the road or dot tilemap.
    /// </summary>
    TileBase Road(int x, int y) => roadMap.GetTile(new Vector3Int(x, y, 0));
    TileBase Dot(int x, int y) => dotMap.GetTile(new Vector3Int(x, y, 0));

    void BuildRoads()
    {
        Grid grid = Add<Grid>("Grid");
        road = Add<RoadShowScript>("RoadShow");
        road.tilemap = roadMap = Add<Tilemap>("Road", grid.transform);
        road.dotMap = dotMap = Add<Tilemap>("Dots", grid.transform);
        road.grid = grid;
        // Eighteen distinct tiles so each assert can name the exact index the road script drew.
        road.tile = tiles = Enumerable.Range(0, 18).Select(_ => (TileBase)new Tile()).ToArray();
        road.dotButton = roadDots = new TileBase[] { new Tile(), new Tile(), new Tile() };
        smoke = Make("PathSmoke", null, typeof(Animator));
        // Host.Set returns its target, which lets two fields be set in one chained call.
        Host.Set(Host.Set(road, "pathsmoke", smoke), "effectSound", Add<AudioSource>("Effect"));
        EngineLoop.Frame();
    }

    [Fact]
    public void RoadsShownAreDrawnAtStartAndAClearedStageRevealsTheNextRoad()
    {
        // 1-1 and 1-2 cleared and road 1-2 shown, but road 1-3 not yet shown; road 1-2 is drawn at
        // start and road 1-3 is then revealed.
        PlayerPrefs.SetInt("StageClear1-1", 1);
        PlayerPrefs.SetInt("StageRoadShow1-2", 1);
        PlayerPrefs.SetInt("StageClear1-2", 1);
        BuildRoads();
        // At start the 1-1 to 1-2 road is drawn: tiles[14], tiles[2], tiles[16] along y 1,
        // roadDots[0] at the 1-2 dot, and no dot yet at 1-3.
        Assert.Same(tiles[14], Road(-5, 1));
        Assert.Same(tiles[2], Road(-4, 1));
        Assert.Same(tiles[16], Road(-3, 1));
        Assert.Same(roadDots[0], Dot(-3, 1));
        Assert.Null(Dot(-3, 0));

        // About 2 s in, the reveal starts: (-3, 1) turns into tiles[4], (-3, 0) gets tiles[17],
        // and the smoke sits at that cell's centre, -3 + 0.5 = -2.5.
        Seconds(2.05f);
        Assert.Same(tiles[4], Road(-3, 1));
        Assert.Same(tiles[17], Road(-3, 0));
        Assert.Equal(new Vector3(-2.5f, 0.5f, 0), smoke.transform.localPosition);
        Assert.True(smoke.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("pathsmoke"));
        // The 1-3 dot appears 0.5 s later, but StageRoadShow1-3 is saved only after another 0.5 s,
        // when the smoke is pushed to z 300.
        Seconds(0.5f);
        Assert.Same(roadDots[1], Dot(-3, 0));
        Assert.Equal(0, PlayerPrefs.GetInt("StageRoadShow1-3"));
        Seconds(0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("StageRoadShow1-3"));
        Assert.Equal(300, smoke.transform.localPosition.z);
    }

    [Fact]
    public void AltMClearsEveryStageAndTheMapRevealsAllRoadsInTurn()
    {
        BuildRoads();
        // Alt+M sets StageClear for 1-1 through 1-4.1 but no road flag; the road script then
        // reveals roads one by one, and 12 s covers all four plus the last dot at (5, 0).
        Add<zuobitiaoshi>("Debug");
        Host.Press(KeyCode.LeftAlt);
        Tap(KeyCode.M);
        Host.Release(KeyCode.LeftAlt);
        foreach (string s in new[] { "1-1", "1-2", "1-3", "1-4", "1-4.1" })
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear" + s));
        Assert.Equal(0, PlayerPrefs.GetInt("StageRoadShow1-2"));
        Seconds(12);
        foreach (int n in new[] { 2, 3, 4, 5 })
            Assert.Equal(1, PlayerPrefs.GetInt("StageRoadShow1-" + n));
        Assert.Same(tiles[16], Road(5, 0));
        Assert.Same(roadDots[0], Dot(5, 0));
    }

    [Fact]
    public void NelChordOpensRoadsAndTheVideoAndTitleKeysMoveTheirObjects()
    {
        Add<zuobitiaoshi>("Debug");
        GameObject ui = UiImage("UI"), nell = Make("Nell"), tar = Make("Title");
        nell.transform.position = new Vector3(5, 2, 1);
        SpriteRenderer title = Add<SpriteRenderer>("MainTitle");
        title.color = new Color(1, 1, 1, 0);
        VideoCreatTestScript video = Add<VideoCreatTestScript>("Video");
        Host.Set(Host.Set(Host.Set(video, "uIObj", ui), "mainNellObj", nell), "mainTitle", title);
        Image dark = Add<Image>("Dark");
        dark.color = new Color(0, 0, 0, 0);
        TitleHideX hide = Add<TitleHideX>("TitleHide");
        Host.Set(Host.Set(Host.Set(hide, "tar", tar), "nell", nell), "image", dark);
        EngineLoop.Frame();

        Tap(KeyCode.I);
        Assert.Equal(5, nell.transform.position.x);
        Host.Press(KeyCode.N);
        Host.Press(KeyCode.E);
        Tap(KeyCode.L);
        Host.Release(KeyCode.N);
        Host.Release(KeyCode.E);
        foreach (string key in new[] { "StageClear1-1", "StageClear1-2", "StageClear1-3", "StageRoadShow1-2", "StageRoadShow1-3", "StageRoadShow1-4" })
            Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(0, PlayerPrefs.GetInt("StageClear1-4"));

        Tap(KeyCode.I);
        Assert.Equal(new Vector3(0, 2, 1), nell.transform.position);
        Tap(KeyCode.U);
        Assert.Equal(new Vector3(-1000, -1000, -1000), ui.transform.position);
        Tap(KeyCode.O);
        Assert.False(ui.activeSelf);
        Tap(KeyCode.P);
        Seconds(1.1f);
        Assert.Equal(1f, title.color.a);

        // With M held: 8 hides the title object, holding 7 for a second darkens the overlay to
        // about 0.5 alpha, and 6 puts Nell at (0, -3, 0).
        Host.Press(KeyCode.M);
        Tap(KeyCode.Alpha8);
        Assert.False(tar.activeSelf);
        Host.Press(KeyCode.Alpha7);
        Seconds(1);
        Host.Release(KeyCode.Alpha7);
        Assert.Equal(0.5f, dark.color.a, 1);
        Tap(KeyCode.Alpha6);
        Assert.Equal(new Vector3(0, -3, 0), nell.transform.position);
    }
}
