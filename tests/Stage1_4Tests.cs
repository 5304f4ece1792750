/*
 * Tests stage 1-4's scripted pieces: conveyor and key mouse, switches and gates, the Mouse God
 * scene, crushers, explosive boxes and tilemaps, knocked-away bars, mouse waves and moving spikes.
 * Small builders (Wire, Box, Body, Floor, Off, Mouse, Footboard, Tiles) set up shared geometry.
 * Floors have their top edge at y 0 on layer 13, and the key mouse stands with its feet at y 0 and
 * that layer in its ground mask. Each test places objects, steps frames or seconds, and checks
 * velocities, parents, activity and tiles.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

// Stage 1-4's set pieces: the key mouse's trip, the Mouse God scene, the destruction.
public class Stage1_4Tests : SceneTest
{
    /// <summary>
    /// fieldValues alternate field name and value, so the array must have an even length. Returns c
    /// so the call can be chained.
    /// </summary>
    static T Wire<T>(T c, params object[] fieldValues) where T : Component
    {
        for (int i = 0; i < fieldValues.Length; i += 2) Host.Set(c, (string)fieldValues[i], fieldValues[i + 1]);
        return c;
    }

    /// <summary>
    /// The collider is centred on (x, y) with size w × h; trigger boxes act as sensors that do not
    /// block.
    /// </summary>
    static GameObject Box(string name, float x, float y, float w = 1, float h = 1, bool trigger = false, Transform parent = null)
    {
        GameObject go = Make(name, parent);
        go.transform.position = new Vector3(x, y, 0);
        BoxCollider2D c = go.AddComponent<BoxCollider2D>();
        c.size = new Vector2(w, h);
        c.isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// Gravity defaults to 0, so bodies stay where they are placed until a test moves them.
    /// </summary>
    static Rigidbody2D Body(string name, float x, float y, float w = 1, float h = 1, float gravity = 0)
    {
        Rigidbody2D b = Box(name, x, y, w, h).AddComponent<Rigidbody2D>();
        b.gravityScale = gravity;
        return b;
    }

    static GameObject Floor(string name, float x, float w, int layer = 13)
    {
        // The centre at -0.5 with height 1 puts the top face at y 0. Layer 13 matches the key
        // mouse's ground mask; other layers model walls and plain surfaces.
        GameObject go = Box(name, x, -0.5f, w, 1);
        go.layer = layer;
        return go;
    }

    static GameObject Off(string name, Transform parent = null)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Makes n hidden objects named name0 to name(n-1).
    /// </summary>
    static GameObject[] Offs(string name, int n, Transform parent = null) => Enumerable.Range(0, n).Select(i => Off(name + i, parent)).ToArray();

    // The key mouse as stage 1-4 holds it: mode -1 walking right, feet at y 0 on ground layer 13.
    static MouseScript Mouse(string name, float x)
    {
        // Centre 1.4 and height 2.8 put the feet at y 0 and the head at 2.8, where the DeadArea
        // trigger sits.
        Rigidbody2D body = Body(name, x, 1.4f, 1, 2.8f, 1);
        MouseScript m = Wire(body.gameObject.AddComponent<MouseScript>(), "isLeftMove", false, "isRightMove", true);
        m.anim = body.gameObject.AddComponent<Animator>();
        m.lifeCheck = Add<IsLifeCheck>("LifeCheck", body.transform);
        m.deadArea = Box("DeadArea", x, 2.8f, 1, 0.2f, true, body.transform).GetComponent<BoxCollider2D>();
        // A bit mask holding only layer 13.
        m.groundLayer = 1 << 13;
        m.actionNumber = -1;
        m.isActive = true;
        return m;
    }

    static CatchKeyMouseScript Footboard(float x, params object[] fieldValues)
    {
        // Spans y 0 to 1 as a trigger, so the walking mouse passes into it. The caller's fields
        // come first, then the shared anim, catchAnim and clickSound.
        GameObject go = Box("Footboard", x, 0.5f, 1, 1, true);
        return Wire(go.AddComponent<CatchKeyMouseScript>(), fieldValues.Concat(new object[] {
            "anim", go.AddComponent<Animator>(), "catchAnim", Off("CatchAnim"), "clickSound", go.AddComponent<AudioSource>() }).ToArray());
    }

    static float Vx(Component c) => c.GetComponent<Rigidbody2D>().velocity.x;

    static Tilemap Tiles(params (int x, int y)[] cells)
    {
        // Each call makes a separate Tilemap object holding a plain Tile in each given cell.
        TilemapScript map = Add<TilemapScript>("Tilemap");
        map.tilemap = map.gameObject.AddComponent<Tilemap>();
        foreach (var c in cells) map.tilemap.SetTile(new Vector3Int(c.x, c.y, 0), new Tile());
        return map.tilemap;
    }

    static bool Has(Tilemap map, int x, int y) => map.GetTile(new Vector3Int(x, y, 0)) != null;

    [Fact]
    public void KeyMouseRidesTheBeltIsCaughtCarriedBackAndFreed()
    {
        GameObject beltObj = Floor("Belt", 0, 200);
        ConveyorScript belt = beltObj.AddComponent<ConveyorScript>();
        belt.speed = 2;
        // The mouse starts at x 2 and walks right toward the footboard at x 5.
        MouseScript mouse = Mouse("KeyMouse", 2);
        // Nell stands far left but still on the 200-wide belt, so only the belt moves her.
        Nell_Script nell = NellRig.Build(new Vector3(-50, 1.45f, 0));
        GameObject gate = Off("Gate"), sign = Make("Sign");
        gate.transform.position = new Vector3(6, 3, 0);
        CatchKeyMouseScript board = Footboard(5, "actionNumber", 1, "targetObject", new[] { gate, beltObj, sign });
        AudioSource alarm = Add<AudioSource>("Alarm");
        alarm.Play();
        Wire(Box("Recover", -1, 1, 1, 2, true).AddComponent<RecoverCatchKeyMouseScript>(), "keyMouse", mouse, "mouseCatch", board.gameObject, "audioSource", alarm);

        EngineLoop.Frames(5);
        // 5 is the mouse's walking speed of 3 plus the belt's 2; Nell gets only the belt's 2.
        Assert.Equal(5f, Vx(mouse), 3);
        Assert.Equal(2f, Vx(nell), 3);
        Seconds(1);
        // After the catch the belt runs left, the gate shows at local y 0 and the sign hides. The
        // board rides on the mouse with its collider off, and both bodies move at the belt's -2.
        Assert.True(mouse.isCatch && belt.isLeft && gate.activeSelf && !sign.activeSelf && board.GetComponent<AudioSource>().isPlaying);
        Assert.True(board.transform.parent == mouse.transform && !board.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0f, gate.transform.localPosition.y, 3);
        Assert.Equal(-2f, Vx(mouse), 3);
        Assert.Equal(-2f, Vx(nell), 3);

        Seconds(2);
        // The recover box at x -1 frees the mouse, removes the board and stops the alarm; the
        // mouse then moves at 3 - 2 = 1.
        Assert.True(!mouse.isCatch && board == null && !alarm.isPlaying);
        Assert.Equal(1f, Vx(mouse), 3);
        Assert.InRange(mouse.transform.position.x, 0f, 1f);
    }

    [Fact]
    public void SwitchesOpenGatesInTheirModesAndNellWorksHersWithJ()
    {
        Floor("Ground", 0, 60);
        AudioSource ding = Add<AudioSource>("RecoverEffectSound");
        // Three gates hang at x 20, 22 and 24, y 10, with gravity 0.
        Rigidbody2D[] gates = Enumerable.Range(0, 3).Select(i => Body("Gate" + i, 20 + 2 * i, 10)).ToArray();
        GameObject[] shown = Offs("Shown", 2);
        GameObject pusher = Make("Gate3");
        // Switches sit at x 2, 4, 6 and 8 with modes 0 to 3; mode 3 pushes a plain object instead
        // of dropping a gate.
        OpenDoorSwitchScript[] sw = Enumerable.Range(0, 4).Select(i => Wire(Box("Switch" + i, 2 * i + 2, 0.25f, 1, 0.5f, true)
            .AddComponent<OpenDoorSwitchScript>(), "actionNumber", i, "gate", i < 3 ? gates[i].gameObject : pusher, "target", shown)).ToArray();
        Body("Nell", 2, 0.5f);
        EngineLoop.Frames(2);
        // A body named Nell on the first switch leaves the gates hanging.
        Assert.Equal(0f, gates[0].gravityScale);
        Mouse("KeyMouse", 0);
        // The key mouse walks over all four switches. Each gate gets gravity 8 with only x and
        // rotation frozen, and gate 0 rests with its centre at 0.5 on the floor.
        Seconds(3.2f);
        Assert.True(ding.isPlaying && shown[0].activeSelf && !sw[0].GetComponent<BoxCollider2D>().enabled);
        Assert.True(gates.All(g => g.gravityScale == 8 && g.constraints == (RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation)));
        Assert.Equal(0.5f, gates[0].position.y, 2);
        Assert.Equal(5.5f, shown[0].transform.localPosition.y, 3);
        // The mode 3 switch moves the pusher to between x 2 and 4.
        Assert.InRange(pusher.transform.position.x, 2f, 4f);

        Rigidbody2D nell = Body("Nell", 40, 5);
        GameObject button = Off("SwitchButton"), group = Off("SwitchButtonGroup"), trap = Off("Trap");
        SwitchButtonScript lever = Wire(Box("Lever", 30, 5, 2, 2, true).AddComponent<SwitchButtonScript>(), "target", new[] { trap });
        lever.switchButton = button;
        lever.switchButtonGroup = group;
        Wire(button.AddComponent<KeyButtonActionScript>(), "buttonName", "Switch_", "actionObject", lever.gameObject);
        // J with Nell ten units from the lever does nothing.
        Tap(KeyCode.J);
        Assert.False(trap.activeSelf || button.activeSelf);
        // Within the lever's box the button and group show, and moving away hides them.
        nell.position = new Vector2(30, 5);
        EngineLoop.Frame();
        Assert.True(button.activeSelf && group.activeSelf);
        nell.position = new Vector2(40, 5);
        EngineLoop.Frame();
        Assert.False(button.activeSelf || group.activeSelf);
        nell.position = new Vector2(30, 5);
        EngineLoop.Frame();
        // X at the lever shows the trap, hides the prompts and turns the lever's collider off.
        Tap(KeyCode.X);
        Assert.True(trap.activeSelf);
        Assert.False(button.activeSelf || group.activeSelf || lever.GetComponent<BoxCollider2D>().enabled);

        lever.GetComponent<BoxCollider2D>().enabled = true;
        button.SetActive(true);
        // The camp script turns the lever's button and collider off on its first frame.
        Wire(Add<CampCreatAdd1_4Script>("CampAdd"), "target", Off("Camp"), "switchButtonScript", lever);
        EngineLoop.Frame();
        Assert.False(button.activeSelf || lever.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void StopPlatformJumpPadAndBreakingFootboardHandleTheKeyMouse()
    {
        // The belt only supplies speed 5 here and is not a floor.
        ConveyorScript belt = Add<ConveyorScript>("Belt");
        belt.speed = 5;
        GameObject platform = Floor("Platform", 0, 3);
        Wire(platform.AddComponent<MovePlantformScript>(), "isStop", true, "cv", belt);
        MouseScript mouse = Mouse("KeyMouse", 0);
        Rigidbody2D rock = Body("Rock", 1, 0.5f, 1, 1, 1);
        rock.tag = "Smash";
        EngineLoop.Frames(2);
        // The stopped platform picks up the key mouse as a child, not the Smash-tagged rock, and
        // sets the mouse's speed to the belt's 5.
        Assert.True(mouse.transform.parent == platform.transform && rock.transform.parent == null);
        Assert.Equal(5f, mouse.moveSpeed);
        Seconds(1);
        // A second later the mouse is free again at its base speed of 3.
        Assert.True(mouse.transform.parent == null && mouse.moveSpeed == 3);

        Floor("Ground", 100, 20);
        MouseScript jumper = Mouse("KeyMouse", 100);
        jumper.moveSpeed = 6;
        Wire(jumper.gameObject.AddComponent<KeyMouseAdd1_4Script>(), "mouseScript", jumper);
        // Pad and breaking footboard share x 102, so the mouse reaches both together.
        GameObject pad = Box("Pad", 102, 0.5f, 1, 1, true);
        pad.AddComponent<JumpForceScript>();
        CatchKeyMouseScript board = Footboard(102, "isJumpBroken", true, "targetObject", new GameObject[0]);
        Seconds(0.5f);
        // The pad turns off, the board breaks without catching the mouse, and the speed drops from
        // 6 to 3.
        Assert.True(!pad.GetComponent<BoxCollider2D>().enabled && !jumper.isCatch && board == null && jumper.moveSpeed == 3);
        // The pad holds the speed at 3 for two seconds, whatever else sets it.
        jumper.moveSpeed = 6;
        EngineLoop.Frame();
        Assert.Equal(3f, jumper.moveSpeed);
        // After two seconds the hold ends and a set speed of 6 stays.
        Seconds(2);
        jumper.moveSpeed = 6;
        EngineLoop.Frame();
        Assert.Equal(6f, jumper.moveSpeed);
    }

    [Fact]
    public void MouseGodStopsTheMouseWalksNellTalksAndGivesHerControlBack()
    {
        Floor("Ground", 300, 60, NellRig.GroundLayer);
        MouseScript keyMouse = Mouse("KeyMouse", 306);
        // Five crowd mice walk at x 280 to 288, left of the key mouse at 306.
        MouseScript[] crowd = Enumerable.Range(0, 5).Select(i => Mouse("Mouse" + i, 280 + 2 * i)).ToArray();
        Nell_Script nellScript = NellRig.Build(new Vector3(300, 1.45f, 0));
        Rigidbody2D nell = nellScript.GetComponent<Rigidbody2D>();
        // Thirteen animation objects, with slot 10 replaced by Nell. Slots 1–3 and 5–8 start
        // hidden, and slots 2, 3, 4 and 6 start transparent.
        GameObject[] anims = Enumerable.Range(0, 13).Select(i => Make("Anim" + i)).ToArray();
        anims[10] = nell.gameObject;
        foreach (int i in new[] { 1, 2, 3, 5, 6, 7, 8 }) anims[i].SetActive(false);
        foreach (int i in new[] { 2, 3, 4, 6 }) anims[i].AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Animator godAnim = anims[5].AddComponent<Animator>();
        BGMVolumeCtrlScript bgm = Make("BGM", null, typeof(AudioSource)).AddComponent<BGMVolumeCtrlScript>();
        BGMVolumeCtrlScript bgm2 = Make("BGM2", null, typeof(AudioSource)).AddComponent<BGMVolumeCtrlScript>();
        TalkBoxGroupScript talk = TalkBoxRig.Build(nell);
        Text line = TalkBoxRig.Line(talk);
        KeyMouseEvolutionScript1_4 god = Add<KeyMouseEvolutionScript1_4>("MouseGod");
        AudioSource squeak = god.gameObject.AddComponent<AudioSource>();
        Wire(god, "keyMouse", keyMouse.gameObject, "keyMouseAnim", anims, "mouseGroup", crowd, "mouseShadow", Host.MakePrefab(Make("Shadow")),
            "talkBoxGroup", talk, "bGMVolumeCtrlScript2", bgm2, "audioSourceMouse", squeak);

        Seconds(1);
        // After a second the key mouse is fully frozen with action -999. Nell has walked to about
        // x 303, held on x with her control off.
        Assert.True(keyMouse.GetComponent<Rigidbody2D>().constraints == RigidbodyConstraints2D.FreezeAll && keyMouse.actionNumber == -999);
        Assert.InRange(nell.position.x, 303f, 303.2f);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX, nell.constraints);
        Assert.False(nellScript.isCanCtrlMoveSys || anims[11].activeSelf || anims[12].activeSelf || anims[0].activeSelf);
        Assert.True(anims[1].activeSelf && anims[2].activeSelf && anims[8].activeSelf);

        Seconds(4);
        // By five seconds each crowd mouse has action -2, the key mouse and slot 8 are gone, and
        // the god's slots 5 to 7 show.
        Assert.All(crowd, m => Assert.Equal(-2, m.actionNumber));
        Assert.False(keyMouse.gameObject.activeSelf || anims[8].activeSelf);
        Assert.True(anims[5].activeSelf && anims[6].activeSelf && anims[7].activeSelf);

        Seconds(2);
        // The talk starts with the squeak, and the first music's adjustVolume falls to 0 or below.
        Assert.True(talk.isShow && squeak.isPlaying && bgm.adjustVolume <= 0f);
        Assert.Equal("So can you still evolve?", line.text);
        // Four J presses a second apart step the talk; the god is then idle above y 1 and a shadow
        // clone exists.
        for (int i = 0; i < 4; i++)
        {
            Tap(KeyCode.J);
            Seconds(1);
        }
        Assert.True(godAnim.GetCurrentAnimatorStateInfo(0).IsName("MouseGodIdle") && anims[5].transform.position.y > 1f);
        Assert.NotNull(GameObject.Find("Shadow(Clone)"));

        Seconds(1.5f);
        Assert.Equal("Do I work for free.", line.text);
        // The last J gives Nell control with only rotation frozen.
        Tap(KeyCode.J);
        Assert.True(nellScript.isCanCtrlMoveSys && nell.constraints == RigidbodyConstraints2D.FreezeRotation);
        // Holding D for 3.5 s walks her past x 310; the god is destroyed, the first music comes
        // back and the second stays below 1.
        Host.Press(KeyCode.D);
        Seconds(3.5f);
        Assert.True(nell.position.x > 310f);
        Assert.True(god == null && bgm.adjustVolume > 0f && bgm2.adjustVolume < 1f);
    }

    [Fact]
    public void CrusherSmashesTheCrateRocketExplodesTheBoxSpeedWaveKnocksBarsAway()
    {
        Floor("Ground", 0, 40);
        // A 2 × 1 crate on the floor, its top at y 1; the key mouse is set on it inactive at y
        // 2.4, feet at 1.
        GameObject crate = Box("TransBoxNor", 0, 0.5f, 2, 1);
        crate.AddComponent<MovePlantformScript>();
        GameObject wood = Off("WoodPieces", crate.transform), bang = Off("RocketBang", crate.transform);
        MouseScript keyMouse = Mouse("KeyMouse", 0);
        keyMouse.transform.position = new Vector3(0, 2.4f, 0);
        keyMouse.isActive = false;
        Rigidbody2D crusher = Box("Crusher", 0, 8, 2, 1, true).AddComponent<Rigidbody2D>();
        crusher.bodyType = RigidbodyType2D.Kinematic;
        crusher.gameObject.AddComponent<Smash1_4Script>();
        // Two frames let the crate take the mouse as a child.
        EngineLoop.Frames(2);
        Assert.Same(crate.transform, keyMouse.transform.parent);
        // At y 1.2 the 2 × 1 crusher reaches down to 0.7 and overlaps the crate's top.
        crusher.position = new Vector2(0, 1.2f);
        EngineLoop.Frames(2);
        // The crate hides and its platform script stops. Its wood and blast children are freed and
        // shown, and the mouse is freed too.
        Assert.False(crate.activeSelf || crate.GetComponent<MovePlantformScript>().enabled);
        Assert.True(wood.activeSelf && bang.activeSelf && wood.transform.parent == null && bang.transform.parent == null);
        Assert.Null(keyMouse.transform.parent);

        // These six cells should clear; (7,1), (12,1) and (10,2) around them must stay.
        var cleared = new[] { (8, 1), (9, 1), (9, 0), (10, 1), (10, 0), (11, 1) };
        Tilemap tiles = Tiles(cleared.Concat(new[] { (7, 1), (12, 1), (10, 2) }).ToArray());
        // Four guard cells at row -5, x 104 to 107.
        Tilemap guard = Tiles((104, -5), (105, -5), (106, -5), (107, -5));
        GameObject fireball = Off("Fireball");
        BoxExplosion1_4 box = Wire(Box("ExplosionBox", 10, 3, 1, 1, true).AddComponent<BoxExplosion1_4>(),
            "tilemap", tiles.GetComponent<TilemapScript>(), "fireball", fireball, "tilemapx", guard);
        EngineLoop.Frame();
        // A rocket collider on the box's spot breaks it, shows the fireball and clears only the
        // listed cells.
        Body("RocketBangCollider", 10, 3, 0.5f, 0.5f);
        EngineLoop.Frame();
        Assert.True(box == null && fireball.activeSelf);
        Assert.True(cleared.All(c => !Has(tiles, c.Item1, c.Item2)) && Has(tiles, 7, 1) && Has(tiles, 12, 1) && Has(tiles, 10, 2));

        AudioSource[] sounds = { Add<AudioSource>("Hit"), Add<AudioSource>("SignHit"), Add<AudioSource>("SignCrash") };
        Wire(Box("SpeedWave", 20, 5, 2, 4, true).AddComponent<SpeedWave1_4BarScript>(), "effectSound", sounds);
        // Bar at (30, 5) and sign at (30, 9), both frozen until the wave reaches them.
        Rigidbody2D bar = Body("barAttack", 30, 5, 0.5f, 2, 1), sign = Body("sighAttack", 30, 9, 1, 1, 1);
        foreach (Rigidbody2D b in new[] { bar, sign })
        {
            Off("DeadArea", b.transform);
            b.gameObject.AddComponent<BarScriptRotation1_4>();
            b.constraints = RigidbodyConstraints2D.FreezeAll;
        }
        EngineLoop.Frame();
        // Entering the wave, the bar gets (-9, 16) with only rotation frozen, its DeadArea on and
        // rotation on. The hit sound plays at pitch 1.05.
        bar.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.True(bar.velocity == new Vector2(-9, 16) && bar.constraints == RigidbodyConstraints2D.FreezeRotation);
        Assert.True(bar.transform.Find("DeadArea").gameObject.activeSelf && bar.GetComponent<BarScriptRotation1_4>().isRotate);
        Assert.True(sounds[0].isPlaying && !sounds[1].isPlaying && sounds[0].pitch == 1.05f);
        EngineLoop.Frames(5);
        Assert.NotEqual(0f, bar.transform.eulerAngles.z);
        // A second entry leaves the bar with less than 16 upward speed and the pitch unchanged.
        bar.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.True(bar.velocity.y < 16f && sounds[0].pitch == 1.05f);
        // The sign gets (-15, 5) and plays both sign sounds.
        sign.position = new Vector2(20, 5);
        EngineLoop.Frame();
        Assert.Equal(new Vector2(-15, 5), sign.velocity);
        Assert.True(sounds[1].isPlaying && sounds[2].isPlaying && sign.GetComponent<BarScriptRotation1_4>().isRotate);
    }

    [Fact]
    public void SpikeShattersTheBlockAGuardTileOrSolidRocketBreaksTheBoxAppleBoxesBreakOnGroundAndWall()
    {
        Smash1_4Script block = Box("Block1", 0, 0, 2, 2, true).AddComponent<Smash1_4Script>();
        Rigidbody2D[] pieces = Offs("Piece", 4, block.transform).Select(p => p.AddComponent<Rigidbody2D>()).ToArray();
        Wire(block, "block1_pieces", pieces.Select(p => p.gameObject).ToArray());
        // The spike starts above the block and is moved onto it in a later frame.
        Rigidbody2D spike = Body("spikeCollider", 0, 5);
        EngineLoop.Frame();
        spike.position = Vector2.zero;
        EngineLoop.Frame();
        Assert.True(spike == null);
        // The four pieces fly out at x -5, -2.5, 5 and 2.5, each with y 10, freed from the block.
        Assert.Equal(new[] { -5f, -2.5f, 5f, 2.5f }, pieces.Select(p => p.velocity.x));
        Assert.All(pieces, p => Assert.True(p.gameObject.activeSelf && p.transform.parent == null && p.velocity.y == 10));

        Tilemap tiles = Tiles((18, 1), (28, 1)), guard = Tiles((104, -5), (105, -5), (106, -5), (107, -5));
        GameObject[] fire = Offs("Fireball", 2);
        // Solid boxes at x 20 and 30, y 3, both using the same tilemap and guard row.
        BoxExplosion1_4[] boxes = Enumerable.Range(0, 2).Select(i => Wire(Box("ExplosionBox" + i, 20 + 10 * i, 3).AddComponent<BoxExplosion1_4>(),
            "tilemap", tiles.GetComponent<TilemapScript>(), "fireball", fire[i], "tilemapx", guard)).ToArray();
        EngineLoop.Frame();
        // A rocket falling onto box 1 breaks only that box and clears cell (28,1).
        Body("RocketBangCollider", 30, 4).velocity = new Vector2(0, -30);
        EngineLoop.Frames(3);
        Assert.True(boxes[1] == null && fire[1].activeSelf && boxes[0] != null && !Has(tiles, 28, 1));
        // With one guard cell gone, box 0 breaks on the next frame without a hit.
        guard.SetTile(new Vector3Int(106, -5, 0), null);
        EngineLoop.Frame();
        Assert.True(boxes[0] == null && fire[0].activeSelf && !Has(tiles, 18, 1));

        Rigidbody2D[] apples = Enumerable.Range(0, 2).Select(i => Body("AppleBox" + i, 100 + 10 * i, 3)).ToArray();
        GameObject[] boom = apples.Select(a => Off("RocketBoom", a.transform)).ToArray(), wood = apples.Select(a => Off("WoodPieces", a.transform)).ToArray();
        for (int i = 0; i < 2; i++)
        {
            apples[i].GetComponent<BoxCollider2D>().isTrigger = true;
            Wire(apples[i].gameObject.AddComponent<AppleBoxAttackScript1_4>(), "RocketBoom", boom[i], "woodPrice", wood[i]);
        }
        // Floor layers: 13 at x 100, 15 at x 110 and 0 at x 120.
        Floor("Floor", 100, 2);
        Floor("Wall", 110, 2, 15);
        Floor("Other", 120, 2, 0);
        // Apple box 0 on layer 13 breaks; box 1 on layer 0 stays whole.
        apples[0].position = new Vector2(100, 0);
        apples[1].position = new Vector2(120, 0);
        EngineLoop.Frame();
        Assert.True(boom[0].activeSelf && wood[0].activeSelf && boom[0].transform.parent == null && !apples[0].gameObject.activeSelf);
        Assert.True(apples[1].gameObject.activeSelf && !boom[1].activeSelf);
        // Box 1 moved onto layer 15 breaks and frees its wood.
        apples[1].position = new Vector2(110, 0);
        EngineLoop.Frame();
        Assert.True(wood[1].activeSelf && wood[1].transform.parent == null && !apples[1].gameObject.activeSelf);
    }

    /// <summary>
    /// Reads whether each group's first member shows.
    /// </summary>
    static bool[] Shown(GameObject[][] groups) => groups.Select(g => g[0].activeSelf).ToArray();

    [Fact]
    public void WavesComeByTheKeyMouseNellAndTheCamera()
    {
        Transform key = Make("KeyMouse").transform, nell = Make("Nell").transform, cam = Make("Camera").transform;
        GameObject[] camp = Offs("Camp", 10);
        TrapScript trap = Add<TrapScript>("Trap");
        // The trap gets two aim flags, all false.
        trap.targetAim = new bool[2];
        CampCreatMouseScript1_4 maker = Wire(Add<CampCreatMouseScript1_4>("CampMaker"), "trapScript", trap, "mouse", camp, "keyMouse", key.gameObject);
        MouseGroupCtrl1_4 byNell = Wire(Add<MouseGroupCtrl1_4>("ByNell"), "nellObj", nell.gameObject);
        MouseGroupCtrl1_4X byCam = Wire(Add<MouseGroupCtrl1_4X>("ByCamera"), "cameraObj", cam.gameObject);
        GameObject[][] nellGroups = Enumerable.Range(1, 6).Select(i => Offs("N" + i, 2)).ToArray(), camGroups = Enumerable.Range(1, 8).Select(i => Offs("C" + i, 1)).ToArray();
        // Group 4 gets a null between its two members; the later member is still expected to show.
        nellGroups[3] = new[] { nellGroups[3][0], null, nellGroups[3][1] };
        for (int i = 0; i < 8; i++)
        {
            if (i < 6) Host.Set(byNell, "MouseGroupPart" + (i + 1), nellGroups[i]);
            Host.Set(byCam, "MouseGroupPart" + (i + 1), camGroups[i]);
        }
        // Key mouse at 168.5, Nell at 130 and camera at 300 give the first wave.
        cam.position = new Vector3(300, 0, 0);
        key.position = new Vector3(168.5f, 0, 0);
        nell.position = new Vector3(130, 0, 0);
        EngineLoop.Frame();
        // Only the first camp mouse shows, with Nell groups 2 and 3 and camera group 1.
        Assert.Equal(new[] { true, false, false }, camp.Take(3).Select(m => m.activeSelf));
        Assert.Equal(new[] { false, true, true, false, false, false }, Shown(nellGroups));
        Assert.Equal(new[] { true, false, false, false, false, false, false, false }, Shown(camGroups));
        Seconds(1.1f);
        // After 1.1 s three camp mice show.
        Assert.Equal(new[] { true, true, true, false }, camp.Take(4).Select(m => m.activeSelf));

        key.position = new Vector3(174, 0, 0);
        nell.position = new Vector3(190, 0, 0);
        cam.position = new Vector3(40, 0, 0);
        // After 2.1 s more, all ten show and the maker turns itself off.
        Seconds(2.1f);
        Assert.True(camp.All(m => m.activeSelf) && !maker.enabled);
        // Nell at 190 shows group 4's last and group 5's second, but not group 6's second.
        Assert.True(nellGroups[3][2].activeSelf && nellGroups[4][1].activeSelf && !nellGroups[5][1].activeSelf);
        // Camera at 40 adds groups 7 and 8.
        Assert.Equal(new[] { true, false, false, false, false, false, true, true }, Shown(camGroups));

        CameraFollow follow = Add<CameraFollow>("MainCamera");
        follow.isFollow = false;
        CameraShakeCheck shake = follow.gameObject.AddComponent<CameraShakeCheck>();
        Mouse1007Add drop = Add<Mouse1007Add>("Mouse1007");
        // At local x 52 nothing happens; at 51 the boom plays and the shake runs for more than 1.9
        // s.
        drop.transform.localPosition = new Vector3(52, 0, 0);
        Rigidbody2D rock = Body("Rock", 60, 20);
        AudioSource boom = Add<AudioSource>("Boom"), rumble = rock.gameObject.AddComponent<AudioSource>();
        Wire(drop, "target", new[] { rock.gameObject, rock.gameObject }, "cameraShakeCheck", shake, "effect", boom);
        EngineLoop.Frame();
        Assert.False(boom.isPlaying);
        drop.transform.localPosition = new Vector3(51, 0, 0);
        EngineLoop.Frame();
        Assert.True(boom.isPlaying && shake.shakeTime > 1.9f);
        Seconds(2);
        // Two seconds later the rock falls at -12 with its own rumble.
        Assert.True(rock.velocity.y == -12f && rumble.isPlaying);
        // Stage key 1-4 set to 3 removes the drop script's object.
        PlayerPrefs.SetInt("1-4", 3);
        EngineLoop.Frame();
        Assert.True(drop == null);
    }

    [Fact]
    public void SpikesGatesAndMoversRunAsWritten()
    {
        Tilemap tiles = Tiles((19, 0), (20, 0), (21, 0));
        GameObject shown = Off("Shown");
        // The riser, mode 1, shows its target; the sinker starts at y -1 above the tiles at row 0.
        SpikeGroup4_4Script riser = Wire(Add<SpikeGroup4_4Script>("Riser"), "actionNumber", 1, "targetGameobject", new[] { shown });
        SpikeGroup4_4Script sinker = Wire(Add<SpikeGroup4_4Script>("Sinker"), "tilemapColliderMap", tiles);
        sinker.transform.position = new Vector3(0, -1, 0);
        // Spikes at x 40, 43 and 46 with SpikeMove 0, 1 and 2.
        Spike1_4Script[] spikes = Enumerable.Range(0, 3).Select(i => Body("Spike" + i, 40 + 3 * i, 5).gameObject.AddComponent<Spike1_4Script>()).ToArray();
        Animator[] spikeAnims = spikes.Select(s => s.gameObject.AddComponent<Animator>()).ToArray();
        foreach (Spike1_4Script s in spikes) s.GetComponent<BoxCollider2D>().isTrigger = true;
        spikes[1].SpikeMove = 1;
        spikes[2].SpikeMove = 2;
        GameObject gate = Make("Gate");
        Wire(Box("GateCheck", 60, 0, 2, 2, true).AddComponent<CloseGate1_4Only>(), "gate", gate);
        Rigidbody2D nell = Body("Nell", 70, 0);
        BoxTransScript1_4 crate = Add<BoxTransScript1_4>("Crate");
        PlatformBoards1_4Only board = Add<PlatformBoards1_4Only>("Board");
        board.transform.localPosition = new Vector3(10.5f, 0, 0);
        Rigidbody2D cheese = Body("Cheese", 80, 20);
        cheese.gameObject.AddComponent<CheseItemStart1_4>();

        EngineLoop.Frame();
        Assert.True(shown.activeSelf && Has(tiles, 19, 0) && !board.gameObject.activeSelf);
        // Mode 0 starts in SpikeNormal, mode 1 in SpikeAround, and mode 2 in neither.
        Assert.True(spikeAnims[0].GetCurrentAnimatorStateInfo(0).IsName("SpikeNormal") && spikeAnims[1].GetCurrentAnimatorStateInfo(0).IsName("SpikeAround"));
        Assert.False(spikeAnims[2].GetCurrentAnimatorStateInfo(0).IsName("SpikeNormal"));
        // The cheese is launched at (5, 5).
        Assert.Equal(new Vector2(5, 5), cheese.velocity);
        // Made once DOTween runs (the riser's tween started it), as in a stage entered from the map.
        RoundMove1_4Script round = Add<RoundMove1_4Script>("Round");
        round.transform.localPosition = new Vector3(0, -3.5f, 0);
        // At y 0 the sinker clears cells 19 and 20 but not 21.
        sinker.transform.position = Vector3.zero;
        crate.transform.localPosition = new Vector3(30, 0, 0);
        // The layer 8 breaker at (40, 5) overlaps only spike 0, which is destroyed.
        Box("Breaker", 40, 5).layer = 8;
        // Nell inside the gate check triggers the gate.
        nell.position = new Vector2(60, 0);
        EngineLoop.Frames(2);
        Assert.True(!Has(tiles, 19, 0) && !Has(tiles, 20, 0) && Has(tiles, 21, 0));
        Assert.Equal(Vector3.zero, crate.transform.localPosition);
        Assert.True(spikes[0] == null && spikes[1] != null);
        Seconds(5);
        // After five seconds the riser is at y 17, the gate at local y -0.5 and the round mover
        // near 2.45; two seconds later the round mover is below 2.
        Assert.Equal(17f, riser.transform.position.y, 3);
        Assert.Equal(-0.5f, gate.transform.localPosition.y, 3);
        Assert.InRange(round.transform.localPosition.y, 2.4f, 2.5f);
        Seconds(2);
        Assert.True(round.transform.localPosition.y < 2f);
    }
}
