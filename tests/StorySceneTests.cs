using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J18: the story scene of the office, angry Nell, training, Tredre and the city.
public class StorySceneTests : SceneTest
{
    /// <summary>Waits for the line to finish typing, then presses J as the player would.</summary>
    static void Advance(TalkBoxGroupScript box)
    {
        GameObject button = Host.Get<GameObject>(box, "readButton");
        for (int i = 0; i < 600 && !button.activeSelf; i++) EngineLoop.Frame();
        Tap(KeyCode.J);
    }

    static void ReadThrough(TalkBoxGroupScript box, string lastKey)
    {
        while (box.readNumber != lastKey) Advance(box);
        Advance(box);
    }

    [Fact]
    public void OfficeWalksNellTalksBringsPhoneThenAngryNellBreaksTheWindowAndHandsControlBack()
    {
        PlayerPrefs.SetInt("Language", 0);
        PlayerPrefs.SetInt("VolumeSilence", 1);
        NellRig.Ground(15, -2, 60);
        Nell_Script nell = NellRig.Build(new Vector3(5, 0, 0));
        Rigidbody2D body = nell.GetComponent<Rigidbody2D>();
        GameObject[] officeTargets = new GameObject[8];
        for (int i = 0; i < 8; i++) officeTargets[i] = Make("OfficeTarget" + i, null, typeof(RectTransform), typeof(AudioSource));
        for (int i = 0; i < 5; i++) officeTargets[i].SetActive(i == 1);

        Camera camera = MainCamera(new Vector3(10, 0, -10));
        camera.orthographicSize = 5.625f;
        CameraFollow follow = camera.gameObject.AddComponent<CameraFollow>();
        follow.camera = camera.gameObject;
        follow.player = nell.transform;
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
        TalkBoxGroupScript boxDown = TalkBoxRig.Build(body, camera.gameObject, shaken.gameObject, music.gameObject, before, angryGroup, typer.gameObject);
        CameraSizeSetScript zoom = boxDown.gameObject.AddComponent<CameraSizeSetScript>();
        Host.Set(zoom, "camera", camera);
        Host.Set(zoom, "reference", Make("CameraSizeReference"));
        zoom.minSize = 2.8125f;
        zoom.maxSize = 5.625f;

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
        for (int i = 0; i < 120 && nell.isCanCtrlMoveSys; i++) EngineLoop.Frame();
        Host.Release(KeyCode.D);
        Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys);
        Seconds(2);
        Assert.Equal(20, nell.transform.position.x, 3);
        Assert.True(box.isShow);
        Assert.Equal("T-S1-1", box.readNumber);

        ReadThrough(box, "T-S1-1-3");
        Assert.False(box.isShow);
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
        angryGroup.GetComponent<Animator>().Play("AngryNellNormal");
        bool blurred = false;
        for (int i = 0; i < 900 && angryGroup.activeSelf; i++)
        {
            EngineLoop.Frame();
            blurred |= blur.enabled;
        }
        Assert.True(blurred);
        Assert.False(blur.enabled);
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
    public void CityPansCameraShowsCaptionsInOrderAndHandsCameraToFollow()
    {
        GameObject camera = Make("Main Camera");
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.enabled = false;
        follow.camera = camera;
        follow.isFollow = false;
        GameObject[] captions = Enumerable.Range(0, 11).Select(i => Make("Caption" + i, null, typeof(RectTransform), i == 5 ? typeof(Image) : typeof(Text))).ToArray();
        foreach (GameObject c in captions) c.SetActive(false);
        CitySceneScript city = Add<CitySceneScript>("CityScene");
        Host.Set(city, "mainCamera", camera);
        Host.Set(city, "cameraFollow", follow);
        Host.Set(city, "chText", captions);

        Seconds(3.2f);
        Assert.True(captions[0].activeSelf);
        Assert.False(captions[1].activeSelf);
        Assert.Equal(-19f * 3.2f / 19, camera.transform.position.x, 1);
        Seconds(4);
        Assert.True(captions[1].activeSelf);
        Seconds(6);
        Assert.Equal(0, captions[0].GetComponent<Text>().color.a, 2);
        Assert.True(captions[2].activeSelf);
        Assert.False(captions[3].activeSelf || follow.enabled);
        Seconds(8);
        Assert.True(captions[3].activeSelf && captions[4].activeSelf);
        Assert.Equal(-20, camera.transform.position.x, 3);
        Assert.True(follow.enabled);
        Seconds(12);
        Assert.True(captions[6].activeSelf && captions[7].activeSelf && captions[10].activeSelf);
        Assert.False(captions[5].activeSelf || captions[8].activeSelf || captions[9].activeSelf);
    }

    [Fact]
    public void CityTitlesSlideFadeAndLeave()
    {
        GameObject titleGroup = Make("TitleGroup");
        GameObject title = UiImage("Title", titleGroup.transform);
        title.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        title.AddComponent<CityTitleShowScript>();
        GameObject caption = Make("Caption", null, typeof(RectTransform), typeof(Text));
        caption.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        CityTestShowScript show = caption.AddComponent<CityTestShowScript>();
        Host.Set(show, "showTime", 1f);
        Host.Set(show, "keepTime", 3f);
        Host.Set(show, "hideTime", 1f);
        Host.Set(show, "targetPositionX", 30f);

        Seconds(1.1f);
        Assert.Equal(47, title.transform.localPosition.x, 3);
        Assert.Equal(1, title.GetComponent<Image>().color.a, 3);
        Assert.Equal(1, caption.GetComponent<Text>().color.a, 3);
        Seconds(3);
        Assert.Equal(30, caption.transform.localPosition.x, 3);
        Assert.Equal(0, caption.GetComponent<Text>().color.a, 3);
        Seconds(2.5f);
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
        Assert.Equal(1.3f, master.transform.localScale.x, 2);
        Assert.Equal(0.7f, master.transform.localScale.y, 2);
        Seconds(0.4f);
        Assert.Equal(1, master.transform.localScale.x, 3);
        Seconds(1.32f);
        Assert.True(smoke.activeSelf);
        Assert.True(master.activeSelf);
        Seconds(0.1f);
        Assert.False(master.activeSelf);
    }
}
