/*
 * Builds Nell, the talk box and its trigger zones, then checks what the dialogue system does as it
 * is driven through frames, keys and mouse clicks: how fast each language types, which keys skip
 * or advance a line, and how a chain ends. BuildNell must run before BuildBox, because the box is
 * built around nellBody. Zone reads the nell and box fields, so both must be set before it is
 * called. Each test sets the saved "Language" before it opens a chain, and the second test shows
 * the language is read again at each Open.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Talk zones open the dialogue box, which types its chain in the saved language and frees Nell at the end; signs and the small typers.
public class DialogueTests : SceneTest
{
    /// <summary>
    /// Filled by BuildNell and BuildBox and then shared by the helpers and the asserts of the test
    /// that is running.
    /// </summary>
    Nell_Script nell;
    Rigidbody2D nellBody;
    TalkBoxGroupScript box;
    GameObject readButton, uiGroup;
    /// <summary>
    /// Speaker portraits, looked up through Host under the name "nellImage". The asserts treat
    /// index 0 as the first speaker of "T-T2-1" and index 16 as the speaker of "T-T2-2".
    /// </summary>
    GameObject[] faces;
    Text line;

    /// <summary>Nell as far as the box needs her: her body and her control flags (her rig runs in the Nell tests).</summary>
    void BuildNell(float x)
    {
        GameObject n = Make("Nell", null, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Nell_Script));
        n.transform.position = new Vector3(x, 0, 0);
        nell = n.GetComponent<Nell_Script>();
        // Nell's own script is turned off, so only the talk box changes her control flags and the
        // test sees just its effect.
        nell.enabled = false;
        nellBody = n.GetComponent<Rigidbody2D>();
        // No ground is built, so gravity is zeroed to keep Nell at the height where she was
        // placed.
        nellBody.gravityScale = 0;
    }

    /// <summary>
    /// Any targets are handed to TalkBoxRig.Build, so the office chain can act on the camera, the
    /// shaken object, the music and the swapped objects.
    /// </summary>
    void BuildBox(params GameObject[] targets)
    {
        box = TalkBoxRig.Build(nellBody, targets);
        line = TalkBoxRig.Line(box);
        readButton = Host.Get<GameObject>(box, "readButton");
        uiGroup = Host.Get<GameObject>(box, "UIGroup");
        faces = Host.Get<GameObject[]>(box, "nellImage");
    }

    /// <summary>
    /// TrainingScript and talkBoxScript are both wired through the same field names ("nell",
    /// "talkBoxGroup", "trainNumber"). The zone sits at the origin, so Nell overlaps it only after
    /// she is moved there.
    /// </summary>
    T Zone<T>(string key) where T : MonoBehaviour
    {
        T zone = Make("TalkZone", null, typeof(BoxCollider2D)).AddComponent<T>();
        zone.GetComponent<BoxCollider2D>().isTrigger = true;
        Host.Set(zone, "nell", nell);
        Host.Set(zone, "talkBoxGroup", box);
        Host.Set(zone, "trainNumber", key);
        return zone;
    }

    /// <summary>Opens a chain as the scene scripts do (isShow, then ReadButton).</summary>
    void Open(string key)
    {
        box.isShow = true;
        box.ReadButton(key);
    }

    /// <summary>
    /// Unlike a bare Tap, one more frame is run after the key, so the result of the key can be
    /// checked at once.
    /// </summary>
    void Press(KeyCode key)
    {
        Tap(key);
        EngineLoop.Frame();
    }

    [Fact]
    public void WalkingIntoAZoneLocksNellTypesTheChainAndFreesHerAtItsEnd()
    {
        // Language 0 is English here: the line typed below is the English text.
        PlayerPrefs.SetInt("Language", 0);
        // At x -3, Nell's box stays clear of the zone at the origin until she is moved onto it.
        BuildNell(-3);
        BuildBox();
        Zone<TrainingScript>("T-T2-1");
        // One frame with Nell outside the zone proves the box does not open on its own.
        EngineLoop.Frame();
        Assert.False(box.isShow);

        // Velocity and the right-button flag are set by hand so that the next asserts can show
        // that entering the zone clears both.
        nellBody.velocity = new Vector2(5, 0);
        nell.isRightButtonPush = true;
        nell.transform.position = Vector3.zero;
        EngineLoop.Frame();
        Assert.True(box.isShow);
        Assert.Equal("T-T2-1", box.readNumber);
        Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys || nell.isRightButtonPush);
        Assert.Equal(0, nellBody.velocity.x);
        Assert.False(uiGroup.activeSelf);
        Assert.True(faces[0].activeSelf);

        // English types two characters a frame once the third of a second has passed.
        EngineLoop.Frames(25);
        int typed = line.text.Length;
        // English adds two characters per step, so any partial count must be even.
        Assert.True(typed > 0 && typed % 2 == 0);
        Assert.False(readButton.activeSelf);
        EngineLoop.Frame();
        Assert.Equal(typed + 2, line.text.Length);
        Seconds(1);
        Assert.Equal("Who put the cabinet in the aisle? Even the cupboards are blocking me!", line.text);
        Assert.True(readButton.activeSelf);
        // 448 is the smallest width the box is expected to have grown to once the line is fully
        // typed.
        Assert.True(box.GetComponent<RectTransform>().rect.width >= 448);

        // The delay is not refilled: the next line types from its first frame.
        Press(KeyCode.J);
        Assert.Equal("T-T2-2", box.readNumber);
        // "Noth" is the expected text of the new line right after the key, which shows that no
        // start delay was waited out.
        Assert.Equal("Noth", line.text);
        Assert.True(faces[16].activeSelf && !faces[0].activeSelf);
        Assert.True(box.isShow && !nell.isCanCtrlMoveSys);

        Seconds(1);
        Press(KeyCode.J);
        Assert.False(box.isShow);
        // An empty readNumber marks that the chain has ended and no line is loaded.
        Assert.Equal("", box.readNumber);
        Assert.True(nell.isCanCtrlMoveSys && nell.isCanCtrlJumpSys);
        Assert.False(readButton.activeSelf);
        Seconds(0.5f);
        // Within half a second of closing, the box is expected to have shrunk to zero width.
        Assert.True(box.GetComponent<RectTransform>().rect.width <= 0);
        Assert.True(uiGroup.activeSelf);
        // Walking in opened it once; still inside, J opens it again.
        Press(KeyCode.J);
        Assert.True(box.isShow);
        Assert.Equal("T-T2-1", box.readNumber);
    }

    [Fact]
    public void EachLanguageTypesItsOwnLineAndZOrKShowsItAtOnce()
    {
        BuildNell(0);
        BuildBox();
        EngineLoop.Frame();
        string[] lines =
        {
            "Is this an ammunition box?",
            "这是一个弹药箱?",
            "これは弾薬箱ですか?",
        };
        // Z or K each finish the line at once; the test simply uses a different key for each
        // language.
        KeyCode[] skip = { KeyCode.Z, KeyCode.K, KeyCode.Z };
        for (int language = 0; language < 3; language++)
        {
            PlayerPrefs.SetInt("Language", language);
            // The key stays "1-1-1" in every pass, so only the language decides which text is
            // typed.
            Open("1-1-1");
            EngineLoop.Frame();
            // After one frame the line is still shorter than the full text, so the skip key below
            // is what completes it.
            Assert.True(line.text.Length < lines[language].Length);
            Assert.False(readButton.activeSelf);
            Tap(skip[language]);
            Assert.Equal(lines[language], line.text);
            Assert.True(readButton.activeSelf);
            // A click goes on to the chain's next line, and the one after it closes the box.
            Host.PressMouse(0);
            EngineLoop.Frame();
            Host.ReleaseMouse(0);
            Assert.Equal("1-1-2", box.readNumber);
            Tap(skip[language]);
            // At the chain's last line, X closes the box.
            Tap(KeyCode.X);
            Assert.False(box.isShow);
        }
        // A key with no line of its own types an empty one, so the box can still be closed.
        Open("T-T8-1");
        Press(KeyCode.J);
        Assert.False(box.isShow);
        // Chinese types one character a frame.
        PlayerPrefs.SetInt("Language", 1);
        Open("1-1-1");
        // Twelve frames is enough to be past the start delay, so the next frame should add exactly
        // one character.
        EngineLoop.Frames(12);
        int typed = line.text.Length;
        EngineLoop.Frame();
        Assert.Equal(typed + 1, line.text.Length);
    }

    [Fact]
    public void BossTalkStartsTheFightWhenTheBoxCloses()
    {
        PlayerPrefs.SetInt("Language", 0);
        BuildNell(-3);
        BuildBox();
        BossBangActionScript bang = Add<BossBangActionScript>("Bang");
        // With the bang script off, its actionNumber changes only when the talk box sets it, which
        // the asserts count on.
        bang.enabled = false;
        AudioSource[] music = { Add<AudioSource>("BossBGM"), Add<AudioSource>("Crowd") };
        talkBoxScript zone = Zone<talkBoxScript>("Text1-5-1A");
        // When this zone's chain ends it should set the bang's actionNumber to 1 and play both
        // audio sources, as the last asserts check.
        Host.Set(zone, "actionNumber", "1-Boss-1");
        Host.Set(zone, "targetObject", new[] { bang.gameObject, music[0].gameObject, music[1].gameObject });
        EngineLoop.Frame();
        nell.transform.position = Vector3.zero;
        EngineLoop.Frame();
        // The third bang image is expected to show on the first boss line.
        Assert.True(Host.Get<GameObject[]>(box, "bangImage")[2].activeSelf);

        string[] chain = { "Text1-5-2A", "Text1-5-3A", "Text1-5-4A" };
        foreach (string next in chain)
        {
            // Z finishes typing first, so J advances the chain at once without waiting.
            Tap(KeyCode.Z);
            Press(KeyCode.J);
            Assert.Equal(next, box.readNumber);
            // While the chain is still running, the fight must not start: the bang action stays at
            // 0, the music stays silent and Nell stays locked.
            Assert.Equal(0, bang.actionNumber);
            Assert.False(music[0].isPlaying);
            Assert.False(nell.isCanCtrlMoveSys);
        }
        Tap(KeyCode.Z);
        Press(KeyCode.J);
        Assert.False(box.isShow);
        Assert.Equal(1, bang.actionNumber);
        Assert.True(music[0].isPlaying && music[1].isPlaying);
        Assert.True(nell.isCanCtrlMoveSys);
    }

    [Fact]
    public void OfficeChainCannotBeSkippedAndZoomsShakesAndFadesTheScene()
    {
        PlayerPrefs.SetInt("Language", 0);
        BuildNell(0);
        // The camera starts at orthographic size 5, and the zoom pulls it down toward minSize 3.
        Camera cam = MainCamera(new Vector3(0, 0, -10));
        CameraFollow follow = cam.gameObject.AddComponent<CameraFollow>();
        follow.camera = cam.gameObject;
        follow.player = nell.transform;
        ObjectShakeScript shaken = Add<ObjectShakeScript>("Shaken");
        // The shaken object starts at y -300, and the end of the test expects it between -316 and
        // -315.
        shaken.transform.position = new Vector3(0, -300, 0);
        GameObject bgm = Make("BGM", null, typeof(AudioSource), typeof(BGMVolumeCtrlScript));
        GameObject before = Make("Before"), angry = Make("AngryNell");
        angry.SetActive(false);
        // The order of these targets is the order the office chain acts on: follow camera, shake,
        // music fade, hidden object, shown object.
        BuildBox(cam.gameObject, shaken.gameObject, bgm, before, angry);
        CameraSizeSetScript zoom = box.gameObject.AddComponent<CameraSizeSetScript>();
        Host.Set(zoom, "camera", cam);
        Host.Set(zoom, "reference", Make("ZoomReference"));
        zoom.minSize = 3;
        EngineLoop.Frame();

        Open("T-S2-1");
        EngineLoop.Frames(20);
        // Z does not finish this line: the office chain ignores the skip keys.
        Tap(KeyCode.Z);
        Assert.NotEqual("What the...!?", line.text);
        Assert.False(readButton.activeSelf);
        Seconds(1);
        Press(KeyCode.J);
        Assert.Equal("T-S2-2", box.readNumber);
        Tap(KeyCode.K);
        Assert.NotEqual("Darn...\nWho does he think he is?", line.text);
        Seconds(1);
        Assert.Equal(5f, cam.orthographicSize);

        Press(KeyCode.J);
        // Moving to "T-S2-3" is what turns off camera follow, starts the shake and the music fade,
        // and swaps Before for AngryNell.
        Assert.Equal("T-S2-3", box.readNumber);
        Assert.False(follow.enabled);
        Assert.True(shaken.isShake);
        Assert.True(bgm.GetComponent<BGMVolumeCtrlScript>().isBGMFadeOut);
        Assert.False(before.activeSelf);
        Assert.True(angry.activeSelf);
        Seconds(2);
        // Two seconds into the zoom, the size is between 5 and 3. By 4.5 seconds it has settled at
        // 3 and the camera y at -1.3.
        Assert.True(cam.orthographicSize < 5 && cam.orthographicSize > 3);
        Seconds(2.5f);
        Assert.Equal(3f, cam.orthographicSize, 3);
        Assert.Equal(-1.3f, cam.transform.position.y, 3);
        Assert.InRange(shaken.transform.position.y, -316f, -315f);
        Assert.True(box.isShow);
    }

    [Fact]
    public void SignButtonShowsWhileNellStandsThereAndTypesItsNote()
    {
        // Language 1 is Chinese here, which types one character a frame as the sign note does
        // below.
        PlayerPrefs.SetInt("Language", 1);
        BuildNell(-3);
        GameObject readWin = UiImage("ReadWin");
        Text note = Make("NoteText", readWin.transform, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        GameObject close = UiImage("CloseButton", readWin.transform);
        // The window and the read button both start hidden; the sign shows the button only while
        // Nell overlaps it.
        readWin.SetActive(false);
        StageReadScript reader = UiImage("ReadButton").AddComponent<StageReadScript>();
        reader.gameObject.SetActive(false);
        Host.Set(reader, "readBox", readWin);
        Host.Set(reader, "text", note);
        Host.Set(reader, "readButton", close);
        sighScript sign = Make("Sign", null, typeof(BoxCollider2D)).AddComponent<sighScript>();
        sign.GetComponent<BoxCollider2D>().isTrigger = true;
        Host.Set(sign, "readButton", reader.gameObject);
        Host.Set(sign, "readNumber", "1-2-1");
        Host.Set(sign, "readWin", readWin);
        EngineLoop.Frame();

        nell.transform.position = Vector3.zero;
        EngineLoop.Frames(2);
        Assert.True(reader.gameObject.activeSelf);
        Assert.Equal("1-2-1", reader.readNumber);

        reader.ReadButtonClick();
        Assert.True(readWin.activeSelf);
        // The close button stays hidden while the note is typing and appears only once the text is
        // complete.
        Assert.False(close.activeSelf);
        EngineLoop.Frames(25);
        int typed = note.text.Length;
        Assert.True(typed > 0);
        EngineLoop.Frame();
        Assert.Equal(typed + 1, note.text.Length);
        Seconds(1);
        Assert.Equal("这是一条死路,你上当了.", note.text);
        Assert.True(close.activeSelf);
        reader.ReadButtonClick();
        // A second click while the window is open leaves the finished note unchanged instead of
        // typing it again.
        Assert.Equal("这是一条死路,你上当了.", note.text);

        reader.ReadWinClose();
        Assert.False(readWin.activeSelf);
        // After the window is closed it is opened again, and then Nell walks away. Both the button
        // and the window are expected to hide.
        reader.ReadButtonClick();
        EngineLoop.Frame();
        nell.transform.position = new Vector3(-3, 0, 0);
        EngineLoop.Frame();
        Assert.False(reader.gameObject.activeSelf);
        Assert.False(readWin.activeSelf);
    }

    [Fact]
    public void SleepySignOpensItsTalkWithJOrXAndMovesOnToItsSecondLine()
    {
        PlayerPrefs.SetInt("Language", 2);
        BuildNell(-3);
        BuildBox();
        TrainingScript bed = Zone<TrainingScript>("T-TZ-1");
        // The bed zone is moved 10 units away so Nell at the origin overlaps only the sign, and J
        // or X act through the sign alone.
        bed.transform.position = new Vector3(10, 0, 0);
        GameObject button = UiImage("SignButton");
        button.SetActive(false);
        SighScript2 sign = Make("Sign", null, typeof(BoxCollider2D)).AddComponent<SighScript2>();
        sign.GetComponent<BoxCollider2D>().isTrigger = true;
        Host.Set(sign, "readButton", button);
        Host.Set(sign, "talkBoxGroup", box);
        Host.Set(sign, "talkNumber", "T-TZ-1");
        Host.Set(sign, "tarObj", new[] { bed.gameObject });
        EngineLoop.Frame();
        // Before Nell reaches the sign, J opens nothing.
        Tap(KeyCode.J);
        Assert.False(box.isShow);

        nell.transform.position = Vector3.zero;
        EngineLoop.Frame();
        Assert.True(button.activeSelf);
        Tap(KeyCode.X);
        Assert.True(box.isShow);
        Assert.Equal("T-TZ-1", box.readNumber);
        // Opening the sign advances both the sign's key and the bed's key to "T-TZ-2", so the next
        // read shows the second line.
        Assert.Equal("T-TZ-2", sign.talkNumber);
        Assert.Equal("T-TZ-2", bed.trainNumber);
        Assert.False(nell.isCanCtrlMoveSys);
        Seconds(2);
        // The expected text includes its trailing spaces, which are typed like any other
        // character.
        Assert.Equal("寝かせてくれ....                                  ", line.text);
        Press(KeyCode.J);
        Assert.False(box.isShow);
        Assert.True(nell.isCanCtrlMoveSys);

        // J on the sign now opens "T-TZ-2".
        Press(KeyCode.J);
        Assert.Equal("T-TZ-2", box.readNumber);
        Tap(KeyCode.Z);
        Assert.Equal("ZZZZZZZZZzzzzzzzzzz..........", line.text);
        Press(KeyCode.X);
        Assert.False(box.isShow);
        // Nell leaves while something else stays inside: the sign cannot be read from afar.
        Make("Crate", null, typeof(BoxCollider2D), typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().gravityScale = 0;
        nell.transform.position = new Vector3(-3, 0, 0);
        EngineLoop.Frame();
        Assert.False(button.activeSelf);
        Tap(KeyCode.J);
        Assert.False(box.isShow);
    }

    /// <summary>
    /// Builds a typer with isType already set, so it starts on its own after its wait. Its text is
    /// "Hello!".
    /// </summary>
    TextTypeShowScript Typer(Text text)
    {
        TextTypeShowScript typer = Add<TextTypeShowScript>("Typer");
        Host.Set(typer, "readInformation", "Hello!");
        Host.Set(typer, "text", text);
        Host.Set(typer, "isType", true);
        return typer;
    }

    [Fact]
    public void SceneTypersTypeTheirTextInTheSavedLanguage()
    {
        PlayerPrefs.SetInt("Language", 2);
        Text japanese = Add<Text>("Japanese"), one = Add<Text>("One"), two = Add<Text>("Two");
        TalkBoxSceneT_1Script scene = Add<TalkBoxSceneT_1Script>("SceneTalk");
        Host.Set(scene, "text", japanese);
        // The typer waits a second, then adds a step every 0.04 s: one character, or two in English.
        Typer(one);
        // Fifty-nine frames stay short of the one-second wait and leave the text empty; two more
        // frames pass it and show the first character.
        EngineLoop.Frames(59);
        Assert.Equal("", one.text);
        EngineLoop.Frames(2);
        Assert.Equal("H", one.text);

        PlayerPrefs.SetInt("Language", 0);
        Typer(two);
        EngineLoop.Frames(61);
        // In English the first step adds two characters, so the same frame count gives "He".
        Assert.Equal("He", two.text);
        Seconds(1);
        Assert.Equal("Hello!", two.text);

        // Its line was chosen at Start; it types a character a frame once told to.
        scene.isType = true;
        EngineLoop.Frames(10);
        Assert.Equal("", japanese.text);
        EngineLoop.Frames(15);
        // Fifteen more frames give from one to six characters, and the whole Japanese line is in
        // place a second later.
        Assert.InRange(japanese.text.Length, 1, 6);
        Seconds(1);
        Assert.Equal("わたし......................", japanese.text);
        // The scene typer clears isType itself once the line is finished.
        Assert.False(scene.isType);
    }
}
