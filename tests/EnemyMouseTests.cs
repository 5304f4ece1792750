/*
 * Builds enemy mice, their ground, ammunition, rockets, tilemaps and bonus blocks, then runs
 * frames and checks how the mice move, attack and die, and what struck blocks and the boss finale
 * do to tiles and the camera. The Mouse helper assembles the same parts each mouse needs, and Zone
 * drops an "IsEnemyActiveZone" trigger on a mouse to wake it. The constructor sends Console.Error
 * into a buffer for the life of the test instance, and each test ends with NoErrors, which
 * restores the stream and requires the buffer to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

// Enemy mice walk, turn, jump, throw, shoot, call rockets and die; hidden blocks give rewards.
public class EnemyMouseTests : SceneTest
{
    // What the stand-in logs (exceptions in a frame) is caught here: a test's scene must log nothing.
    readonly System.IO.StringWriter err = new System.IO.StringWriter();
    /// <summary>
    /// Holds the real error stream so that NoErrors can put it back.
    /// </summary>
    readonly System.IO.TextWriter stderr = Console.Error;
    /// <summary>
    /// xUnit makes a new instance for each test, so each test collects its errors into a fresh
    /// buffer.
    /// </summary>
    public EnemyMouseTests() { Console.SetError(err); }
    void NoErrors()
    {
        Console.SetError(stderr);
        Assert.Equal("", err.ToString());
    }

    /// <summary>
    /// Every solid or trigger piece in these tests is a box collider built here. It is a trigger
    /// unless trigger is false, and layer 8 is used for ground.
    /// </summary>
    static GameObject Box(string name, Vector2 at, Vector2 size, bool trigger = true, Transform parent = null, int layer = 0)
    {
        GameObject g = Make(name, parent);
        g.transform.position = at;
        g.layer = layer;
        BoxCollider2D c = g.AddComponent<BoxCollider2D>();
        c.size = size;
        c.isTrigger = trigger;
        return g;
    }

    /// <summary>
    /// Height 1, centred half a unit below top, so the upper edge lies at top. For example,
    /// Ground(-20, 20, 0) is a 40×1 box centred at (0, -0.5). Layer 8 matches the 1 &lt;&lt; 8
    /// groundLayer given to each mouse.
    /// </summary>
    static void Ground(float left, float right, float top) => Box("Ground", new Vector2((left + right) / 2, top - 0.5f), new Vector2(right - left, 1), false, null, 8);
    static Rigidbody2D Body(Component c) => c.GetComponent<Rigidbody2D>();
    static Rigidbody2D Body(GameObject g) => g.GetComponent<Rigidbody2D>();
    /// <summary>
    /// Checks only the current state of animator layer 0.
    /// </summary>
    static bool Plays(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);
    static Animator Anim(string name, Transform parent = null) => Add<Animator>(name, parent);
    /// <summary>
    /// A 1×1 trigger placed at the mouse's position, so it overlaps the mouse right away.
    /// </summary>
    static GameObject Zone(MouseScript m) => Box("IsEnemyActiveZone", m.transform.position, Vector2.one);

    /// <summary>A mouse as its prefab holds it: body, hurt area with its life, dead area, animator; on ground at y 0 by default.</summary>
    static MouseScript Mouse(int mode, float x, float y = 1.4f, Action<MouseScript> wire = null)
    {
        GameObject m = Make("Mouse");
        m.transform.position = new Vector3(x, y, 0);
        m.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        MouseScript s = m.AddComponent<MouseScript>();
        s.actionNumber = mode;
        s.anim = m.AddComponent<Animator>();
        s.boxCollider2D = m.AddComponent<BoxCollider2D>();
        // The default y of 1.4 is half of this 2.8 height, so the body's base sits at y 0 on
        // ground whose top is 0. The dead area at y + 1.4 lines up with the top edge.
        s.boxCollider2D.size = new Vector2(1, 2.8f);
        s.mouseHurtArea = Box("MouseHurtArea", new Vector2(x, y), new Vector2(1, 2.6f), true, m.transform).GetComponent<BoxCollider2D>();
        s.lifeCheck = s.mouseHurtArea.gameObject.AddComponent<IsLifeCheck>();
        s.deadArea = Box("MouseDeadArea", new Vector2(x, y + 1.4f), new Vector2(1, 0.2f), true, m.transform).GetComponent<BoxCollider2D>();
        s.groundLayer = 1 << 8;
        wire?.Invoke(s);
        return s;
    }

    static GameObject Nell(float x)
    {
        GameObject nell = Make("Nell");
        nell.transform.position = new Vector3(x, 1, 0);
        // No gravity, so Nell stays where each test puts her.
        nell.AddComponent<Rigidbody2D>().gravityScale = 0;
        return nell;
    }

    static GameObject ApplePrefab()
    {
        GameObject a = Make("Apple");
        a.tag = "Apple";
        a.AddComponent<Rigidbody2D>().gravityScale = 0;
        a.AddComponent<appleScript>();
        Box("appleCheck", Vector2.zero, new Vector2(0.5f, 0.5f), true, a.transform);
        return Host.MakePrefab(a);
    }

    [Fact]
    public void ActivatedWalkerWalksUntilFireBallDefeatsItAndNellsAttackDefeatsAGunner()
    {
        Application.LoadLevel(2);
        EngineLoop.Frame();
        Ground(-20, 20, 0);
        MouseScript m = Mouse(1, 0);
        GameObject ammo = Make("ApplePool");
        MouseScript gunner = Mouse(1008, 10, wire: g =>
        {
            g.mouseAmmoObject = ApplePrefab();
            Host.Set(g, "appleAmmoPool", ammo);
            Host.Set(g, "appleAmmoGroup", new GameObject[3]);
            g.animX = Anim("GunX");
        });
        EngineLoop.Frames(5);
        // With no activation zone yet, the walker stands still, and the gunner has already filled
        // its pool with 3 apples, one for each slot in its group.
        Assert.Equal(0, Body(m).velocity.x);
        Assert.Equal(3, ammo.transform.childCount);

        Zone(m);
        EngineLoop.Frames(30);
        // Once the zone touches the walker, it runs left at 3 units per second.
        Assert.Equal(-3, Body(m).velocity.x, 3);
        Assert.True(m.transform.position.x < -0.3f && Plays(m.anim, "Run"));

        Box("FireBall", m.transform.position, Vector2.one);
        // At (10.8, 1.4) this box overlaps the gunner's body, which spans x 9.5 to 10.5.
        Box("NellAttackZone", new Vector2(10.8f, 1.4f), Vector2.one);
        EngineLoop.Frames(2);
        Assert.False(m.isLife);
        // On defeat, the mouse's horizontal speed drops to 0, it gets an upward kick, and its
        // three colliders are turned off.
        Assert.True(Plays(m.anim, "Defeat") && Body(m).velocity.y > 0 && Body(m).velocity.x == 0);
        Assert.False(m.boxCollider2D.enabled || m.mouseHurtArea.enabled || m.deadArea.enabled);
        Assert.True(Plays(gunner.anim, "Defeat"));
        Assert.Equal(1, PlayerPrefs.GetInt("Area1MouseDefeat"));
        Assert.False(gunner.animX.gameObject.activeSelf);
        // The pool is compared with == null because a destroyed Unity object only reads as null
        // through Unity's own equality operator.
        Assert.True(ammo == null);
        NoErrors();
    }

    [Fact]
    public void WalkersTurnAtWallsAndLedgesJumpAtEdgesAndFollowCheese()
    {
        // Walker (1) meets a wall; patrol (2) turns at both ledges; jumper (3) leaps at its ledge;
        // a lured mouse walks to the cheese and stops there.
        Ground(-20, 20, 0);
        // A solid wall on the ground layer spanning x -5.5 to -4.5; the walker turns before its
        // center passes -3.5.
        Box("Wall", new Vector2(-5, 1), new Vector2(1, 2), false, null, 8);
        MouseScript walker = Mouse(1, 0);
        Zone(walker);
        Ground(40, 46, 0);
        MouseScript patrol = Mouse(2, 44);
        Ground(60, 70, 0);
        MouseScript jumper = Mouse(3, 62);
        Zone(jumper);
        Ground(80, 100, 0);
        // The CheeseTempt box spans x 80 to 92, so this mouse at 90 starts inside it and is
        // expected to switch to mode 6 and walk to the cheese at 86.
        MouseScript lured = Mouse(1, 90);
        Zone(lured);
        GameObject cheese = Make("Cheese");
        cheese.transform.position = new Vector3(86, 0.5f, 0);
        Box("CheeseTempt", new Vector2(86, 1), new Vector2(12, 3), true, cheese.transform).AddComponent<CheeseTemptScript>();

        // The jumper walks left on ground spanning 60 to 70 and should leap with upward speed
        // above 10 while its x is still within 0.6 of the edge at 60.
        Until(() => Body(jumper).velocity.y > 10);
        Assert.InRange(jumper.transform.position.x, 60, 60.6f);
        Until(() => walker.transform.localScale.x < 0);
        Assert.True(walker.transform.position.x < -3.5f);
        EngineLoop.Frame();
        // The frame after turning, the walker runs right at 3.
        Assert.Equal(3, Body(walker).velocity.x, 3);
        Until(() => patrol.transform.localScale.x < 0);
        Assert.InRange(patrol.transform.position.x, 40, 40.6f);
        Until(() => patrol.transform.localScale.x > 0);
        Assert.InRange(patrol.transform.position.x, 45.4f, 46);
        Assert.Equal(6, lured.actionNumber);
        Until(() => Body(lured).velocity.x == 0);
        Assert.InRange(lured.transform.position.x, 85.9f, 86.1f);
        NoErrors();
    }

    /// <summary>A falling rocket's prefab: a trigger box with its bang, flame and blast.</summary>
    static GameObject RocketPrefab(int mode)
    {
        GameObject r = Box("Rocket", Vector2.zero, Vector2.one);
        r.AddComponent<Rigidbody2D>();
        RocketSmasherVerticalScript s = r.AddComponent<RocketSmasherVerticalScript>();
        // Creates child objects named after three fields and assigns each one to its field.
        foreach (string part in new[] { "bang", "anim", "explosionEffect" }) Host.Set(s, part, Make(part, r.transform));
        Host.Set(s, "audioRocket", r.AddComponent<AudioSource>());
        Host.Set(s, "boomSound", r.AddComponent<AudioSource>());
        Host.Set(s, "boxCollider2D", r.GetComponent<BoxCollider2D>());
        Host.Set(s, "modeNumber", mode);
        // The bang and the blast start hidden. GameObject.Find finds only active objects, so a
        // later Find of "explosionEffect" succeeds only once the blast is shown.
        r.transform.Find("bang").gameObject.SetActive(false);
        r.transform.Find("explosionEffect").gameObject.SetActive(false);
        return Host.MakePrefab(r);
    }

    /// <summary>A rocket caller's Active1004Rocket: prefab, rocket, target with its aim sounds, button, button animator.</summary>
    static GameObject[] RocketCall(GameObject prefab)
    {
        GameObject target = Anim("AimTarget").gameObject;
        AimSound1 aim = target.AddComponent<AimSound1>();
        Host.Set(aim, "animation", target.GetComponent<Animator>());
        Host.Set(aim, "au1", target.AddComponent<AudioSource>());
        Host.Set(aim, "au2", Add<AudioSource>("LockSound"));
        target.SetActive(false);
        // Slot order matters: index 2 is the aim target that moves onto Nell, and index 3 is the
        // button expected to show.
        return new[] { prefab, Make("RocketInScene"), target, Make("MissileButton"), Anim("MissileButtonAnim").gameObject };
    }

    [Fact]
    public void ThrowersAndGunnerSendApplesTowardNellThenThePartnerCallsARocket()
    {
        GameObject nell = Nell(0);
        Ground(-20, 60, 0);
        GameObject apple = ApplePrefab();
        MouseScript[] throwers = new MouseScript[2];
        for (int i = 0; i < 2; i++)
        {
            throwers[i] = Mouse(8, 5 - 10 * i, wire: m =>
            {
                Host.Set(m, "grenadeAnim", Anim("Grenade", m.transform));
                Host.Set(m, "appleAmmoGroup", new[] { apple });
                m.isCanMove = false;
            });
            Zone(throwers[i]);
        }
        // Thrower 1 sits at x -5 and is turned to face right, toward Nell at 0, while thrower 0 at
        // x 5 faces left.
        throwers[1].transform.localScale = new Vector3(-1, 1, 1);
        Host.Set(throwers[1], "isLeftMove", false);
        Host.Set(throwers[1], "isRightMove", true);
        MouseScript partner = Mouse(1009, 50, wire: m =>
        {
            m.Active1004Rocket = RocketCall(RocketPrefab(1));
            m.playerRigidbody2D = Body(nell);
        });
        MouseScript gunner = Mouse(1008, 40, wire: m =>
        {
            m.mouseAmmoObject = apple;
            Host.Set(m, "appleAmmoPool", Make("ApplePool"));
            Host.Set(m, "appleAmmoGroup", new GameObject[40]);
            Host.Set(m, "specialObject", new[] { Add<AudioSource>("GunSound").gameObject, partner.gameObject });
            m.animX = Anim("GunX");
            m.animX.gameObject.AddComponent<SpriteRenderer>();
        });
        Host.Set(Add<RepairMouse1009Active>("Repair"), "mouseScripts", new[] { gunner, partner });
        Zone(gunner);

        Seconds(0.6f);
        // Only root-level apples are counted, so apples that are still children of a pool are left
        // out.
        appleScript[] thrown = UnityEngine.Object.FindObjectsOfType<appleScript>().Where(a => a.transform.parent == null).ToArray();
        Assert.Equal(2, thrown.Length);
        foreach (appleScript a in thrown)
        {
            // Each apple heads toward Nell: one at x < 0 came from the thrower at -5 and moves at
            // +10, and one at x > 0 moves at -10.
            Assert.Equal(a.transform.position.x < 0 ? 10 : -10, Body(a).velocity.x);
            Assert.InRange(Mathf.Abs(a.transform.position.x), 0.5f, 3.9f);
        }
        Assert.True(Plays(throwers[0].anim, "Attack") && partner.isActive);
        Seconds(1.9f);
        GameObject[] pool = Host.Get<GameObject[]>(gunner, "appleAmmoGroup");
        Assert.Equal(-10, Body(pool[0]).velocity.x);
        // The gunner's first apple flies left at -10 with a small vertical speed, and it has left
        // the gunner at x 40 by at least 2.1 units.
        Assert.InRange(Body(pool[0]).velocity.y, -0.5f, 5);
        Assert.True(pool[0].transform.position.x < 37.9f && !partner.isShoot);

        Seconds(2.1f);
        Assert.True(partner.isShoot);
        GameObject target = partner.Active1004Rocket[2];
        Until(() => target.activeSelf);
        EngineLoop.Frames(2);
        // The aim target is placed on Nell's position.
        Assert.Equal(nell.transform.position, target.transform.position);
        Assert.True(target.GetComponent<AudioSource>().isPlaying);
        Until(() => GameObject.Find("LockSound").GetComponent<AudioSource>().isPlaying);
        // The lock sound starts after the aim sound has stopped.
        Assert.False(target.GetComponent<AudioSource>().isPlaying);
        Until(() => GameObject.Find("Rocket(Clone)") != null);
        // The rocket falls straight down at 50 units per second.
        Assert.Equal(new Vector2(0, -50), Body(GameObject.Find("Rocket(Clone)")).velocity);
        NoErrors();
    }

    [Fact]
    public void PanMouseBatsNellsAppleBackSoItHurtsHerAndASpringTurnsIt()
    {
        GameObject nell = Nell(0);
        nell.transform.localScale = new Vector3(-1, 1, 1);
        Nell_Script ns = nell.AddComponent<Nell_Script>();
        // The script is switched off so that only ThrowApple, called by hand, acts. The item
        // arrays give it one apple prefab to throw.
        ns.enabled = false;
        ns.lifeCheck = Add<IsLifeCheck>("NellLife", nell.transform);
        ns.itemButton = new[] { Make("AppleButton") };
        ns.itemGameObjects = new[] { ApplePrefab() };
        Box("PlayerHurtZone", new Vector2(0, 1), new Vector2(0.95f, 1), true, nell.transform);
        Ground(-20, 20, 0);
        // The pan's trigger spans x 3 to 6, between Nell at 0 and the pan mouse at 6, so Nell's
        // apple reaches it.
        MouseScript pan = Mouse(1005, 6, wire: m => Host.Set(m, "panWeapon", Box("Pan", new Vector2(4.5f, 1), new Vector2(3, 1), true, m.transform).AddComponent<Animator>()));
        Zone(pan);
        // The spring sits at x -4, behind Nell, so the returning apple passes her, hurts her, then
        // strikes the spring.
        GameObject spring = Box("Spring", new Vector2(-4, 0.5f), Vector2.one);
        Host.Set(spring.AddComponent<SpringAnimScript>(), "actionNumber", 1);
        Animator springAnim = spring.AddComponent<Animator>();
        EngineLoop.Frame();

        ns.ThrowApple();
        GameObject apple = GameObject.Find("Apple(Clone)");
        Until(() => pan.isPanAttac);
        Assert.True(Body(apple).velocity.x > 0 && Plays(Host.Get<Animator>(pan, "panWeapon"), "PanAttack"));
        Until(() => Body(apple).velocity.x < 0);
        Assert.True(apple.GetComponent<appleScript>().isEnemyAttack);
        Until(() => !ns.lifeCheck.isLife);
        Until(() => Body(apple).velocity.x > 0);
        // The apple turns back between x -4.8 and -3, next to the spring.
        Assert.InRange(apple.transform.position.x, -4.8f, -3);
        Assert.True(Plays(springAnim, "springMove"));
        Seconds(1.1f);
        Assert.True(Plays(springAnim, "springIdle") && !pan.isPanAttac);
        NoErrors();
    }

    /// <summary>A stage tilemap filled over x 0..19, y -12..0, its collider's top at y -2.</summary>
    static TilemapScript Tiles(out Tile tile)
    {
        GameObject grid = Make("Grid", null, typeof(Grid));
        // The collider spans x 0 to 20 and y -12 to -2, while tiles fill cells up to row 0.
        GameObject g = Box("Tilemap", new Vector2(10, -7), new Vector2(20, 10), false, grid.transform, 8);
        TilemapScript ts = g.AddComponent<TilemapScript>();
        ts.tilemap = g.AddComponent<Tilemap>();
        ts.grid = grid.GetComponent<Grid>();
        tile = new Tile();
        for (int x = 0; x < 20; x++) for (int y = -12; y <= 0; y++) ts.tilemap.SetTile(new Vector3Int(x, y, 0), tile);
        return ts;
    }

    static Camera ShakingCamera(GameObject nell)
    {
        Camera cam = MainCamera(new Vector3(0, 0, -10));
        CameraFollow follow = cam.gameObject.AddComponent<CameraFollow>();
        follow.camera = cam.gameObject;
        follow.player = nell.transform;
        // Caps camera follow at x 10 and y 0, which the boss finale later raises.
        follow.maxXAndY = new Vector2(10, 0);
        cam.gameObject.AddComponent<CameraShakeCheck>();
        return cam;
    }

    [Fact]
    public void RocketCallersStrikeClearsTheCellsAroundTheBlast()
    {
        GameObject nell = Nell(10.5f);
        ShakingCamera(nell);
        TilemapScript ts = Tiles(out Tile tile);
        // At y -0.6, the 2.8-high body's base sits at -2, the top of the tilemap collider.
        MouseScript caller = Mouse(1004, 16, -0.6f, m =>
        {
            m.Active1004Rocket = RocketCall(RocketPrefab(2));
            m.playerRigidbody2D = Body(nell);
        });
        Zone(caller);
        Seconds(1.5f);
        Assert.True(caller.Active1004Rocket[3].activeSelf);
        Until(() => GameObject.Find("explosionEffect") != null);
        Transform blast = GameObject.Find("explosionEffect").transform;
        // The blast is detached from the rocket before it shows, and the rocket itself is parked
        // at (-100, 100).
        Assert.Null(blast.parent);
        Assert.Equal(new Vector3(-100, 100, 0), GameObject.Find("Rocket(Clone)").transform.position);
        // The casts truncate toward zero, so a blast at y -3.6 gives cy -3.
        int cx = (int)blast.position.x, cy = (int)blast.position.y;
        Assert.True(cx == 10 && cy <= -3);
        for (int x = 0; x < 20; x++)
            for (int y = -12; y <= 0; y++)
            {
                // Cleared cells span the rows from cy + 1 down to cy - 4. The lowest row is 3
                // cells wide and the others are 5 wide. For example, with cx 10 and cy -3, rows -2
                // to -6 clear x 8 to 12, and row -7 clears x 9 to 11.
                bool blown = Mathf.Abs(x - cx) <= (y == cy - 4 ? 1 : 2) && y <= cy + 1 && y >= cy - 4;
                Assert.Equal(blown, ts.tilemap.GetTile(new Vector3Int(x, y, 0)) == null);
            }
        Assert.True(Camera.main.GetComponent<CameraFollow>().isShake);

        // Setting the "1-2" pref makes the caller remove itself on the next frame.
        PlayerPrefs.SetInt("1-2", 1);
        EngineLoop.Frame();
        Assert.True(caller == null);
        NoErrors();
    }

    [Fact]
    public void StruckHiddenBlocksGiveRewardsByNumberSwapTheirTileWhichComesBackWhereWatched()
    {
        TilemapScript ts = Tiles(out Tile tile);
        Tile used = new Tile();
        // The single tile that a struck block leaves in its cell.
        ts.tile = new TileBase[] { used };
        foreach (string item in new[] { "coin", "uno", "noCoin" }) Host.Set(ts, item + "Object", Host.MakePrefab(Make(item)));
        GameObject face = Make("HideCubeFace");
        face.SetActive(false);
        Host.Set(Add<FaceImageScript>("FaceWindowPanle"), "hideCubeFace", face);
        GameObject door = Make("Door");
        door.SetActive(false);
        HideCubeScript[] blocks = new HideCubeScript[4];
        for (int i = 0; i < 4; i++)
        {
            // Blocks sit at x 2.5, 5.5, 8.5 and 11.5, each above tile column 2, 5, 8 and 11 of row
            // 3. Their action numbers are 1 to 4.
            blocks[i] = Box("HideCube", new Vector2(2.5f + 3 * i, 3.5f), Vector2.one).AddComponent<HideCubeScript>();
            blocks[i].imageShow = Make("Mark", blocks[i].transform);
            Host.Set(blocks[i], "tilemapScript", ts);
            Host.Set(blocks[i], "actionNumber", i + 1);
            Host.Set(blocks[i], "actionObject", door);
        }
        ItemRecoverScript recover = Add<ItemRecoverScript>("ItemRecover");
        recover.tilemap = ts.tilemap;
        Host.Set(recover, "tile", new TileBase[2]);
        // The tile at (5, 3) is the one this script restores, from an all-null tile array.
        Host.Set(recover, "vectorInt", new Vector3Int(5, 3, 0));
        BlockPoolScript pool = Add<BlockPoolScript>("BlockPool");
        Host.Set(pool, "blockObj", Host.MakePrefab(Make("Piece", null, typeof(Rigidbody2D))));
        Host.Set(pool, "blockPool", pool.gameObject);
        pool.blockPoolElement = new GameObject[1000];
        GameObject head = Box("CubeBroken", new Vector2(-5, 0), new Vector2(0.5f, 0.5f));
        head.AddComponent<Rigidbody2D>().gravityScale = 0;
        EngineLoop.Frame();
        Assert.False(blocks[0].imageShow.activeSelf);

        // The head is moved just below block 1; two frames later the block is gone.
        head.transform.position = new Vector3(2.5f, 3, 0);
        EngineLoop.Frames(2);
        // Block 1 gives a coin and shows the face, but does not open the door; the door opens only
        // after the later blocks.
        Assert.True(blocks[0] == null && face.activeSelf && !door.activeSelf);
        Assert.Same(used, ts.tilemap.GetTile(new Vector3Int(2, 3, 0)));
        Assert.Equal(new Vector3(2.5f, 4, 0), GameObject.Find("coin(Clone)").transform.position);
        for (int i = 1; i < 4; i++)
        {
            head.transform.position = new Vector3(2.5f + 3 * i, 3, 0);
            EngineLoop.Frames(2);
        }
        Assert.True(door.activeSelf);
        // Block 3 drops uno and block 4 drops noCoin, each one unit above its block.
        Assert.Equal(new Vector3(8.5f, 4, 0), GameObject.Find("uno(Clone)").transform.position);
        Assert.Equal(new Vector3(11.5f, 4, 0), GameObject.Find("noCoin(Clone)").transform.position);
        Assert.Same(used, ts.tilemap.GetTile(new Vector3Int(5, 3, 0)));
        Seconds(1.05f);
        // About a second later, cell (5, 3) is reset to empty while cell (11, 3) keeps the used
        // tile.
        Assert.Null(ts.tilemap.GetTile(new Vector3Int(5, 3, 0)));
        Assert.Same(used, ts.tilemap.GetTile(new Vector3Int(11, 3, 0)));
        Seconds(1);
        Assert.False(face.activeSelf);

        // Pieces appear at the center of cell (4, -3), that is (4.5, -3), with upward speeds from
        // 2.4 to 11.7.
        pool.CreatPieces(new Vector3Int(4, -3, 0));
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(new Vector3(4.5f, -3, 0), pool.blockPoolElement[i].transform.position);
            Assert.InRange(Body(pool.blockPoolElement[i]).velocity.y, 2.4f, 11.7f);
        }
        NoErrors();
    }

    [Fact]
    public void BossAppleFinaleBreaksTheWallStopsTheMouseAndFreesTheCamera()
    {
        GameObject nell = Nell(200);
        Camera cam = ShakingCamera(nell);
        Ground(150, 200, -5);
        MouseScript boss = Mouse(1006, 190, -3.6f, m =>
        {
            Host.Set(m, "panWeapon", Anim("Pan", m.transform));
            Host.Set(m, "specialObject", new[] { Make("Special") });
        });
        GameObject[] fx = new GameObject[12];
        // Twelve effect boxes start far off at x -50; slots 6 and 9 are then replaced by the boss
        // and the camera.
        for (int i = 0; i < 12; i++) fx[i] = Box("Effect" + i, new Vector2(-50, 0), Vector2.one);
        foreach (int i in new[] { 0, 1, 11 }) fx[i].AddComponent<SpriteRenderer>();
        fx[5].SetActive(false);
        TilemapScript wall = fx[2].AddComponent<TilemapScript>();
        wall.tilemap = fx[2].AddComponent<Tilemap>();
        // The wall is 5×4 tiles, x 170 to 174 by y -4 to -1; the finale should leave only (174,
        // -1).
        for (int x = 170; x <= 174; x++) for (int y = -4; y <= -1; y++) wall.tilemap.SetTile(new Vector3Int(x, y, 0), new Tile());
        fx[6] = boss.gameObject;
        fx[9] = cam.gameObject;
        GameObject apple = Make("BossApple");
        apple.transform.position = new Vector3(160, 3, 0);
        Mouse1006AppleScript finale = apple.AddComponent<Mouse1006AppleScript>();
        GameObject[] hide = { Make("Hide0"), Make("Hide1") };
        Host.Set(finale, "hideObject", hide);
        Host.Set(finale, "effectObject", fx);
        AudioSource[] audio = { Add<AudioSource>("Charge"), Add<AudioSource>("Break"), Add<AudioSource>("Ding") };
        Host.Set(finale, "audioEffect", audio);

        Seconds(2.05f);
        // Two seconds in, the apple has moved from (160, 3) to (185, -1), and both hide objects
        // are off.
        Assert.Equal(new Vector3(185, -1, 0), apple.transform.position);
        Assert.False(hide[0].activeSelf || hide[1].activeSelf);
        Seconds(1.12f);
        Assert.NotNull(wall.tilemap.GetTile(new Vector3Int(174, -1, 0)));
        Assert.Equal(1, Enumerable.Range(170, 5).Sum(x => Enumerable.Range(-4, 4).Count(y => wall.tilemap.HasTile(new Vector3Int(x, y, 0)))));
        Assert.True(audio[1].isPlaying && audio[2].isPlaying && !audio[0].isPlaying);
        Assert.True(Plays(boss.anim, "Idle"));
        Assert.False(Host.Get<Animator>(boss, "panWeapon").gameObject.activeSelf || GameObject.Find("Special"));
        Seconds(0.2f);
        // A little later, effect 5 shows, the boss is hidden and effect 8's collider is off. The
        // camera is still at the cap of x 10.
        Assert.True(fx[5].activeSelf && !boss.gameObject.activeSelf && !fx[8].GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(10, cam.transform.position.x, 3);
        Seconds(1.5f);
        Assert.True(apple == null);
        // The finale raises the follow cap to x 285, so the camera can go on to follow Nell at x
        // 200.
        Assert.Equal(new Vector2(285, 0), cam.GetComponent<CameraFollow>().maxXAndY);
        Seconds(2);
        Assert.True(cam.transform.position.x > 150);
        NoErrors();
    }
}
