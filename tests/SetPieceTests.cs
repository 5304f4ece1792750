/*
 * Rebuilds the set pieces of stages 1-2 and 1-3 from empty objects and sets the serialized fields
 * the scene would hold, through Wire or Host.Set. Each test then steps frames and checks timed
 * states, positions, velocities and activation. At, Box, Body and Many are the shared object
 * factories. Follow supplies a camera whose follow script the shakes and locks read, and Nell
 * supplies a disabled Nell_Script whose flags and item buttons the set pieces read and change.
 * Card and Leo build the Uno card and the merchant for the last three tests. Because each test
 * starts from a fresh engine, GameObject.Find only meets what that test made.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

// The set pieces of stages 1-2 and 1-3: clouds, 1-3 destruction, Uno, Leo the merchant.
public class SetPieceTests : SceneTest
{
    /// <summary>
    /// Places an empty object at z 0. It can start inactive and still be wired before a script
    /// shows it.
    /// </summary>
    static GameObject At(string name, float x, float y, bool active = true)
    {
        GameObject go = Make(name);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>Sets several serialized fields, name then value, as the scene file does.</summary>
    static void Wire(Component c, params object[] pairs)
    {
        // Pairs must alternate name then value with an even length, since the value is read at i +
        // 1.
        for (int i = 0; i < pairs.Length; i += 2) Host.Set(c, (string)pairs[i], pairs[i + 1]);
    }

    /// <summary>
    /// Gravity defaults to 0, so a body holds still unless a test passes a scale or the script
    /// under test changes it.
    /// </summary>
    static Rigidbody2D Body(GameObject go, float gravity = 0)
    {
        Rigidbody2D b = go.AddComponent<Rigidbody2D>();
        b.gravityScale = gravity;
        return b;
    }

    /// <summary>
    /// The box is a trigger unless false is passed, as Nell does so her box collides.
    /// </summary>
    static GameObject Box(GameObject go, bool trigger = true)
    {
        go.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// Objects are named name0, name1 and so on, and start inactive unless asked otherwise.
    /// </summary>
    static GameObject[] Many(string name, int n, bool active = false) =>
        Enumerable.Range(0, n).Select(i => At(name + i, 0, 0, active)).ToArray();

    /// <summary>The camera with its follow script, following a still player.</summary>
    static CameraFollow Follow(float x)
    {
        Camera cam = MainCamera(new Vector3(x, 0, -10));
        CameraFollow follow = cam.gameObject.AddComponent<CameraFollow>();
        follow.camera = cam.gameObject;
        follow.player = At("Player", x, 0).transform;
        // Bounds of ±1000 do not clamp anything until a camera lock narrows them.
        follow.mixXAndY = new Vector2(-1000, -1000);
        follow.maxXAndY = new Vector2(1000, 1000);
        return follow;
    }

    /// <summary>Nell's own script holds the flags the set pieces read; her rig is left out.</summary>
    static Nell_Script Nell(float x, float y)
    {
        GameObject go = Box(At("Nell", x, y), false);
        Body(go);
        Nell_Script nell = go.AddComponent<Nell_Script>();
        // The script is disabled so its own updates never run. Its four active item buttons let a
        // sale check that they get hidden.
        nell.enabled = false;
        nell.itemButton = Many("ItemButton", 4, true);
        return nell;
    }

    static bool Playing(GameObject go, string state) => go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);

    [Fact]
    public void FallingCloudBouncesShakesAndReleasesTrap3_19()
    {
        CameraFollow follow = Follow(0);
        // The cloud is a trigger at height 10. Zero gravity keeps it there until isDrop is set, as
        // the first check after 10 frames shows.
        GameObject cloud = Box(At("Cloud320", 0, 10));
        Rigidbody2D body = Body(cloud);
        cloud.AddComponent<Animator>();
        Cloud1_320Script script = cloud.AddComponent<Cloud1_320Script>();
        Box(At("Cloud320Check", 0, 0));
        GameObject spike = At("Spike", 5, 5), trap3_21 = At("Trap3_21", 0, 0, false), ground = At("CloudGround", 0, 0, false), sound = At("CloudSound", 0, 0, false);
        // The spike's body starts unsimulated and is still off during the shake. A second later
        // the spike sits below 5.
        Body(spike).simulated = false;
        TrapScript trap = Add<TrapScript>("Trap3_19");
        // Both aims start true. The first is expected to clear after the shake while the second
        // stays true.
        trap.targetAim = new[] { true, true };
        GameObject puff = Host.MakePrefab(Make("FlyCloud"));
        Wire(script, "flyObj", puff, "cameraFollow", follow, "spike", spike, "trap3_19", trap, "trap3_21", trap3_21,
            "cloudGround", ground, "cloudSound", sound);
        EngineLoop.Frames(10);
        Assert.Equal(10, cloud.transform.position.y);

        script.isDrop = true;
        Seconds(1.2f);
        Assert.False(script.isDrop);
        // Within 1.2 s the drop has ended. Gravity is -3 so the cloud rises, and it plays CloudFly
        // with the sound on and the camera shaking.
        Assert.True(body.gravityScale == -3 && body.velocity.y > 0 && Playing(cloud, "CloudFly") && sound.activeSelf && follow.isShake);
        Assert.True(trap.targetAim[0] && !ground.activeSelf && !spike.GetComponent<Rigidbody2D>().simulated);
        Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "FlyCloud(Clone)");

        // One second later the shake stops, the first aim clears, Trap3_21 and the cloud ground
        // appear, and the spike has fallen. One more second and the cloud has been destroyed.
        Seconds(1);
        Assert.False(follow.isShake);
        Assert.True(!trap.targetAim[0] && trap.targetAim[1]);
        Assert.True(trap3_21.activeSelf && ground.activeSelf && spike.transform.position.y < 5);
        Seconds(1);
        Assert.True(cloud == null);
    }

    [Fact]
    public void BigCloudGrowsWobblesDashesThrowsPiecesAndRolls()
    {
        GameObject cloud = At("CloudBig", 160, 5);
        Rigidbody2D body = Body(cloud);
        cloud.AddComponent<Animator>();
        GameObject fat = At("FatCloud", 160, 5), par = At("CloudPar", 160, 5);
        // FatCloud starts inactive at zero scale. Within 0.5 s it is shown and grown past half
        // scale.
        fat.transform.localScale = new Vector3(0, 0, 1);
        fat.SetActive(false);
        // Seven inactive pieces with zero-gravity bodies. Piece 6 is the one shown at the start,
        // and pieces 0 to 5 are thrown later.
        GameObject[] pieces = Many("Block", 7);
        foreach (GameObject p in pieces) Body(p);
        AudioSource ground = Add<AudioSource>("OnGround"), attack = Add<AudioSource>("Attack");
        CloudBig1_2Script script = cloud.AddComponent<CloudBig1_2Script>();
        Wire(script, "block1_pieces", pieces, "CloudPar", par, "fatCloud", fat, "onGroundSource", ground, "attackSource", attack);

        Seconds(0.5f);
        Assert.True(fat.activeSelf && fat.transform.localScale.x > 0.5f && !script.isStart);
        Seconds(0.6f);
        // At 1.1 s the cloud starts: FatCloud and CloudPar hide, only piece 6 shows, and
        // BigCloudRoll plays with rotation frozen.
        Assert.True(script.isStart && !fat.activeSelf && !par.activeSelf && pieces[6].activeSelf && !pieces[0].activeSelf);
        Assert.True(Playing(cloud, "BigCloudRoll") && body.constraints == RigidbodyConstraints2D.FreezeRotation);
        Seconds(0.95f);
        Assert.True(ground.isPlaying && !attack.isPlaying && !pieces[0].activeSelf);
        // At 2.05 s the cloud has moved from x 160 to about 153 and from y 5 down to between -3
        // and -1, with the landing sound on.
        Assert.Equal(153, cloud.transform.position.x, 1);
        Assert.InRange(cloud.transform.position.y, -3, -1);
        Seconds(1.3f);
        Assert.True(attack.isPlaying);
        // At 3.35 s the attack sound plays, and pieces 0 to 5 are shown flying right at exactly
        // 20.
        Assert.All(pieces.Take(6), p => Assert.True(p.activeSelf && p.GetComponent<Rigidbody2D>().velocity.x == 20));
        Seconds(0.2f);
        // 0.2 s later gravity is 4, and the cloud is still right of 136 and above -3.
        Assert.Equal(4, body.gravityScale);
        Assert.True(cloud.transform.position.x > 136 && cloud.transform.position.y > -3);
    }

    [Fact]
    public void ParachuteBridgeAndSignOf1_2()
    {
        // The parachute cloud lands at -0.38, explodes and keeps its kill area 0.3 s.
        GameObject cloud = At("CloudParachute", 50, 2);
        // Gravity 1 instead of the default 0, so the cloud falls from y 2.
        Rigidbody2D body = Body(cloud, 1);
        GameObject[] parts = Many("Part", 7, true);
        parts[0].AddComponent<SpriteRenderer>();
        // Parts 2 and 6 start hidden and are shown on landing. Part 0's SpriteRenderer is switched
        // off then.
        parts[2].SetActive(false);
        parts[6].SetActive(false);
        GameObject[] fire = Many("FireBall", 2);
        GameObject boom = At("BoomSound", 0, 0, false);
        CloudParachute1_2Script para = cloud.AddComponent<CloudParachute1_2Script>();
        Wire(para, "gameObject", parts, "fireball", fire, "boomSoundEffect", boom);
        // The bridge target falls past -7; pieces show 1 s later, then each a third of a second on.
        GameObject target = At("BridgeTarget", 80, -6);
        Body(target, 1);
        GameObject[] bridge = Many("Bridge", 3);
        // The target script holds the three bridge pieces, all inactive at first.
        Host.Set(target.AddComponent<bridgeTarget1_2Script>(), "bridge", bridge);
        // The sign spins and is thrown once set active.
        GameObject signAnim = At("SignAnim", 0, 0), panel = At("SignPanel", 0, 0), dead = At("DeadArea", 0, 0, false);
        Rigidbody2D panelBody = Body(panel);
        SignsAttaclScript sign = Add<SignsAttaclScript>("Sign");
        Body(sign.gameObject);
        // The sign sits on its own zero-gravity body. Its spin object, panel and inactive dead
        // area are set by field name.
        Wire(sign, "attacksighAnim", signAnim, "attacksighPanel", panel, "deadArea", dead);

        Seconds(0.5f);
        // At 0.5 s the cloud is still falling: part 1 shows, no fire, and the sign is untouched.
        Assert.True(parts[1].activeSelf && !fire[0].activeSelf && !dead.activeSelf && signAnim.transform.eulerAngles.z == 0);
        sign.isActive = true;
        EngineLoop.Frames(2);
        // Two frames after activation the panel is thrown up and right with gravity 3, the dead
        // area is on, and the spin object is at 260 degrees.
        Assert.True(dead.activeSelf && panelBody.velocity.x > 0 && panelBody.velocity.y > 0);
        Assert.Equal(3, panelBody.gravityScale);
        Assert.Equal(260, signAnim.transform.eulerAngles.z, 2);

        Seconds(0.4f);
        // By 0.9 s the cloud sits at exactly -0.38 with all movement frozen.
        Assert.Equal(-0.38f, cloud.transform.position.y);
        Assert.True(body.constraints == RigidbodyConstraints2D.FreezeAll && !parts[0].GetComponent<SpriteRenderer>().enabled);
        // Landing swaps parts: 1 and 4 hide, 2 and 6 show, part 5 moves onto the cloud, both
        // fireballs and part 3 show, and the boom sound is on.
        Assert.True(!parts[1].activeSelf && !parts[4].activeSelf && parts[2].activeSelf && parts[6].activeSelf && boom.activeSelf);
        Assert.Equal(cloud.transform.position, parts[5].transform.position);
        Assert.True(fire.All(f => f.activeSelf) && parts[3].activeSelf);
        Seconds(0.35f);
        // Part 3 has turned off again, and the cloud has not moved.
        Assert.False(parts[3].activeSelf);
        Assert.Equal(-0.38f, cloud.transform.position.y);

        // The target started at -6 with gravity 1, so by now it is below -7. The first piece then
        // appears within 0.3 s, the second 0.34 s later, and all three within another second.
        Assert.True(target.transform.position.y < -7 && !bridge[0].activeSelf);
        Seconds(0.3f);
        Assert.True(bridge[0].activeSelf && !bridge[1].activeSelf);
        Seconds(0.34f);
        Assert.True(bridge[1].activeSelf && !bridge[2].activeSelf);
        Seconds(1);
        Assert.True(bridge.All(b => b.activeSelf));
    }

    [Fact]
    public void StoneHitByFireballBreaksShakesAndLowersSpikes()
    {
        CameraFollow follow = Follow(0);
        GameObject stone = Box(At("Stone", 0, 0));
        Body(stone);
        StoneScript script = stone.AddComponent<StoneScript>();
        script.is1_3Stage = true;
        GameObject explosion = At("Explosion", 0, 0, false), charge = At("Charge", 0, 0, false), boom = At("Boom", 0, 0, false);
        // The explosion starts as a child of the stone, yet it is expected active in the hierarchy
        // once the stone is hidden, so it must have left the stone's hierarchy by then.
        explosion.transform.SetParent(stone.transform);
        SpikeGroup1_3Script spikes = Add<SpikeGroup1_3Script>("SpikeGroup");
        Wire(script, "cameraFollow", follow, "explosionGameobject", explosion, "anim", stone.AddComponent<Animator>(),
            "chargeSoundEffect", charge, "boomSoundEffect", boom, "targetObject", spikes.gameObject);
        GameObject ball = At("FireBall", -5, 0);
        Body(ball);
        Box(ball);
        EngineLoop.Frame();

        // After a frame at x -5, the fireball trigger is moved onto the stone's trigger.
        ball.transform.position = Vector3.zero;
        Seconds(1);
        // One second after the hit the camera shakes, the charge sound is on and stoneBreak plays,
        // but no boom yet.
        Assert.True(follow.isShake && charge.activeSelf && Playing(stone, "stoneBreak") && !boom.activeSelf);
        Seconds(1.1f);
        // At 2.1 s the stone hides, the boom sounds, the shake has ended and the spike group has
        // isDown set.
        Assert.True(!stone.activeSelf && boom.activeSelf && explosion.activeInHierarchy && !follow.isShake && spikes.isDown);
        Seconds(1.1f);
        // Another 1.1 s brings the spikes to 270 degrees, within one decimal.
        Assert.Equal(270, spikes.transform.eulerAngles.z, 1);
    }

    [Fact]
    public void WallShrineTreeSwitchTrapGateAndCameraLockOf1_3()
    {
        // The wall: a column a step, both floor tilemaps and the base below; missing parts are skipped.
        Tile tile = new Tile();
        TilemapScript[] maps = new[] { "Floor", "Base" }.Select(n => Add<TilemapScript>(n)).ToArray();
        foreach (TilemapScript m in maps) m.tilemap = m.gameObject.AddComponent<Tilemap>();
        // Both maps span x 100 to 153: Floor on row -7, Base on rows -8 and -9.
        for (int x = 100; x <= 153; x++)
        {
            maps[0].tilemap.SetTile(new Vector3Int(x, -7, 0), tile);
            maps[1].tilemap.SetTile(new Vector3Int(x, -8, 0), tile);
            maps[1].tilemap.SetTile(new Vector3Int(x, -9, 0), tile);
        }
        stage1_3BoxDestory wall = Add<stage1_3BoxDestory>("BoxDestroy");
        GameObject[] blasts = Many("Explosion", 2);
        Wire(wall, "collider", new[] { maps[0].gameObject, At("NoMap", 0, 0), maps[1].gameObject }, "explosion", blasts);
        // The shrine, the tree, the switch trap, the gate and the camera lock.
        GameObject shrine = At("Shrine", 0, 0);
        GameObject[] shrines = Many("ShrinePart", 2, true);
        shrines[1].SetActive(false);
        Host.Set(shrine.AddComponent<BrokenShrine1_3Script>(), "shrine", shrines);
        TreeFellScript1_3 tree = Add<TreeFellScript1_3>("Tree");
        GameObject treeDead = At("TreeDeadArea", 0, 0, false);
        GameObject[] apples = Many("Apple", 2, true);
        foreach (GameObject a in apples) Body(a);
        Wire(tree, "deadAreaGroup", treeDead, "apple", apples);
        SwitchBaseTrap1_3 trap = Box(At("SwitchTrap", 200, 0)).AddComponent<SwitchBaseTrap1_3>();
        GameObject spin = At("TrapAnim", 0, 0), pillar = At("NellPillar", 0, 0), aim = At("Aim", 200, 1000);
        Wire(trap, "Anim", spin, "Obj", trap.gameObject, "Transform", trap.transform, "targetObj", aim.transform,
            "nellPillar", pillar);
        Nell_Script nell = Nell(205, 0);
        GameObject gate = At("Gate", 0, 0, false);
        Host.Set(Box(At("ShowGate", 300, 0)).AddComponent<ShowGate13Script>(), "gate", gate);
        CameraFollow follow = Follow(240);
        CameraLock1_3 camLock = Box(At("CameraLock", 260, 0)).AddComponent<CameraLock1_3>();
        Host.Set(camLock, "cameraFollow", follow);
        GameObject hurtZone = Box(At("PlayerHurtZone", 250, 0));
        Body(hurtZone);

        EngineLoop.Frame();
        // After one frame Floor has lost column 152 but still has 150 and 153, and Base row -9 has
        // lost 153.
        Assert.True(maps[0].tilemap.GetTile(new Vector3Int(152, -7, 0)) == null && maps[1].tilemap.GetTile(new Vector3Int(153, -9, 0)) == null);
        Assert.True(maps[0].tilemap.HasTile(new Vector3Int(150, -7, 0)) && maps[0].tilemap.HasTile(new Vector3Int(153, -7, 0)));
        // Only the first blast is shown so far, the first shrine part is still up and the gate is
        // hidden.
        Assert.True(blasts[0].activeSelf && !blasts[1].activeSelf && shrines[0].activeSelf && !gate.activeSelf);

        // In one frame the shrine is lowered to -3.3, the tree is set falling, the trap is put in
        // mode 1, the hurt zone is moved onto the camera lock at 260, and Nell onto the gate
        // trigger at 300.
        shrine.transform.localPosition = new Vector3(0, -3.3f, 0);
        tree.isFell = true;
        trap.actionMode = 1;
        hurtZone.transform.position = new Vector3(260, 0, 0);
        nell.transform.position = new Vector3(300, 0, 0);
        EngineLoop.Frame();
        // After that frame the shrine parts have swapped, the tree's dead area and the gate show,
        // and the lock has set maxXAndY to (246, 1000) and mixXAndY.x to 240.
        Assert.True(!shrines[0].activeSelf && shrines[1].activeSelf && treeDead.activeSelf && gate.activeSelf);
        Assert.Equal(new Vector2(246, 1000), follow.maxXAndY);
        Assert.Equal(240, follow.mixXAndY.x, 1);
        // With Nell back at 205, 0.5 s later the pillar is destroyed, and the trap is in mode 2,
        // between 203.9 and 204.5, turned 90 degrees.
        nell.transform.position = new Vector3(205, 0, 0);
        Seconds(0.5f);
        Assert.True(pillar == null && trap.actionMode == 2);
        Assert.InRange(trap.transform.position.x, 203.9f, 204.5f);
        Assert.Equal(90, trap.transform.eulerAngles.z, 0);
        Seconds(0.6f);
        Assert.InRange(trap.transform.position.x, 203.9f, 204.5f);
        // By 1.1 s the tree has stopped falling, its dead area is off and its rotation z is 0.6.
        // Both apples fly right at exactly 15, and the wall has cleared column 144 but not 142.
        Assert.True(!tree.isFell && !treeDead.activeSelf);
        Assert.True(!maps[0].tilemap.HasTile(new Vector3Int(144, -7, 0)) && maps[0].tilemap.HasTile(new Vector3Int(142, -7, 0)));
        Assert.Equal(0.6f, tree.transform.localRotation.z);
        Assert.True(apples.All(a => a.GetComponent<Rigidbody2D>().velocity.x == 15));

        Seconds(6);
        // Six seconds on, Floor has lost 104 but kept 102, Base row -8 has lost 105, and the
        // wall's count field reads 25.
        Assert.True(!maps[0].tilemap.HasTile(new Vector3Int(104, -7, 0)) && !maps[1].tilemap.HasTile(new Vector3Int(105, -8, 0)));
        Assert.True(maps[0].tilemap.HasTile(new Vector3Int(102, -7, 0)));
        Assert.Equal(25, Host.Get<int>(wall, "count"));
        // The lock has destroyed itself after raising mixXAndY.x to 246, so both x bounds are 246,
        // and the camera stands right of 245 at y 0.
        Assert.Equal(246, follow.mixXAndY.x);
        Assert.True(camLock == null && follow.transform.position.x > 245);
        Assert.Equal(0, follow.transform.position.y);
    }

    UnoScript Card(float x)
    {
        // Each card is a trigger at height 20 on a zero-gravity body, so it hangs there until the
        // test sets it down on its target.
        GameObject card = Box(At("Uno", x, 20));
        Body(card);
        UnoScript uno = card.AddComponent<UnoScript>();
        // Each card's sound is an AudioSource on a prefab, and three UnoSound clones are counted
        // once all three cards land.
        Host.Set(uno, "audio", Host.MakePrefab(Make("UnoSound")).AddComponent<AudioSource>());
        return uno;
    }

    [Fact]
    public void ThrownUnoFlipsGroundOrMapOrStartsUnoSystem()
    {
        CameraFollow follow = Follow(0);
        follow.gameObject.AddComponent<CameraShakeCheck>();
        UnoSystem system = follow.gameObject.AddComponent<UnoSystem>();
        Nell_Script nell = Nell(-20, 0);
        // Nell is set moving left, so the later check can show that every movement flag was
        // cleared.
        nell.isMove = nell.isLeftButtonPush = true;
        GameObject earth = At("Earth", 0, 0, false), bgRoot = At("BG", 5, 5);
        GameObject[] bg = Many("BG", 5, true);
        // Four BG objects are parented under a root at (5, 5) and are expected to be unparented.
        // The fifth carries the rumble AudioSource.
        foreach (GameObject b in bg.Take(4)) b.transform.SetParent(bgRoot.transform);
        AudioSource rumble = bg[4].AddComponent<AudioSource>();
        Wire(system, "cameraShakeCheck", follow.GetComponent<CameraShakeCheck>(), "earth", earth, "nell_Script", nell, "BG", bg);
        GameObject spikeRoot = At("SpikeGroundRoot", 10, 0);
        // The spike ground sits under its own root, and it is the root's scale that gets flipped.
        Box(At("SpikeGround", 10, 0)).transform.SetParent(spikeRoot.transform);
        GameObject map = Box(At("TransGridMap", 20, 0));
        Box(At("DropArea", 30, 0));
        UnoScript[] cards = { Card(10), Card(20), Card(30) };
        EngineLoop.Frame();

        // All three cards drop to y 0 in one frame, each onto the trigger at its x: the spike
        // ground at 10, the map at 20, the drop area at 30.
        foreach (UnoScript c in cards) c.transform.position = new Vector3(c.transform.position.x, 0, 0);
        EngineLoop.Frame();
        // The spike root is mirrored in x and the map in y, and those two cards are destroyed. The
        // card on the drop area remains.
        Assert.Equal(new Vector3(-1, 1, 1), spikeRoot.transform.localScale);
        Assert.Equal(new Vector3(1, -1, 1), map.transform.localScale);
        Assert.True(cards[0] == null && cards[1] == null && cards[2] != null);
        Assert.Equal(3, Object.FindObjectsOfType<AudioSource>().Count(a => a.name == "UnoSound(Clone)"));
        Assert.True(rumble.isPlaying && bg.Take(4).All(b => b.transform.parent == null));
        Assert.False(nell.isCanCtrlMove || nell.isCanCtrlMoveSys || nell.isMove || nell.isLeftButtonPush);
        // The shake runs for about a second with the earth hidden, then stops, and the earth is
        // back by 2.1 s.
        Seconds(1);
        Assert.True(follow.isShake && !earth.activeSelf);
        Seconds(1.1f);
        Assert.True(!follow.isShake && earth.activeSelf);

        // Had Nell died in the two seconds, the ground would stay hidden.
        earth.SetActive(false);
        // The remaining card leaves the drop area for one frame and lands again after isLife is
        // cleared, so 2.1 s later the earth is still hidden.
        cards[2].transform.position = new Vector3(30, 20, 0);
        EngineLoop.Frame();
        nell.isLife = false;
        cards[2].transform.position = new Vector3(30, 0, 0);
        Seconds(2.1f);
        Assert.False(earth.activeSelf);
    }

    BusinessmanLawScript Leo(float x)
    {
        // The merchant is a trigger on a zero-gravity body with an Animator. The fly sound and
        // both achievement objects start inactive, and GameObject.Find skips inactive objects, so
        // a later Find sees them only once shown.
        GameObject leo = Box(At("Law", x, 0));
        Body(leo);
        leo.AddComponent<Animator>();
        BusinessmanLawScript law = leo.AddComponent<BusinessmanLawScript>();
        GameObject coin = Host.MakePrefab(Make("Coin"));
        Body(coin);
        Wire(law, "coinGameObject", coin, "cubeBrokenSound", Host.MakePrefab(Make("CubeBroken")),
            "flySound", At("FlySound", 0, 0, false), "Achievement1_27", At("Achievement1_27", 0, 0, false),
            "Achievement1_29", At("Achievement1_29", 0, 0, false));
        return law;
    }

    /// <summary>
    /// Counts live coin clones through their Rigidbody2D.
    /// </summary>
    static int Coins() => Object.FindObjectsOfType<Rigidbody2D>().Count(b => b.name == "Coin(Clone)");

    [Fact]
    public void LeoBuysNellsCheeseForFiveCoinsIn1_3()
    {
        // Level loading takes effect at the end of a frame, hence the frame step before building.
        Application.LoadLevel(4);
        EngineLoop.Frame();
        Nell_Script nell = Nell(-5, 0);
        nell.isGetCheese = true;
        BusinessmanLawScript law = Leo(0);
        EngineLoop.Frame();
        // With Nell five units left, the merchant faces with scale x 1 and idles.
        Assert.True(law.transform.localScale.x == 1 && Playing(law.gameObject, "businessmanIdle"));

        // Moving Nell onto him turns him to scale x -1 and throws out five coins, all moving
        // upward.
        nell.transform.position = new Vector3(0.5f, 0, 0);
        EngineLoop.Frame();
        Assert.Equal(-1, law.transform.localScale.x);
        Assert.Equal(5, Coins());
        Assert.True(Object.FindObjectsOfType<Rigidbody2D>().Where(b => b.name == "Coin(Clone)").All(b => b.velocity.y > 0));
        Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "CubeBroken(Clone)");
        // The cheese is taken, every item button is hidden, he plays businessmanSale, and only
        // Achievement1_27 is shown.
        Assert.True(!nell.isGetCheese && nell.itemButton.All(b => !b.activeSelf));
        Assert.True(Playing(law.gameObject, "businessmanSale") && GameObject.Find("Achievement1_27") != null && GameObject.Find("Achievement1_29") == null);
        Seconds(1.1f);
        Assert.True(Playing(law.gameObject, "businessmanIdle"));
    }

    [Fact]
    public void LeoPaysPerItemIsHurtFliesOffAndIsKnockedUpOnce()
    {
        // Level 3 this time, where no achievement is expected to appear.
        Application.LoadLevel(3);
        EngineLoop.Frame();
        Nell_Script nell = Nell(-5, 0);
        nell.isGetApple = nell.isGetPan = nell.isGetUno = true;
        BusinessmanLawScript law = Leo(0);
        GameObject hurtArea = Box(At("LawHurtArea", 0, 0));
        LawRocketHurtScript rocketHurt = hurtArea.AddComponent<LawRocketHurtScript>();
        // The hurt area's script gets the merchant's Animator and his script.
        Wire(rocketHurt, "anim", law.GetComponent<Animator>(), "businessman", law);
        // The attack zone starts five units left of the merchant, clear of his trigger.
        GameObject attack = Box(At("NellAttackZone", -5, 0));
        Body(attack);
        EngineLoop.Frame();

        // Apple, pan and Uno at once: 1 + 10 + 1 coins; no achievement outside 1-3.
        nell.transform.position = new Vector3(0.5f, 0, 0);
        EngineLoop.Frame();
        Assert.Equal(12, Coins());
        Assert.False(nell.isGetApple || nell.isGetPan || nell.isGetUno);
        Assert.Null(GameObject.Find("Achievement1_29"));
        nell.transform.position = new Vector3(-5, 0, 0);
        Seconds(1.1f);
        // After Nell steps off and the sale animation ends, the attack zone is moved onto him. He
        // plays businessmanHurt and is idle again 0.25 s later.
        attack.transform.position = law.transform.position;
        EngineLoop.Frame();
        Assert.True(Playing(law.gameObject, "businessmanHurt"));
        Seconds(0.25f);
        Assert.True(Playing(law.gameObject, "businessmanIdle"));
        // Once isLife is false he switches to businessmanIdle2.
        nell.isLife = false;
        EngineLoop.Frame();
        Assert.True(Playing(law.gameObject, "businessmanIdle2"));

        // Knocked up by the 17-18 trap once Nell is above 0.6: coins placed on him once.
        GameObject[] coins = Many("CoinGroup", 3);
        Trap1718Check trap = Add<Trap1718Check>("Trap1718");
        Wire(trap, "coinGroup", coins, "nell", nell.gameObject, "Law", law.gameObject);
        trap.isActive = true;
        EngineLoop.Frame();
        // With Nell at y 0 the trap does nothing, even with isActive set.
        Assert.True(!trap.isAct && !coins[0].activeSelf);
        nell.transform.position = new Vector3(-5, 1, 0);
        EngineLoop.Frame();
        // Raising her to y 1 sets isAct and places all three coin groups at the merchant's
        // position.
        Assert.True(trap.isAct && coins.All(c => c.activeSelf && c.transform.position == law.transform.position));
        Seconds(0.2f);
        // 0.2 s later he rises at 30, rounded to whole units, above y 1, with the coins below him.
        Assert.Equal(30, law.GetComponent<Rigidbody2D>().velocity.y, 0);
        Assert.True(law.transform.position.y > 1 && coins[0].transform.position.y < law.transform.position.y);

        // A rocket's clone hits him: he flies off up and left, spinning, for good.
        GameObject rocket = Host.MakePrefab(Box(Make("RocketSmasher")));
        // isActive is cleared first. A clone of the RocketSmasher prefab is then placed on the
        // hurt area on a zero-gravity body.
        trap.isActive = false;
        Object.Instantiate(rocket, hurtArea.transform.position, Quaternion.identity).AddComponent<Rigidbody2D>().gravityScale = 0;
        Seconds(0.5f);
        // He is marked isHitFly, the fly sound is shown, and his velocity is exactly (-10, 10).
        Assert.True(law.isHitFly && GameObject.Find("FlySound") != null);
        Assert.Equal(new Vector2(-10, 10), law.GetComponent<Rigidbody2D>().velocity);
    }
}
