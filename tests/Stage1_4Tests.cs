using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

// J16: stage 1-4's set pieces: the key mouse's trip, the Mouse God scene, the destruction.
public class Stage1_4Tests : SceneTest
{
    const int GroundLayer = 13;

    static GameObject Box(string name, float x, float y, float w, float h, bool trigger = false, Transform parent = null)
    {
        GameObject go = Make(name, parent);
        go.transform.position = new Vector3(x, y, 0);
        BoxCollider2D c = go.AddComponent<BoxCollider2D>();
        c.size = new Vector2(w, h);
        c.isTrigger = trigger;
        return go;
    }

    static Rigidbody2D Body(string name, float x, float y, float w = 1, float h = 1, float gravity = 1)
    {
        Rigidbody2D b = Box(name, x, y, w, h).AddComponent<Rigidbody2D>();
        b.gravityScale = gravity;
        return b;
    }

    static GameObject Floor(string name, float x, float w)
    {
        GameObject go = Box(name, x, -0.5f, w, 1);
        go.layer = GroundLayer;
        return go;
    }

    static GameObject Off(string name)
    {
        GameObject go = Make(name);
        go.SetActive(false);
        return go;
    }

    // A mouse as stage 1-4 holds the key mouse: mode -1 walking right, feet at y 0.
    static MouseScript Mouse(string name, float x)
    {
        Rigidbody2D body = Body(name, x, 1.4f, 1, 2.8f);
        MouseScript m = body.gameObject.AddComponent<MouseScript>();
        m.anim = body.gameObject.AddComponent<Animator>();
        m.lifeCheck = Add<IsLifeCheck>("LifeCheck", body.transform);
        m.deadArea = Box("DeadArea", x, 2.8f, 1, 0.2f, true, body.transform).GetComponent<BoxCollider2D>();
        m.groundLayer = 1 << GroundLayer;
        m.actionNumber = -1;
        m.isActive = true;
        Host.Set(m, "isLeftMove", false);
        Host.Set(m, "isRightMove", true);
        return m;
    }

    static float Vx(Component c) => c.GetComponent<Rigidbody2D>().velocity.x;

