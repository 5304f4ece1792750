/*
 * Runs story-scene scripts end to end on rigs built in code. Each test creates the objects a
 * script reads, sets its private fields with Host.Set, then feeds key presses and time. It checks
 * positions, active flags, talk-box state, control flags, PlayerPrefs and the loaded scene. Talk
 * boxes are stepped with Advance, which waits for the read button before pressing J. ReadThrough
 * repeats that up to and past a given line key. Creation order matters where several scripts react
 * to one key in the same frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The story scene of the office, angry Nell, training, Tredre and the city.
public class StorySceneTests : SceneTest
{
    /// <summary>Waits for the line to finish typing, then presses J as the player would.</summary>
    static void Advance(TalkBoxGroupScript box)
    {
        // The read button appears once the current line has finished typing; 600 frames caps the
        // wait, and J is pressed either way.
        GameObject button = Host.Get<GameObject>(box, "readButton");
        for (int i = 0; i < 600 && !button.activeSelf; i++) EngineLoop.Frame();
        Tap(KeyCode.J);
    }

    /// <summary>
    /// Steps until readNumber equals lastKey, then once more to dismiss that line; lastKey must be
    /// a line the box reaches, since this loop has no cap.
    /// </summary>
    static void ReadThrough(TalkBoxGroupScript box, string lastKey)
    {
        while (box.readNumber != lastKey) Advance(box);
        Advance(box);
    }

    [Fact]
    public void OfficeWalksNellTalksBringsPhoneThenAngryNellBreaksTheWindowAndHandsControlBack()
    {
        // Language 0 gives the English variants checked below, such as talkBoxBrokenRootEN.
        PlayerPrefs.SetInt("Language", 0);
        PlayerPrefs.SetInt("VolumeSilence", 1);
        NellRig.Ground(15, -2, 60);
        Nell_Script nell = NellRig.Build(new Vector3(5, 0, 0));
        Rigidbody2D body = nell.GetComponent<Rigidbody2D>();
        GameObject[] officeTargets = new GameObject[8];
        for (int i = 0; i < 8; i++) officeTargets[i] = Make("OfficeTarget" + i, null, typeof(RectTransform), typeof(AudioSource));
        // Of the first five office targets only index 1 starts active; the phone step later checks
        // 0 to 4 individually.
        for (int i = 0; i < 5; i++) officeTargets[i].SetActive(i == 1);

        // 5.625 is also the zoom's maxSize, the size the camera is back at once angry Nell
        // finishes.
        Camera camera = MainCamera(new Vector3(10, 0, -10));
        camera.orthographicSize = 5.625f;
        CameraFollow follow = camera.gameObject.AddComponent<CameraFollow>();
        follow.camera = camera.gameObject;
        follow.player = nell.transform;
        // Following stays off until angry Nell's ending enables it.
        follow.isFollow = false;
        ObjectShakeScript shaken = Add<ObjectShakeScript>("Office");
        BGMVolumeCtrlScript music = Make("BGM", null, typeof(AudioSource)).AddComponent<BGMVolumeCtrlScript>();
        GameObject before = Make("NellBefore");
        GameObject angryGroup = Make("AngryNell", null, typeof(Animator));
        angryGroup.SetActive(false);
        AngryNellScene_TScript angry = angryGroup.AddComponent<AngryNellScene_TScript>();
        TalkBoxSceneT_1Script typer = Make("TalkBoxDownScriptX", null, typeof(RectTransform)).AddComponent<TalkBoxSceneT_1Script>();
        Host.Set(typer, "text", Make("TyperText", null, typeof(RectTransform), typeof(Text)).GetComponent<Text>());
        typer.isType = true;
        typer.gameObject.SetActive(false);

        // Made before the boxes, so the J that closes a talk is not also read as the phone's J.
        BrokeNellScript office = Make("OfficeTrigger", null, typeof(BoxCollider2D)).AddComponent<BrokeNellScript>();
        office.transform.position = new Vector3(9, 0, 0);
        office.GetComponent<BoxCollider2D>().isTrigger = true;
        TalkBoxGroupScript box = TalkBoxRig.Build(body);
        // The lower box is given the camera, office, music, pre-anger Nell, angry group and typer,
        // which its T-S2 lines act on.
        TalkBoxGroupScript boxDown = TalkBoxRig.Build(body, camera.gameObject, shaken.gameObject, music.gameObject, before, angryGroup, typer.gameObject);
        CameraSizeSetScript zoom = boxDown.gameObject.AddComponent<CameraSizeSetScript>();
        Host.Set(zoom, "camera", camera);
        Host.Set(zoom, "reference", Make("CameraSizeReference"));
        // The zoom spans from half size, 2.8125, to the full 5.625.
        zoom.minSize = 2.8125f;
        zoom.maxSize = 5.625f;

        // One flag per office step, all starting false.
        Host.Set(office, "isPart", new bool[5]);
        Host.Set(office, "nell", nell.gameObject);
        Host.Set(office, "targetObj", officeTargets);
        Host.Set(office, "talkBoxGroup", box);
        Host.Set(office, "talkBoxGroupDown", boxDown);

        ImageEffect_RadialBlur blur = camera.gameObject.AddComponent<ImageEffect_RadialBlur>();
        blur.enabled = false;
        GameObject[] faces = { Make("FaceNormal"), Make("FaceAngry") };
        faces[1].SetActive(false);
        GameObject glass = Make("WinGlass", null, typeof(Rigidbody2D));
        glass.GetComponent<Rigidbody2D>().gravityScale = 0;
        TextFly letters = Add<TextFly>("Letters");
        Host.Set(letters, "isText", false);
        GameObject nellAnimator = Make("NellAnimator");
        nellAnimator.SetActive(false);
        GameObject trTalkBox = Make("TrTalkBox");
        trTalkBox.SetActive(false);
        Host.Set(angry, "camera", camera);
        Host.Set(angry, "cameraReference", Make("CameraReference"));
        Host.Set(angry, "objectShake", shaken);
        Host.Set(angry, "bGM", music);
        Host.Set(angry, "talkBoxDownScriptX", typer.gameObject);
        Host.Set(angry, "nell_Script", nell);
        Host.Set(angry, "nellFaceImage", faces);
        Host.Set(angry, "imageEffect_RadialBlur", blur);
        Host.Set(angry, "blurReference", Make("BlurReference"));
        Host.Set(angry, "textFly", letters);
        Host.Set(angry, "winGlassGroup", glass);
        Host.Set(angry, "animatorNell", nellAnimator);
        Host.Set(angry, "rigidbody2D", body);
        Host.Set(angry, "trTalkBox", trTalkBox);
        Host.Set(angry, "cameraFollow", follow);
        Host.Set(angry, "talkBoxDown", boxDown.gameObject);
        foreach (string f in new[] { "talkBoxBrokenRoot", "talkBoxBrokenRootCN", "talkBoxBrokenRootEN", "talkBoxBrokenRootJP", "winBreakBefore", "winBreakLater", "angryFireSound", "angryFireBoomSound", "kickSound" })
        {
            GameObject part = Make(f);
            part.SetActive(f == "winBreakBefore" || f == "angryFireSound");
            Host.Set(angry, f, part);
        }

        // Nell walks in; the office takes her control and walks her on to x 20.
        Host.Press(KeyCode.D);
        // Holding D walks Nell into the trigger; the loop stops as soon as the office takes
        // movement control, or after 120 frames.
        for (int i = 0; i < 120 && nell.isCanCtrlMoveSys; i++) EngineLoop.Frame();
        Host.Release(KeyCode.D);
        Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys);
        // With control taken, the office walks Nell on by itself and opens T-S1-1 once she reaches
        // x 20.
        Seconds(2);
        Assert.Equal(20, nell.transform.position.x, 3);
        Assert.True(box.isShow);
        Assert.Equal("T-S1-1", box.readNumber);

        ReadThrough(box, "T-S1-1-3");
        Assert.False(box.isShow);
        // Closing the first talk plays target 5's sound; 1.1 s later the second talk, T-S1-2,
        // opens.
        Assert.True(officeTargets[5].GetComponent<AudioSource>().isPlaying);
        Seconds(1.1f);
        Assert.Equal("T-S1-2", box.readNumber);
        ReadThrough(box, "T-S1-2");
        Seconds(0.5f);
        Assert.True(officeTargets[0].activeSelf);

        // J brings the phone in, with the English message panel.
        Tap(KeyCode.X);
        Seconds(1.1f);
        Assert.False(officeTargets[0].activeSelf);
        // The phone panel, target 1, slides to y 298; only target 3 of the message panels shows.
        Assert.Equal(298, officeTargets[1].transform.position.y, 2);
        Assert.True(officeTargets[3].activeSelf);
        Assert.False(officeTargets[2].activeSelf || officeTargets[4].activeSelf);
        Seconds(4);
        Assert.True(boxDown.isShow);
        Assert.Equal("T-S2-1", boxDown.readNumber);

        // The T-S2 talk zooms, shakes and fades the music; at its end angry Nell takes over.
        ReadThrough(boxDown, "T-S2-4-3");
        Assert.True(angry.isTalkOver);
        Assert.True(angryGroup.activeSelf);
        // Forces the angry animator's state, then runs up to 900 frames until the group disables
        // itself, recording whether the blur was on in any frame.
        angryGroup.GetComponent<Animator>().Play("AngryNellNormal");
        bool blurred = false;
        for (int i = 0; i < 900 && angryGroup.activeSelf; i++)
        {
            EngineLoop.Frame();
            blurred |= blur.enabled;
        }
        Assert.True(blurred);
        Assert.False(blur.enabled);
        // End state: music volume 0, outfit group -1, angry face shown, English broken box and
        // broken window shown, letters flying, camera back at 5.625, lower box hidden, and follow,
        // Tr box and Nell animator handed back.
        Assert.Equal(0, music.adjustVolume);
        Assert.Equal(-1, nell.nellClotherGroup);
        Assert.True(faces[1].activeSelf && !faces[0].activeSelf);
        Assert.True(Host.Get<GameObject>(angry, "talkBoxBrokenRootEN").activeSelf);
        Assert.False(Host.Get<GameObject>(angry, "talkBoxBrokenRootCN").activeSelf);
        Assert.True(Host.Get<GameObject>(angry, "winBreakLater").activeSelf);
        Assert.True(letters.isFly);
        Assert.Equal(5.625f, camera.orthographicSize, 2);
        Assert.False(boxDown.gameObject.activeSelf);
        Assert.True(follow.enabled && trTalkBox.activeSelf && nellAnimator.activeSelf);
        Assert.False(angryGroup.activeSelf);
    }
    [Fact]
    public void TrainingWalksNellToItsSignAndTredresStompsAdvanceHisParts()
    {
        PlayerPrefs.SetInt("Language", 0);
        NellRig.Ground(100, -2, 40);
        // Training6 takes control from Nell at x 94; every frame while it runs asserts she cannot
        // move.
        Nell_Script nell = NellRig.Build(new Vector3(94, 0, 0));
        GameObject sign = Make("T_T10_1");
        sign.SetActive(false);
        Training6ActionScript training = Add<Training6ActionScript>("Training6");
        Host.Set(training, "nell_Script", nell);
        Host.Set(training, "T_T10_1", sign);
        ShinowTScenesScript shinow = Add<ShinowTScenesScript>("Shinow");
        shinow.transform.position = new Vector3(110, 0, 0);
        Host.Set(shinow, "nellObj", nell.gameObject);
        Host.Set(shinow, "clothing", new[] { Make("Clothing0"), Make("Clothing1") });

        bool reached98 = false;
        for (int i = 0; i < 600 && training.gameObject.activeSelf; i++)
        {
            EngineLoop.Frame();
            reached98 |= nell.transform.position.x >= 98;
            Assert.False(nell.isCanCtrlMoveSys);
        }
        Assert.True(reached98);
        Assert.False(training.gameObject.activeSelf);
        Assert.True(sign.activeSelf);
        // She passes x 98, then ends between 95.5 and 96 facing left (scale -1), with the sign
        // shown and the training object disabled.
        Assert.InRange(nell.transform.position.x, 95.5f, 96);
        Assert.Equal(-1, nell.transform.localScale.x);
        // Shinow flips by which side Nell is on: scale 1 at x 110, right of her, and -1 once moved
        // to x 80, left of her.
        Assert.Equal(1, shinow.transform.localScale.x);
        shinow.transform.position = new Vector3(80, 0, 0);
        EngineLoop.Frame();
        Assert.Equal(-1, shinow.transform.localScale.x);

        // Tredre lies at x 104; a stomp on his hurt area opens "T-T7-1" and the next part.
        TredreSceneTScript tredre = Add<TredreSceneTScript>("TredreScene");
        TalkBoxGroupScript box = TalkBoxRig.Build(nell.GetComponent<Rigidbody2D>(), null, tredre.gameObject);
        IsLifeCheck hurt = Make("TredreHurtArea", null, typeof(BoxCollider2D)).AddComponent<IsLifeCheck>();
        // A 2 by 1 trigger at (104, -1); Nell dropped from y 4 at x 104 lands in it.
        hurt.transform.position = new Vector3(104, -1, 0);
        hurt.GetComponent<BoxCollider2D>().isTrigger = true;
        hurt.GetComponent<BoxCollider2D>().size = new Vector2(2, 1);
        Animator tredreAnimator = Add<Animator>("Tredre");
        tredreAnimator.Play("TredreLayNormalP1");
        GameObject[] sighs = { Make("Sigh0"), Make("Sigh1") };
        foreach (GameObject s in sighs) s.AddComponent<SighScript2>().enabled = false;
        sighs[1].SetActive(false);
        Host.Set(tredre, "nell", nell);
        Host.Set(tredre, "talkBoxGroup", box);
        Host.Set(tredre, "isLife", hurt);
        Host.Set(tredre, "animator", tredreAnimator);
        Host.Set(tredre, "sigh", sighs);
        // Training left control off, so it is restored before the stomp.
        nell.isCanCtrlMoveSys = nell.isCanCtrlJumpSys = true;
        nell.transform.position = new Vector3(104, 4, 0);
        // The stomp opens T-T7-1, swaps sigh 0 for sigh 1, moves Tredre to part 1 and takes Nell's
        // control, while the hurt area stays alive.
        Seconds(1.5f);
        Assert.True(box.isShow);
        Assert.Equal("T-T7-1", box.readNumber);
        Assert.True(sighs[1].activeSelf && !sighs[0].activeSelf);
        Assert.Equal(1, tredre.part);
        Assert.True(hurt.isLife);
        Assert.False(nell.isCanCtrlMoveSys || sighs[1].GetComponent<SighScript2>().isCanRead);

        // The talk's last line moves him on to his third lying state.
        while (box.isShow) Advance(box);
        // One more frame after the talk closes lets Tredre apply the end of the talk: control
        // back, sigh readable, part 3, third lying state.
        EngineLoop.Frame();
        Assert.True(nell.isCanCtrlMoveSys && sighs[1].GetComponent<SighScript2>().isCanRead);
        Assert.Equal(3, tredre.part);
        Assert.True(tredreAnimator.GetCurrentAnimatorStateInfo(0).IsName("TredreLayNormalP3"));
        nell.transform.position = new Vector3(104, 4, 0);
        bool hurtAgain = false;
        // A second stomp plays TredreHurt within 120 frames but leaves part at 3 and opens no
        // talk.
        for (int i = 0; i < 120; i++)
        {
            EngineLoop.Frame();
            hurtAgain |= tredreAnimator.GetCurrentAnimatorStateInfo(0).IsName("TredreHurt");
        }
        Assert.True(hurtAgain);
        Assert.Equal(3, tredre.part);
        Assert.True(hurt.isLife);
        Assert.False(box.isShow);
    }

    [Fact]
    public void EndRunsNellRightShowsTheClearSavesCitySceneClearAndLoadsTheTitleUnlock()
    {
        NellRig.Ground(0, -2, 200);
        Nell_Script nell = NellRig.Build(new Vector3(0, 0, 0));
        BGMVolumeCtrlScript music = Make("BGM", null, typeof(AudioSource)).AddComponent<BGMVolumeCtrlScript>();
        StageClearTextScript[] texts = new StageClearTextScript[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject t = UiImage("StageClearText" + i);
            texts[i] = t.AddComponent<StageClearTextScript>();
            Host.Set(texts[i], "image", t.GetComponent<Image>());
            Host.Set(texts[i], "targetPosition", -40f);
            Host.Set(texts[i], "particle", Make("Particle"));
            Host.Set(texts[i], "sound", t.AddComponent<AudioSource>());
        }
        GameObject fade = UiImage("Fade");
        fade.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        StageSystemScriptT end = Make("StageEnd", null, typeof(BoxCollider2D)).AddComponent<StageSystemScriptT>();
        // The end trigger at x 3 is reached by walking right from x 0; the loop stops on
        // isStageClear or after 120 frames.
        end.transform.position = new Vector3(3, 0, 0);
        end.GetComponent<BoxCollider2D>().isTrigger = true;
        Host.Set(end, "nell", nell);
        end.stageClearText = texts;
        Host.Set(end, "fade", fade.AddComponent<FadeInOutScript>());
        Host.Set(end, "audioBGM", music);

        Host.Press(KeyCode.D);
        for (int i = 0; i < 120 && !nell.isStageClear; i++) EngineLoop.Frame();
        Host.Release(KeyCode.D);
        Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys);
        Seconds(1);
        // With control taken, Nell runs right on her own at 6 units a second, the clear text has
        // slid to x -40, and the music is below 0.3.
        Assert.Equal(6, nell.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(-40, texts[0].transform.position.x, 2);
        Assert.True(music.originalVolume < 0.3f);
        Seconds(4.9f);
        // After 5.9 s the fade is opaque but CitySceneClear is unsaved and scene 0 still active;
        // 0.2 s later the flag is saved and scene 1 has loaded.
        Assert.Equal(1, fade.GetComponent<Image>().color.a, 1);
        Assert.Equal(0, PlayerPrefs.GetInt("CitySceneClear"));
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Seconds(0.2f);
        Assert.Equal(1, PlayerPrefs.GetInt("CitySceneClear"));
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);

        // The title's menu buttons are no longer greyed.
        GameObject[] buttons = { UiImage("StartButton"), UiImage("DressButton") };
        // Read at start-up: with CitySceneClear set, both menu buttons take raycasts again.
        Host.Set(Add<InitializationScript>("Initialization"), "menuButton", buttons);
        EngineLoop.Frame();
        Assert.True(buttons[0].GetComponent<Image>().raycastTarget && buttons[1].GetComponent<Image>().raycastTarget);
    }

    [Fact]
    public void CityPansCameraShowsCaptionsInOrderAndHandsCameraToFollow()
    {
        GameObject camera = Make("Main Camera");
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.enabled = false;
        follow.camera = camera;
        follow.isFollow = false;
        // Eleven captions; index 5 carries an Image and the rest a Text, and all start hidden.
        GameObject[] captions = Enumerable.Range(0, 11).Select(i => Make("Caption" + i, null, typeof(RectTransform), i == 5 ? typeof(Image) : typeof(Text))).ToArray();
        foreach (GameObject c in captions) c.SetActive(false);
        CitySceneScript city = Add<CitySceneScript>("CityScene");
        Host.Set(city, "mainCamera", camera);
        Host.Set(city, "cameraFollow", follow);
        Host.Set(city, "chText", captions);

        Seconds(3.2f);
        Assert.True(captions[0].activeSelf);
        Assert.False(captions[1].activeSelf);
        // At 3.2 s the camera is near -19 * 3.2 / 19 = -3.2, checked to one decimal place.
        Assert.Equal(-19f * 3.2f / 19, camera.transform.position.x, 1);
        Seconds(4);
        Assert.True(captions[1].activeSelf);
        Seconds(6);
        Assert.Equal(0, captions[0].GetComponent<Text>().color.a, 2);
        Assert.True(captions[2].activeSelf);
        // By 13.2 s caption 0 has faded out and caption 2 shows, while caption 3 and camera
        // following are still off.
        Assert.False(captions[3].activeSelf || follow.enabled);
        Seconds(8);
        Assert.True(captions[3].activeSelf && captions[4].activeSelf);
        // At 21.2 s the pan has stopped at x -20 and following is on; by 33.2 s captions 6, 7 and
        // 10 show and 5, 8 and 9 do not.
        Assert.Equal(-20, camera.transform.position.x, 3);
        Assert.True(follow.enabled);
        Seconds(12);
        Assert.True(captions[6].activeSelf && captions[7].activeSelf && captions[10].activeSelf);
        Assert.False(captions[5].activeSelf || captions[8].activeSelf || captions[9].activeSelf);
    }

    [Fact]
    public void CityTitlesSlideFadeAndLeaveAndTheTVSwitchesOnWhenNellMayMove()
    {
        GameObject titleGroup = Make("TitleGroup");
        GameObject title = UiImage("Title", titleGroup.transform);
        title.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        title.AddComponent<CityTitleShowScript>();
        GameObject caption = Make("Caption", null, typeof(RectTransform), typeof(Text));
        caption.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        CityTestShowScript show = caption.AddComponent<CityTestShowScript>();
        // Show, keep and hide times of 1, 3 and 1 seconds, ending at local x 30.
        Host.Set(show, "showTime", 1f);
        Host.Set(show, "keepTime", 3f);
        Host.Set(show, "hideTime", 1f);
        Host.Set(show, "targetPositionX", 30f);

        Nell_Script nell = Add<Nell_Script>("Nell");
        nell.enabled = false;
        // The TV waits on this flag: it stays in Normal until control is allowed, then enters
        // Showing in the next frame.
        nell.isCanCtrlMoveSys = false;
        Animator tv = Add<Animator>("TV");
        tv.Play("toriTV-Normal");
        Host.Set(tv.gameObject.AddComponent<CitySceneTVScript>(), "nell_Script", nell);

        Seconds(1.1f);
        Assert.True(tv.GetCurrentAnimatorStateInfo(0).IsName("toriTV-Normal"));
        nell.isCanCtrlMoveSys = true;
        EngineLoop.Frame();
        Assert.True(tv.GetCurrentAnimatorStateInfo(0).IsName("toriTV-Showing"));
        // By then the title has slid to x 47 at full alpha and the caption is fully visible.
        Assert.Equal(47, title.transform.localPosition.x, 3);
        Assert.Equal(1, title.GetComponent<Image>().color.a, 3);
        Assert.Equal(1, caption.GetComponent<Text>().color.a, 3);
        Seconds(3);
        Assert.True(tv.GetCurrentAnimatorStateInfo(0).IsName("toriTV-Showed"));
        Assert.Equal(30, caption.transform.localPosition.x, 3);
        Assert.Equal(0, caption.GetComponent<Text>().color.a, 3);
        Seconds(2.5f);
        // The title keeps sliding to x 67 and fades to 0, but its group turns inactive only within
        // the next 1.5 s.
        Assert.Equal(67, title.transform.localPosition.x, 3);
        Assert.Equal(0, title.GetComponent<Image>().color.a, 3);
        Assert.True(titleGroup.activeSelf);
        Seconds(1.5f);
        Assert.False(titleGroup.activeSelf);
    }

    [Fact]
    public void NineFairyMasterSquashesJumpsAndLeavesSmoke()
    {
        GameObject master = Make("NineFairyMaster");
        GameObject smoke = Make("Smoke2");
        smoke.SetActive(false);
        NineFairyMasterAnimatorScript fairy = Add<NineFairyMasterAnimatorScript>("NineFairy");
        Host.Set(fairy, "NineFairyMasterObj", master);
        Host.Set(fairy, "Smoke2", smoke);

        Seconds(0.2f);
        // At 0.2 s the master is squashed to 1.3 by 0.7, and back to scale 1 by 0.6 s.
        Assert.Equal(1.3f, master.transform.localScale.x, 2);
        Assert.Equal(0.7f, master.transform.localScale.y, 2);
        Seconds(0.4f);
        Assert.Equal(1, master.transform.localScale.x, 3);
        Seconds(1.32f);
        // Smoke appears by about 1.92 s while the master is still shown; the master is gone 0.1 s
        // later.
        Assert.True(smoke.activeSelf);
        Assert.True(master.activeSelf);
        Seconds(0.1f);
        Assert.False(master.activeSelf);
    }
}