    [Fact]
    public void KeyMouseRidesTheBeltIsCaughtCarriedBackAndFreed()
    {
        GameObject beltObj = Floor("Belt", 0, 200);
        ConveyorScript belt = beltObj.AddComponent<ConveyorScript>();
        belt.speed = 2;
        MouseScript mouse = Mouse("KeyMouse", 2);
        GameObject gate = Off("Gate"), sign = Make("Sign");
        gate.transform.position = new Vector3(6, 3, 0);
        CatchKeyMouseScript board = Box("Footboard", 5, 0.5f, 1, 1, true).AddComponent<CatchKeyMouseScript>();
        GameObject catchAnim = Off("CatchAnim");
        AudioSource click = board.gameObject.AddComponent<AudioSource>();
        Host.Set(board, "anim", board.gameObject.AddComponent<Animator>());
        Host.Set(board, "catchAnim", catchAnim);
        Host.Set(board, "clickSound", click);
        Host.Set(board, "actionNumber", 1);
        Host.Set(board, "targetObject", new[] { gate, beltObj, sign });
        RecoverCatchKeyMouseScript recover = Box("Recover", -1, 1, 1, 2, true).AddComponent<RecoverCatchKeyMouseScript>();
        AudioSource alarm = recover.gameObject.AddComponent<AudioSource>();
        Host.Set(recover, "keyMouse", mouse);
        Host.Set(recover, "mouseCatch", board.gameObject);
        Host.Set(recover, "audioSource", alarm);
        alarm.Play();

        EngineLoop.Frames(5);
        Assert.Equal(5f, Vx(mouse), 3);
        Seconds(1);
        Assert.True(mouse.isCatch && belt.isLeft && gate.activeSelf && !sign.activeSelf && catchAnim.activeSelf && click.isPlaying);
        Assert.Same(mouse.transform, board.transform.parent);
        Assert.False(board.GetComponent<BoxCollider2D>().enabled);
        Assert.True(board.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Footboard(Flash)"));
        Assert.Equal(0f, gate.transform.localPosition.y, 3);
        Assert.Equal(-2f, Vx(mouse), 3);

        Seconds(2);
        Assert.False(mouse.isCatch);
        Assert.True(board == null);
        Assert.False(alarm.isPlaying);
        Assert.Equal(1f, Vx(mouse), 3);
        Assert.InRange(mouse.transform.position.x, 0f, 1f);
    }

    [Fact]
    public void KeyMouseOpensGateAndNellWorksHerSwitchWithJ()
    {
        Floor("Ground", 0, 100);
        MouseScript mouse = Mouse("KeyMouse", 0);
        AudioSource ding = Add<AudioSource>("RecoverEffectSound");
        OpenDoorSwitchScript sw = Box("DoorSwitch", 2, 0.25f, 1, 0.5f, true).AddComponent<OpenDoorSwitchScript>();
        Rigidbody2D gate = Body("Gate", 10, 5, 1, 4, 0);
        GameObject shown = Off("Shown");
        Host.Set(sw, "gate", gate.gameObject);
        Host.Set(sw, "target", new[] { shown });

        Seconds(1);
        Assert.True(ding.isPlaying && shown.activeSelf && !sw.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(8f, gate.gravityScale);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation, gate.constraints);
        Seconds(1);
        Assert.Equal(2f, gate.position.y, 2);

        Rigidbody2D nell = Body("Nell", 40, 5, 1, 2, 0);
        GameObject button = Off("SwitchButton"), group = Off("SwitchButtonGroup"), trap = Off("Trap");
        SwitchButtonScript lever = Box("Lever", 30, 5, 2, 2, true).AddComponent<SwitchButtonScript>();
        lever.switchButton = button;
        lever.switchButtonGroup = group;
        Host.Set(lever, "target", new[] { trap });
        KeyButtonActionScript key = button.AddComponent<KeyButtonActionScript>();
        Host.Set(key, "buttonName", "Switch_");
        Host.Set(key, "actionObject", lever.gameObject);
        Tap(KeyCode.J);
        Assert.False(trap.activeSelf || button.activeSelf);

        nell.position = new Vector2(30, 5);
        EngineLoop.Frame();
        Assert.True(button.activeSelf && group.activeSelf);
        nell.position = new Vector2(40, 5);
        EngineLoop.Frame();
        Assert.False(button.activeSelf || group.activeSelf);
        nell.position = new Vector2(30, 5);
        EngineLoop.Frame();
        Tap(KeyCode.X);
        Assert.True(trap.activeSelf);
        Assert.False(button.activeSelf || group.activeSelf || lever.GetComponent<BoxCollider2D>().enabled);
    }

    // The dialogue box as the stage's UI holds it, with the children and portraits it looks up.
    static TalkBoxGroupScript TalkBox(Rigidbody2D nell)
    {
        TalkBoxGroupScript box = Make("TalkBoxGroup", null, typeof(RectTransform)).AddComponent<TalkBoxGroupScript>();
        box.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 100);
        Transform t = Make("TalkBox", box.transform).transform;
        Make("NellFaceGroup", t);
        Make("Image (2)", t);
        Add<Text>("Text", t);
        Add<Text>("TextNoImage", t);
        Host.Set(box, "UIGroup", Make("UIGroup"));
        Host.Set(box, "nellRigidbody2D", nell);
        Host.Set(box, "readButton", Make("Next"));
        Host.Set(box, "nellImage", Enumerable.Range(0, 16).Select(i => Make("Face" + i, t)).ToArray());
        Host.Set(box, "bangImage", new GameObject[0]);
        Host.Set(box, "textGroup", new Text[2]);
        return box;
    }

    [Fact]
    public void MouseGodStopsTheMouseWalksNellTalksAndGivesHerControlBack()
    {
        Floor("Ground", 300, 60);
        MouseScript keyMouse = Mouse("KeyMouse", 306);
        MouseScript[] crowd = Enumerable.Range(0, 5).Select(i => Mouse("Mouse" + i, 280 + 2 * i)).ToArray();
        Rigidbody2D nell = Body("Nell", 300, 1, 1, 2);
        // Nell's own controls are issue 5's rig; here only the scene moves her.
        Nell_Script nellScript = nell.gameObject.AddComponent<Nell_Script>();
        nellScript.enabled = false;
        nellScript.isCanCtrlMoveSys = true;
        GameObject[] anims = Enumerable.Range(0, 13).Select(i => Make("Anim" + i)).ToArray();
        anims[10] = nell.gameObject;
        foreach (int i in new[] { 1, 2, 3, 5, 6, 7, 8 }) anims[i].SetActive(false);
        foreach (int i in new[] { 2, 3, 4, 6 }) anims[i].AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        anims[5].AddComponent<Animator>();
        BGMVolumeCtrlScript bgm = Add<BGMVolumeCtrlScript>("BGM"), bgm2 = Add<BGMVolumeCtrlScript>("BGM2");
        TalkBoxGroupScript talk = TalkBox(nell);
        Text line = talk.transform.Find("TalkBox/Text").GetComponent<Text>();
        KeyMouseEvolutionScript1_4 god = Add<KeyMouseEvolutionScript1_4>("MouseGod");
        AudioSource squeak = god.gameObject.AddComponent<AudioSource>();
        Host.Set(god, "keyMouse", keyMouse.gameObject);
        Host.Set(god, "keyMouseAnim", anims);
        Host.Set(god, "mouseGroup", crowd);
        Host.Set(god, "mouseShadow", Host.MakePrefab(Make("Shadow")));
        Host.Set(god, "talkBoxGroup", talk);
        Host.Set(god, "bGMVolumeCtrlScript2", bgm2);
        Host.Set(god, "audioSourceMouse", squeak);

        Seconds(1);
        Rigidbody2D mouseBody = keyMouse.GetComponent<Rigidbody2D>();
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, mouseBody.constraints);
        Assert.Equal(-999, keyMouse.actionNumber);
        Assert.InRange(nell.position.x, 303f, 303.2f);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX, nell.constraints);
        Assert.False(nellScript.isCanCtrlMoveSys || anims[11].activeSelf || anims[12].activeSelf || anims[0].activeSelf);
        Assert.True(anims[1].activeSelf && anims[2].activeSelf && anims[8].activeSelf);

        Seconds(4);
        Assert.All(crowd, m => Assert.Equal(-2, m.actionNumber));
        Assert.False(keyMouse.gameObject.activeSelf || anims[8].activeSelf);
        Assert.True(anims[5].activeSelf && anims[6].activeSelf && anims[7].activeSelf);
        Assert.Equal(1f, anims[3].GetComponent<SpriteRenderer>().color.a, 3);

        Seconds(2);
        Assert.True(talk.isShow && squeak.isPlaying);
        Assert.Equal("So can you still evolve?", line.text);
        Assert.True(bgm.adjustVolume <= 0f);
        for (int i = 0; i < 4; i++)
        {
            Tap(KeyCode.J);
            Seconds(1);
        }
        Assert.True(anims[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("MouseGodIdle"));
        Assert.True(anims[5].transform.position.y > 1f);
        Assert.NotNull(GameObject.Find("Shadow(Clone)"));

        Seconds(1.5f);
        Assert.Equal("Do I work for free.", line.text);
        Tap(KeyCode.J);
        Assert.True(nellScript.isCanCtrlMoveSys);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, nell.constraints);
        Seconds(3.5f);
        Assert.True(god == null);
        Assert.True(bgm.adjustVolume > 0f && bgm2.adjustVolume < 1f);
    }

    [Fact]
    public void CrusherSmashesTheCrateRocketExplodesTheBoxSpeedWaveKnocksBarsAway()
    {
        Floor("Ground", 0, 40);
        GameObject crate = Box("TransBoxNor", 0, 0.5f, 2, 1);
        crate.AddComponent<MovePlantformScript>();
        GameObject wood = Off("WoodPieces"), bang = Off("RocketBang");
        wood.transform.SetParent(crate.transform, false);
        bang.transform.SetParent(crate.transform, false);
        MouseScript keyMouse = Mouse("KeyMouse", 0);
        keyMouse.transform.position = new Vector3(0, 2.4f, 0);
        keyMouse.isActive = false;
        Rigidbody2D crusher = Box("Crusher", 0, 8, 2, 1, true).AddComponent<Rigidbody2D>();
        crusher.bodyType = RigidbodyType2D.Kinematic;
        crusher.gameObject.AddComponent<Smash1_4Script>();
        EngineLoop.Frames(2);
        Assert.Same(crate.transform, keyMouse.transform.parent);
        crusher.position = new Vector2(0, 1.2f);
        EngineLoop.Frames(2);
        Assert.False(crate.activeSelf || crate.GetComponent<MovePlantformScript>().enabled);
        Assert.True(wood.activeSelf && bang.activeSelf && wood.transform.parent == null && bang.transform.parent == null);
        Assert.Null(keyMouse.transform.parent);

        TilemapScript tiles = Add<TilemapScript>("Tilemap");
        tiles.tilemap = tiles.gameObject.AddComponent<Tilemap>();
        Tilemap guard = Add<Tilemap>("GuardMap");
        Tile tile = new Tile();
        for (int x = 104; x <= 107; x++) guard.SetTile(new Vector3Int(x, -5, 0), tile);
        for (int x = 7; x <= 12; x++) for (int y = -1; y <= 2; y++) tiles.tilemap.SetTile(new Vector3Int(x, y, 0), tile);
        BoxExplosion1_4 box = Box("ExplosionBox", 10, 3, 1, 1, true).AddComponent<BoxExplosion1_4>();
        GameObject fireball = Off("Fireball");
        Host.Set(box, "tilemap", tiles);
        Host.Set(box, "fireball", fireball);
        Host.Set(box, "tilemapx", guard);
        EngineLoop.Frame();
        Body("RocketBangCollider", 10, 3, 0.5f, 0.5f, 0);
        EngineLoop.Frame();
        Assert.True(box == null && fireball.activeSelf);
        var cleared = new[] { (8, 1), (9, 1), (9, 0), (10, 1), (10, 0), (11, 1) };
        for (int x = 7; x <= 12; x++) for (int y = -1; y <= 2; y++)
            Assert.Equal(cleared.Contains((x, y)), tiles.tilemap.GetTile(new Vector3Int(x, y, 0)) == null);

        AudioSource[] sounds = { Add<AudioSource>("Hit"), Add<AudioSource>("SignHit"), Add<AudioSource>("SignCrash") };
        Host.Set(Box("SpeedWave", 20, 5, 2, 4, true).AddComponent<SpeedWave1_4BarScript>(), "effectSound", sounds);
        Rigidbody2D bar = Body("barAttack", 30, 5, 0.5f, 2, 1), sign = Body("sighAttack", 30, 9, 1, 1, 1);
        foreach (Rigidbody2D b in new[] { bar, sign })
        {
            Off("DeadArea").transform.SetParent(b.transform, false);
            b.gameObject.AddComponent<BarScriptRotation1_4>();
            b.constraints = RigidbodyConstraints2D.FreezeAll;
        }
        EngineLoop.Frame();
        bar.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.Equal(new Vector2(-9, 16), bar.velocity);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, bar.constraints);
        Assert.True(bar.transform.Find("DeadArea").gameObject.activeSelf && bar.GetComponent<BarScriptRotation1_4>().isRotate);
        Assert.True(sounds[0].isPlaying && !sounds[1].isPlaying);
        Assert.Equal(1.05f, sounds[0].pitch, 3);
        EngineLoop.Frames(5);
        Assert.NotEqual(0f, bar.transform.eulerAngles.z);
        Assert.True(bar.position.x < 20f);
        bar.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.True(bar.velocity.y < 16f);
        Assert.Equal(1.05f, sounds[0].pitch, 3);
        sign.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.Equal(new Vector2(-15, 5), sign.velocity);
        Assert.True(sounds[1].isPlaying && sounds[2].isPlaying && sign.GetComponent<BarScriptRotation1_4>().isRotate);
    }

    static GameObject[] Offs(string name, int n) => Enumerable.Range(0, n).Select(i => Off(name + i)).ToArray();

    static bool[] Shown(GameObject[][] groups) => groups.Select(g => g[0].activeSelf).ToArray();

    [Fact]
    public void WavesComeByTheKeyMouseNellAndTheCamera()
    {
        Transform key = Make("KeyMouse").transform, nell = Make("Nell").transform, cam = Make("Camera").transform;
        GameObject[] camp = Offs("Camp", 10);
        TrapScript trap = Add<TrapScript>("Trap");
        trap.targetAim = new bool[2];
        CampCreatMouseScript1_4 maker = Add<CampCreatMouseScript1_4>("CampMaker");
        Host.Set(maker, "trapScript", trap);
        Host.Set(maker, "mouse", camp);
        Host.Set(maker, "keyMouse", key.gameObject);
        MouseGroupCtrl1_4 byNell = Add<MouseGroupCtrl1_4>("ByNell");
        MouseGroupCtrl1_4X byCam = Add<MouseGroupCtrl1_4X>("ByCamera");
        GameObject[][] nellGroups = Enumerable.Range(1, 6).Select(i => Offs("N" + i, 2)).ToArray();
        GameObject[][] camGroups = Enumerable.Range(1, 8).Select(i => Offs("C" + i, 2)).ToArray();
        nellGroups[3] = new[] { nellGroups[3][0], null, nellGroups[3][1] };
        Host.Set(byNell, "nellObj", nell.gameObject);
        Host.Set(byCam, "cameraObj", cam.gameObject);
        for (int i = 0; i < 8; i++)
        {
            if (i < 6) Host.Set(byNell, "MouseGroupPart" + (i + 1), nellGroups[i]);
            Host.Set(byCam, "MouseGroupPart" + (i + 1), camGroups[i]);
        }
        cam.position = new Vector3(300, 0, 0);
        key.position = new Vector3(168.5f, 0, 0);
        nell.position = new Vector3(130, 0, 0);
        EngineLoop.Frame();
        Assert.Equal(new[] { true, false, false }, camp.Take(3).Select(m => m.activeSelf));
        Assert.Equal(new[] { false, true, true, false, false, false }, Shown(nellGroups));
        Assert.Equal(new[] { true, false, false, false, false, false, false, false }, Shown(camGroups));
        Seconds(1.1f);
        Assert.Equal(new[] { true, true, true, false }, camp.Take(4).Select(m => m.activeSelf));

        key.position = new Vector3(174, 0, 0);
        nell.position = new Vector3(190, 0, 0);
        cam.position = new Vector3(40, 0, 0);
        Seconds(2.1f);
        Assert.All(camp, m => Assert.True(m.activeSelf));
        Assert.False(maker.enabled);
        Assert.True(nellGroups[3][2].activeSelf && nellGroups[4][1].activeSelf && !nellGroups[5][1].activeSelf);
        Assert.Equal(new[] { true, false, false, false, false, false, true, true }, Shown(camGroups));

        GameObject target = Make("CampGate"), button = Make("Button"), group = Make("Group");
        SwitchButtonScript lever = Box("Lever", 0, 0, 1, 1, true).AddComponent<SwitchButtonScript>();
        lever.switchButton = button;
        lever.switchButtonGroup = group;
        CampCreatAdd1_4Script keep = Add<CampCreatAdd1_4Script>("CampAdd");
        Host.Set(keep, "target", target);
        Host.Set(keep, "switchButtonScript", lever);
        EngineLoop.Frame();
        Assert.True(button.activeSelf && lever.GetComponent<BoxCollider2D>().enabled);
        target.SetActive(false);
        EngineLoop.Frame();
        Assert.False(button.activeSelf || group.activeSelf || lever.GetComponent<BoxCollider2D>().enabled);

        CameraFollow follow = Add<CameraFollow>("MainCamera");
        follow.isFollow = false;
        CameraShakeCheck shake = follow.gameObject.AddComponent<CameraShakeCheck>();
        Mouse1007Add drop = Add<Mouse1007Add>("Mouse1007");
        drop.transform.localPosition = new Vector3(52, 0, 0);
        Rigidbody2D rock = Body("Rock", 60, 20, 1, 1, 0);
        AudioSource boom = Add<AudioSource>("Boom"), rumble = rock.gameObject.AddComponent<AudioSource>();
        Host.Set(drop, "target", new[] { rock.gameObject, rock.gameObject });
        Host.Set(drop, "cameraShakeCheck", shake);
        Host.Set(drop, "effect", boom);
        EngineLoop.Frame();
        Assert.False(boom.isPlaying);
        drop.transform.localPosition = new Vector3(51, 0, 0);
        EngineLoop.Frame();
        Assert.True(boom.isPlaying && shake.shakeTime > 1.9f);
        Seconds(2);
        Assert.Equal(-12f, rock.velocity.y);
        Assert.True(rumble.isPlaying);
        PlayerPrefs.SetInt("1-4", 3);
        EngineLoop.Frame();
        Assert.True(drop == null);
    }

    [Fact]
    public void DoorSwitchModesPlatformsPadsAndBreakingFootboard()
    {
        Floor("Ground", 0, 30);
        Add<AudioSource>("RecoverEffectSound");
        Rigidbody2D gate1 = Body("Gate1", 20, 10, 1, 1, 0), gate2 = Body("Gate2", 22, 10, 1, 1, 0);
        GameObject lift = Make("Lift"), gate3 = Make("Gate3");
        OpenDoorSwitchScript[] sw = Enumerable.Range(1, 3).Select(i => Box("Switch" + i, 2 * i + 1, 0.25f, 1, 0.5f, true).AddComponent<OpenDoorSwitchScript>()).ToArray();
        Host.Set(sw[0], "actionNumber", 1);
        Host.Set(sw[1], "actionNumber", 2);
        Host.Set(sw[2], "actionNumber", 3);
        Host.Set(sw[0], "gate", gate1.gameObject);
        Host.Set(sw[1], "gate", gate2.gameObject);
        Host.Set(sw[1], "target", new[] { lift });
        Host.Set(sw[2], "gate", gate3);
        Body("Nell", 3, 0.5f, 1, 1, 0);
        EngineLoop.Frames(2);
        Assert.Equal(0f, gate1.gravityScale);
        MouseScript mouse = Mouse("KeyMouse", 0);
        Seconds(1.5f);
        Assert.True(gate1.gravityScale == 8 && gate2.gravityScale == 8 && gate1.position.y < 10);
        Seconds(1.5f);
        Assert.Equal(5.5f, lift.transform.localPosition.y, 3);
        Assert.InRange(gate3.transform.position.x, 2f, 4f);

        ConveyorScript belt = Add<ConveyorScript>("Belt");
        belt.speed = 5;
        GameObject platform = Floor("Platform", 50, 3);
        MovePlantformScript ride = platform.AddComponent<MovePlantformScript>();
        Host.Set(ride, "isStop", true);
        Host.Set(ride, "cv", belt);
        mouse.transform.position = new Vector3(50, 1.4f, 0);
        Rigidbody2D rock = Body("Rock", 51, 0.5f);
        rock.tag = "Smash";
        EngineLoop.Frames(2);
        Assert.Same(platform.transform, mouse.transform.parent);
        Assert.Null(rock.transform.parent);
        Assert.Equal(5f, mouse.moveSpeed);
        Seconds(1);
        Assert.Null(mouse.transform.parent);
        Assert.Equal(3f, mouse.moveSpeed);

        Floor("Ground2", 100, 20);
        MouseScript jumper = Mouse("KeyMouse", 100);
        jumper.moveSpeed = 6;
        Host.Set(jumper.gameObject.AddComponent<KeyMouseAdd1_4Script>(), "mouseScript", jumper);
        GameObject pad = Box("Pad", 102, 0.5f, 1, 1, true);
        pad.AddComponent<JumpForceScript>();
        CatchKeyMouseScript board = Box("Footboard", 102, 0.5f, 1, 1, true).AddComponent<CatchKeyMouseScript>();
        Host.Set(board, "anim", board.gameObject.AddComponent<Animator>());
        Host.Set(board, "catchAnim", Off("CatchAnim"));
        Host.Set(board, "clickSound", board.gameObject.AddComponent<AudioSource>());
        Host.Set(board, "isJumpBroken", true);
        Host.Set(board, "targetObject", new GameObject[0]);
        Seconds(0.5f);
        Assert.False(pad.activeSelf || jumper.isCatch);
        Assert.True(board == null);
        Assert.Equal(3f, jumper.moveSpeed);
    }

    [Fact]
    public void SpikesGatesMoversAndBreakingBoxesRunAsWritten()
    {
        TilemapScript tiles = Add<TilemapScript>("ColliderMap");
        tiles.tilemap = tiles.gameObject.AddComponent<Tilemap>();
        Tile tile = new Tile();
        for (int x = 19; x <= 21; x++) tiles.tilemap.SetTile(new Vector3Int(x, 0, 0), tile);
        SpikeGroup4_4Script riser = Add<SpikeGroup4_4Script>("Riser"), sinker = Add<SpikeGroup4_4Script>("Sinker");
        GameObject shown = Off("Shown");
        Host.Set(riser, "actionNumber", 1);
        Host.Set(riser, "targetGameobject", new[] { shown });
        Host.Set(sinker, "tilemapColliderMap", tiles.tilemap);
        sinker.transform.position = new Vector3(0, -1, 0);
        Spike1_4Script[] spikes = Enumerable.Range(0, 3).Select(i => Body("Spike" + i, 40 + 3 * i, 5, 1, 1, 0).gameObject.AddComponent<Spike1_4Script>()).ToArray();
        foreach (Spike1_4Script s in spikes)
        {
            s.gameObject.AddComponent<Animator>();
            s.GetComponent<BoxCollider2D>().isTrigger = true;
        }
        spikes[1].SpikeMove = 1;
        spikes[2].SpikeMove = 2;
        GameObject gate = Make("Gate");
        Host.Set(Box("GateCheck", 60, 0, 2, 2, true).AddComponent<CloseGate1_4Only>(), "gate", gate);
        Rigidbody2D nell = Body("Nell", 70, 0, 1, 1, 0);
        BoxTransScript1_4 crate = Add<BoxTransScript1_4>("Crate");
        PlatformBoards1_4Only board = Add<PlatformBoards1_4Only>("Board");
        board.transform.localPosition = new Vector3(10.5f, 0, 0);
        Rigidbody2D cheese = Body("Cheese", 80, 20, 1, 1, 0);
        cheese.gameObject.AddComponent<CheseItemStart1_4>();

        EngineLoop.Frame();
        Assert.True(shown.activeSelf && tiles.tilemap.GetTile(new Vector3Int(19, 0, 0)) != null);
        Assert.True(spikes[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SpikeNormal"));
        Assert.True(spikes[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SpikeAround"));
        Assert.False(spikes[2].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SpikeNormal"));
        Assert.False(board.gameObject.activeSelf);
        Assert.Equal(new Vector2(5, 5), cheese.velocity);
        // Made once DOTween runs (the riser's tween started it), as in a stage entered from the map.
        RoundMove1_4Script round = Add<RoundMove1_4Script>("Round");
        round.transform.localPosition = new Vector3(0, -3.5f, 0);
        sinker.transform.position = Vector3.zero;
        crate.transform.localPosition = new Vector3(30, 0, 0);
        Box("Breaker", 40, 5, 1, 1).layer = 8;
        nell.position = new Vector2(60, 0);
        EngineLoop.Frames(2);
        Assert.Null(tiles.tilemap.GetTile(new Vector3Int(19, 0, 0)));
        Assert.Null(tiles.tilemap.GetTile(new Vector3Int(20, 0, 0)));
        Assert.NotNull(tiles.tilemap.GetTile(new Vector3Int(21, 0, 0)));
        Assert.Equal(Vector3.zero, crate.transform.localPosition);
        Assert.True(spikes[0] == null && spikes[1] != null);
        Seconds(5);
        Assert.Equal(17f, riser.transform.position.y, 3);
        Assert.Equal(-0.5f, gate.transform.localPosition.y, 3);
        Assert.InRange(round.transform.localPosition.y, 2.4f, 2.5f);
        Seconds(2);
        Assert.True(round.transform.localPosition.y < 2f);

        GameObject[] boom = Offs("RocketBoom", 2), wood = Offs("WoodPieces", 2);
        Rigidbody2D[] apples = new Rigidbody2D[2];
        for (int i = 0; i < 2; i++)
        {
            apples[i] = Body("AppleBox" + i, 100 + 10 * i, 3, 1, 1, 0);
            apples[i].GetComponent<BoxCollider2D>().isTrigger = true;
            boom[i].transform.SetParent(apples[i].transform, false);
            wood[i].transform.SetParent(apples[i].transform, false);
            AppleBoxAttackScript1_4 a = apples[i].gameObject.AddComponent<AppleBoxAttackScript1_4>();
            Host.Set(a, "RocketBoom", boom[i]);
            Host.Set(a, "woodPrice", wood[i]);
        }
        Box("Floor", 100, 0, 2, 1).layer = GroundLayer;
        Box("Wall", 110, 0, 2, 1).layer = 15;
        Box("Other", 120, 0, 2, 1);
        EngineLoop.Frame();
        apples[0].position = new Vector2(100, 0.5f);
        apples[1].position = new Vector2(120, 0.5f);
        EngineLoop.Frame();
        Assert.True(boom[0].activeSelf && wood[0].activeSelf && boom[0].transform.parent == null && !apples[0].gameObject.activeSelf);
        Assert.True(apples[1].gameObject.activeSelf && !boom[1].activeSelf);
        apples[1].position = new Vector2(110, 0.5f);
        EngineLoop.Frame();
        Assert.True(wood[1].activeSelf && wood[1].transform.parent == null && !apples[1].gameObject.activeSelf);
    }

    [Fact]
    public void SpikeShattersTheBlockAndAMissingGuardTileOrASolidRocketBreaksTheBox()
    {
        Rigidbody2D[] pieces = new Rigidbody2D[4];
        Smash1_4Script block = Box("Block1", 0, 0, 2, 2, true).AddComponent<Smash1_4Script>();
        for (int i = 0; i < 4; i++)
        {
            pieces[i] = Body("Piece" + i, 0, 0, 0.2f, 0.2f, 0);
            pieces[i].transform.SetParent(block.transform, true);
            pieces[i].gameObject.SetActive(false);
        }
        Host.Set(block, "block1_pieces", pieces.Select(p => p.gameObject).ToArray());
        Rigidbody2D spike = Body("spikeCollider", 0, 5, 1, 1, 0);
        EngineLoop.Frame();
        spike.position = Vector2.zero;
        EngineLoop.Frame();
        Assert.True(spike == null);
        Assert.Equal(new[] { -5f, -2.5f, 5f, 2.5f }, pieces.Select(p => p.velocity.x));
        Assert.All(pieces, p => Assert.True(p.gameObject.activeSelf && p.transform.parent == null && p.velocity.y == 10));

        TilemapScript tiles = Add<TilemapScript>("Tilemap");
        tiles.tilemap = tiles.gameObject.AddComponent<Tilemap>();
        Tilemap guard = Add<Tilemap>("GuardMap");
        Tile tile = new Tile();
        for (int x = 104; x <= 107; x++) guard.SetTile(new Vector3Int(x, -5, 0), tile);
        tiles.tilemap.SetTile(new Vector3Int(18, 1, 0), tile);
        tiles.tilemap.SetTile(new Vector3Int(28, 1, 0), tile);
        GameObject[] fire = Offs("Fireball", 2);
        BoxExplosion1_4[] boxes = new BoxExplosion1_4[2];
        for (int i = 0; i < 2; i++)
        {
            boxes[i] = Box("ExplosionBox" + i, 20 + 10 * i, 3, 1, 1).AddComponent<BoxExplosion1_4>();
            Host.Set(boxes[i], "tilemap", tiles);
            Host.Set(boxes[i], "fireball", fire[i]);
            Host.Set(boxes[i], "tilemapx", guard);
        }
        EngineLoop.Frame();
        Body("RocketBangCollider", 30, 4, 1, 1, 0).velocity = new Vector2(0, -30);
        EngineLoop.Frames(3);
        Assert.True(boxes[1] == null && fire[1].activeSelf && boxes[0] != null);
        Assert.Null(tiles.tilemap.GetTile(new Vector3Int(28, 1, 0)));
        guard.SetTile(new Vector3Int(106, -5, 0), null);
        EngineLoop.Frame();
        Assert.True(boxes[0] == null && fire[0].activeSelf);
        Assert.Null(tiles.tilemap.GetTile(new Vector3Int(18, 1, 0)));
    }
}
