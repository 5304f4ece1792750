/*
 * Builds the endings of stages 1-1 to 1-4 in code and drives them frame by frame, checking the
 * stage scripts' flags, positions, animator states and sounds. BuildScene creates the shared
 * objects and keeps them in the fields. Stage<T> has to run after it, because it hands those
 * fields to the end trigger's script by reflection. Walk, Item and Confirm act for the player:
 * moving, picking up items and pressing J. Each test loads a scene index and steps one frame
 * before it builds anything.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The endings of stages 1-1 to 1-4: pose, walk, talk, rocket barrage, clear text, back to the map.
public class StageEndingTests : SceneTest
{
    /// <summary>
    /// Filled by BuildScene and read by Stage, the helpers and the asserts. Every test calls
    /// BuildScene, so every test gets fresh objects.
    /// </summary>
    GameObject nell, button, eyestar, achieved, rocketPrefab, firePrefab, weapon;
    Rigidbody2D body, shooter;
    LazerShooterFireScript laser;
    Camera cam;
    CameraFollow follow;
    TalkBoxGroupScript talk;
    StageClearTextScript[] texts;
    AudioSource bgm2;
    AudioSource[] effects;
    Animator[] launcher;
    GameObject[] mice, aims;

    // Sets a serialized field where the stage's script has it, as each stage's scene wires its own.
    static void Wire(Component c, string field, object value)
    {
        // Any name the lookup doesn't find on the script's type is passed over without error. That
        // lets one wiring list in Stage serve all four stage scripts, each of which declares a
        // different subset of the fields.
        if (c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null) Host.Set(c, field, value);
    }

    // A pooled rocket as its prefab holds it: a body, a trigger box, the flame, the blast and their sounds.
    static GameObject Rocket<T>(string name) where T : MonoBehaviour
    {
        // The prefab's own AudioSource becomes audioRocket, and the Boom child carries its own
        // source for boomSound.
        GameObject r = Host.MakePrefab(Make(name, null, typeof(Rigidbody2D), typeof(AudioSource)));
        // With zero gravity the rocket moves only as its script moves it, so it doesn't drop under
        // its own weight.
        r.GetComponent<Rigidbody2D>().gravityScale = 0;
        // The 1-3 test treats this box turning disabled as the sign that the rocket has exploded.
        BoxCollider2D box = r.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(0.3f, 0.3f);
        T s = r.AddComponent<T>();
        Host.Set(s, "bang", Make("Bang", r.transform));
        Host.Set(s, "anim", Make("Flame", r.transform));
        Host.Set(s, "audioRocket", r.GetComponent<AudioSource>());
        Host.Set(s, "boomSound", Add<AudioSource>("Boom", r.transform));
        Host.Set(s, "boxCollider2D", box);
        // Only the fire rocket gets the FireBall children, and the 1-3 test reads Ball3's velocity
        // after one explodes.
        if (s is RocketFireVerticalScript)
        {
            GameObject balls = Make("FireBall", r.transform);
            Host.Set(s, "fireBall", balls);
            Host.Set(s, "fireBallObj", Enumerable.Range(0, 4).Select(i => Make("Ball" + i, balls.transform, typeof(Rigidbody2D))).ToArray());
            Host.Set(s, "explosionEffect", Make("Explosion", r.transform));
        }
        return r;
    }

    /// <summary>What every stage's end holds: Nell on the ground, the camera, the music, the talk box, the clear texts and the rocket button.</summary>
    void BuildScene(float nellX, float maxX)
    {
        BoxCollider2D ground = Add<BoxCollider2D>("Ground");
        // The ground is 2 tall and centred at y -1, so its top sits at y 0. Nell's box is 2 tall
        // and centred at 1.05, so she starts 0.05 above the ground.
        ground.transform.position = new Vector3(nellX, -1, 0);
        ground.size = new Vector2(400, 2);
        nell = Make("Nell", null, typeof(Rigidbody2D), typeof(BoxCollider2D));
        nell.transform.position = new Vector3(nellX, 1.05f, 0);
        nell.GetComponent<BoxCollider2D>().size = new Vector2(1, 2);
        body = nell.GetComponent<Rigidbody2D>();
        // Her own controls are the player's part: only the members the endings use are wired.
        Nell_Script ns = nell.AddComponent<Nell_Script>();
        // Disabled so her own update runs nothing. The stage scripts move her through her
        // Rigidbody2D and the public members wired below.
        ns.enabled = false;
        ns.hurtArea = Make("HurtArea", nell.transform, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
        ns.hurtArea.isTrigger = true;
        ns.itemGetSound = nell.AddComponent<AudioSource>();
        ns.itemButton = Enumerable.Range(0, 4).Select(i => Make("ItemButton" + i)).ToArray();

        // The camera starts at maxX, and maxXAndY begins there too. The 1-1 test checks that this
        // limit slides down to 0 and that the camera ends near x 0.
        cam = MainCamera(new Vector3(maxX, 0, -10));
        follow = cam.gameObject.AddComponent<CameraFollow>();
        follow.camera = cam.gameObject;
        follow.player = nell.transform;
        follow.maxXAndY = new Vector2(maxX, 0);
        cam.gameObject.AddComponent<CameraShakeCheck>();
        Add<AudioSource>("BGM");
        bgm2 = Add<AudioSource>("BGM2");
        bgm2.gameObject.AddComponent<BGMVolumeCtrlScript>();

        talk = TalkBoxRig.Build(body);

        // Two clear texts wait off screen at x -500 (at y 0 and y 100). Their targets are -40 and
        // -41, which the 1-1 test checks after the slide.
        texts = new StageClearTextScript[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject t = UiImage("StageClearText" + i);
            t.transform.position = new Vector3(-500, 100 * i, 0);
            texts[i] = t.AddComponent<StageClearTextScript>();
            texts[i].ITweenType = iTween.EaseType.easeInQuad;
            Host.Set(texts[i], "image", t.GetComponent<Image>());
            Host.Set(texts[i], "targetPosition", -40f - i);
            Host.Set(texts[i], "particle", Make("Particle", t.transform));
            Host.Set(texts[i], "sound", t.AddComponent<AudioSource>());
            // The particle starts hidden so the 1-1 test can see the clear text switch it on.
            t.transform.Find("Particle").gameObject.SetActive(false);
        }
        button = UiImage("RocketButton");
        eyestar = Make("EyeStar");
        achieved = Make("Achievement1_21");
        // The rocket button, the eye star and the achievement start hidden, and the tests assert
        // on their being switched on.
        foreach (GameObject hidden in new[] { button, eyestar, achieved }) hidden.SetActive(false);
        effects = Enumerable.Range(0, 4).Select(i => Add<AudioSource>("RocketEffect" + i)).ToArray();
        launcher = Enumerable.Range(0, 4).Select(i => Add<Animator>("Launcher" + i)).ToArray();
        // Only the first mouse group starts active. The 1-1 test expects the two to swap once the
        // launcher talk closes.
        mice = new[] { Make("Mice0"), Make("Mice1") };
        mice[1].SetActive(false);
        aims = Enumerable.Range(0, 4).Select(i => Make("Aim" + i)).ToArray();
        // Aim 3 sits 30 past Nell, e.g. at 330 when nellX is 300. The 1-3 test expects rocket
        // slots 20 and 21 to come down at its x.
        aims[3].transform.position = new Vector3(nellX + 30, 0, 0);
        // 1-4's laser shooter with its firing sound, and its sweeping weapon parked above the screen.
        shooter = Make("LAZERSHOOTER4", null, typeof(Rigidbody2D), typeof(Animator), typeof(BoxCollider2D)).GetComponent<Rigidbody2D>();
        shooter.gravityScale = 0;
        // The shooter sits 10 past Nell and 8 up, with no gravity and a trigger box, until the 1-4
        // ending moves it.
        shooter.transform.position = new Vector3(nellX + 10, 8, 0);
        shooter.GetComponent<BoxCollider2D>().isTrigger = true;
        laser = shooter.gameObject.AddComponent<LazerShooterFireScript>();
        Host.Set(laser, "boxCollider2D", shooter.GetComponent<BoxCollider2D>());
        Make("LazerSound", shooter.transform, typeof(AudioSource), typeof(LazerSoundScript));
        weapon = Make("LAZERSHOOTER4Weapon");
        // The weapon is parked at y 20 and inactive. The 1-4 test waits for it to appear at (360,
        // 5.5).
        weapon.transform.position = new Vector3(0, 20, 0);
        weapon.SetActive(false);
        // The two rocket prefabs are made last because Stage reads both fields when it wires the
        // stage.
        rocketPrefab = Rocket<RocketSmasherScript>("Rocket");
        firePrefab = Rocket<RocketFireVerticalScript>("FireRocket");
    }

    /// <summary>The stage's end trigger, named "StageClear" as ItemScript finds it, wired as its scene wires it.</summary>
    T Stage<T>(float triggerX, string buttonName) where T : MonoBehaviour
    {
        GameObject end = Make("StageClear", null, typeof(BoxCollider2D));
        // At y 1 the trigger overlaps Nell's box once Walk carries her to triggerX.
        end.transform.position = new Vector3(triggerX, 1, 0);
        end.GetComponent<BoxCollider2D>().isTrigger = true;
        T s = end.AddComponent<T>();
        // Only slots 20 and 21 get rockets here, while 0 to 19 stay null for now. Fired reads the
        // first 20 slots, and the 1-3 test watches 20 and 21 come down on aim 3.
        GameObject[] rockets = new GameObject[22];
        rockets[20] = UnityEngine.Object.Instantiate(rocketPrefab);
        rockets[21] = UnityEngine.Object.Instantiate(rocketPrefab);
        GameObject cd = UiImage("RocketCD");
        // Name/value pairs, read two at a time below. StageSystemScript1_1 takes a single launcher
        // Animator for rocketAnim, and every other stage takes the array of four.
        object[] wiring =
        {
            "playerRigidbody2D", body, "audioSourceBGM2", bgm2, "clearSound", Host.MakePrefab(Make("ClearSound", null, typeof(AudioSource))),
            "nell_Script", nell.GetComponent<Nell_Script>(), "cameraFollow", follow, "rocketButton", button, "rocketObj", rocketPrefab,
            "cameraObj", cam.gameObject, "mouseGroup", mice, "rocket", rockets, "rocketGroup", Make("RocketGroup"), "stageClearText", texts,
            "fade", UiImage("Fade").AddComponent<FadeInOutScript>(), "eyestar", eyestar, "talkBoxGroup", talk, "rocketEffect", effects,
            "rocketAnim", s is StageSystemScript1_1 ? launcher[0] : (object)launcher, "Achievement1_21Check", achieved,
            "aimGroup", aims, "trapGroup", Make("Traps"), "image", cd.GetComponent<Image>(), "launchSound", cd.AddComponent<AudioSource>(),
            "fireRocket", new GameObject[50], "fireRocketObj", firePrefab, "appleGroup", Make("Apples"),
            "tilemapObj", Enumerable.Range(0, 7).Select(i => Make("Tiles" + i)).ToArray(), "nellHurtBoxCollider", nell.GetComponent<Nell_Script>().hurtArea,
            "lAZERSHOOTER4Rigibody", shooter, "lAZERSHOOTER4Weapon", weapon,
        };
        for (int i = 0; i < wiring.Length; i += 2) Wire(s, (string)wiring[i], wiring[i + 1]);
        // The same button object is reused when Stage is called more than once. Each call then
        // points actionObject at the newest stage, so in the achievement test it ends on 1-3.
        KeyButtonActionScript key = button.GetComponent<KeyButtonActionScript>() ?? button.AddComponent<KeyButtonActionScript>();
        Host.Set(key, "buttonName", buttonName);
        Host.Set(key, "actionObject", end);
        return s;
    }

    /// <summary>
    /// Counts a slot among the first 20 as fired once its rocket is below y 100. An unused fire
    /// rocket is asserted to sit exactly at y 100, which is the parked height this check leaves
    /// out.
    /// </summary>
    static RocketSmasherScript[] Fired(Component stage) => Host.Get<GameObject[]>(stage, "rocket").Take(20)
        .Where(r => r.transform.position.y < 100).Select(r => r.GetComponent<RocketSmasherScript>()).ToArray();

    // Lets the line type out, then confirms it with J as the player does.
    static void Confirm()
    {
        // Waits 1.5 s so the line can finish before J is tapped.
        Seconds(1.5f);
        Tap(KeyCode.J);
    }

    // Moves Nell to x, as her run would carry her there.
    void Walk(float x)
    {
        // Keeps the y that BuildScene gave her, so she stays on the ground. The single frame lets
        // trigger contacts register before the next assert.
        nell.transform.position = new Vector3(x, 1.05f, 0);
        EngineLoop.Frame();
    }

    /// <summary>
    /// Places a 1 by 4 trigger item at x that reaches down to Nell's height. effectObj points it at
    /// the stage, and the tests read the item's effect from the stage's own flags.
    /// </summary>
    void Item(string itemName, float x, Component stage)
    {
        CapsuleCollider2D c = Add<CapsuleCollider2D>(itemName);
        c.isTrigger = true;
        c.size = new Vector2(1, 4);
        c.transform.position = new Vector3(x, 1, 0);
        ItemScript item = c.gameObject.AddComponent<ItemScript>();
        Host.Set(item, "itemName", itemName);
        Host.Set(item, "effectObj", new[] { stage.gameObject });
    }

    // Steps frames until the game's state says so, at most a minute of them.
    [Fact]
    public void Stage1_1EndingRunsFromTriggerToMap()
    {
        // Loads build index 2 for 1-1. The last assert expects index 1, the map, once the ending
        // is done.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        BuildScene(250, 240);
        var stage = Stage<StageSystemScript1_1>(251, "Rocket1_1");
        // Set to 1 first, so the assert after the trigger shows that the stage reset it to 0.
        PlayerPrefs.SetInt("BGM_Loop", 1);
        EngineLoop.Frame();
        Walk(251);
        Nell_Script ns = nell.GetComponent<Nell_Script>();
        // Reaching the trigger marks the stage clear, turns off the trigger's collider and spawns
        // the clear sound prefab.
        Assert.True(stage.isClear && !stage.GetComponent<BoxCollider2D>().enabled && GameObject.Find("ClearSound(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        Assert.True(ns.isStageClear && !ns.hurtArea.gameObject.activeSelf);

        Seconds(2.6f);
        Assert.True(ns.isPose && eyestar.activeSelf);
        Seconds(1.5f);
        Assert.False(ns.isPose);
        // After the pose she walks right at 6. The next 1.5 s brings her to the launcher, where
        // the asserts expect her between 257.53 and 257.8.
        Assert.Equal(6, body.velocity.x, 3);
        Seconds(1.5f);
        // At the launcher she stops and the turret talk opens.
        Assert.True(talk.isShow && talk.readNumber == "1-1-3");
        Assert.True(launcher[0].GetCurrentAnimatorStateInfo(0).IsName("RocketLauncher1_2") && effects[0].isPlaying);
        Assert.InRange(nell.transform.position.x, 257.53f, 257.8f);
        Confirm();
        Assert.False(talk.isShow);
        EngineLoop.Frame();
        // Closing the talk hands the music to BGM2 and swaps rocket effect 0 for effect 1 and
        // mouse group 0 for group 1.
        Assert.True(bgm2.isPlaying && effects[1].isPlaying && !effects[0].isPlaying && mice[1].activeSelf && !mice[0].activeSelf);

        // Below 230 the rocket button shows; J on it fires the barrage while the limit slides to 0.
        Seconds(1);
        Assert.True(button.activeSelf);
        // Held for 3 s. At one rocket every 0.12 s, twenty rockets need 2.4 s, so all 20 slots
        // count as fired.
        Host.Press(KeyCode.J);
        Seconds(3);
        Assert.Equal(20, Fired(stage).Length);
        Host.Release(KeyCode.J);
        Seconds(20);
        // After 20 s the camera limit is still partway down, somewhere between 1 and 100. Only
        // later does it reach 0 along with the StageClear1-1 save.
        Assert.InRange(follow.maxXAndY.x, 1, 100);
        Assert.Equal(0, PlayerPrefs.GetInt("StageClear1-1"));
        Until(() => PlayerPrefs.GetInt("StageClear1-1") == 1);
        Assert.True(follow.maxXAndY.x <= 0 && !button.activeSelf && achieved.activeSelf);
        Assert.InRange(cam.transform.position.x, -0.5f, 0.5f);
        EngineLoop.Frame();
        // Once the stage is cleared, BGM2's volume control has been turned below 1.
        Assert.True(bgm2.GetComponent<BGMVolumeCtrlScript>().adjustVolume < 1);

        // The clear text slides in at 2 s: to -50.05, then back to its target, with its flash, particle and sound.
        Seconds(2.1f);
        // Shortly after 2 s the text is moving in but has not yet reached -50.05. About 0.15 s
        // later it sits there, flashing, with its particle on.
        Assert.InRange(texts[0].transform.position.x, -495f, -50.06f);
        Seconds(0.15f);
        Assert.Equal(-50.05f, texts[0].transform.position.x, 2);
        Assert.True(texts[0].transform.Find("Particle").gameObject.activeSelf && texts[1].GetComponent<AudioSource>().isPlaying);
        Assert.True(texts[0].GetComponent<Image>().material.color.a > 0.5f);
        Seconds(0.5f);
        // Both texts settle at their targets, -40 and -41 (-40 minus their index), and the flash
        // fades to alpha 0.
        Assert.Equal(-40f, texts[0].transform.position.x, 3);
        Assert.Equal(-41f, texts[1].transform.position.x, 3);
        Assert.Equal(0f, texts[0].GetComponent<Image>().material.color.a, 3);
        Seconds(3.3f);
        // About 3.3 s later the ending has loaded the map at build index 1.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void AmmoBoxTalkOpensOnTheWayAndTheLauncherTalkStillFollows()
    {
        // 1-1: the ammo box's two-line talk opens as she sets off; the recover item on the way lets the launcher talk open.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        BuildScene(240, 240);
        var s1 = Stage<StageSystemScript1_1>(251, "Rocket1_1");
        // The ammo box sits between Nell at 240 and the trigger at 251, and the recover item sits
        // past the trigger at 256.
        Item("bangAmmo", 245, s1);
        Item("TalkBoxRecover", 256, s1);
        EngineLoop.Frame();
        Walk(245);
        // Picking up the item sets the flag on the stage it points at through effectObj. A frame
        // later the item object is gone.
        Assert.True(s1.isGetAmmoBox);
        EngineLoop.Frame();
        Assert.Null(GameObject.Find("bangAmmo"));
        Walk(251);
        Seconds(4.1f);
        Assert.True(talk.isShow && talk.readNumber == "1-1-1");
        // During the ammo box talk she stands at the trigger and has not walked on.
        Assert.InRange(nell.transform.position.x, 251, 251.2f);
        Confirm();
        Assert.Equal("1-1-2", talk.readNumber);
        Confirm();
        Assert.False(talk.isShow);
        // With the recover item on her path she goes on to the launcher, and its talk opens there
        // just as in the first test.
        Until(() => talk.isShow);
        Assert.Equal("1-1-3", talk.readNumber);
        Assert.True(nell.transform.position.x >= 257.53f && launcher[0].GetCurrentAnimatorStateInfo(0).IsName("RocketLauncher1_2"));

        // 1-4: the band at x 341 to 342 reopens the way for the launcher talk; the laser shooter then comes in.
        Application.LoadLevel(5);
        EngineLoop.Frame();
        BuildScene(330, 360);
        // In 1-4 Nell starts at 330, with the trigger at 336 and the camera limit at 360.
        var s4 = Stage<StageSystemScript1_4>(336, "Rocket1_4");
        Item("bangAmmo", 333, s4);
        EngineLoop.Frame();
        Walk(333);
        Walk(336);
        Seconds(4.1f);
        Assert.Equal("1-4-1", talk.readNumber);
        Assert.False(nell.GetComponent<Nell_Script>().isGetPan);
        Confirm();
        Assert.False(talk.isShow);
        Seconds(0.2f);
        // Shortly after the first talk closes, her hurt area's collider is off.
        Assert.False(nell.GetComponent<Nell_Script>().hurtArea.enabled);
        Until(() => talk.isShow);
        Assert.Equal("1-4-2", talk.readNumber);
        // The launcher talk opens with her stopped between 345 and 345.3, and launcher 3 in its
        // second state.
        Assert.InRange(nell.transform.position.x, 345, 345.3f);
        Assert.True(launcher[3].GetCurrentAnimatorStateInfo(0).IsName("RocketLauncher4_2"));
        Confirm();
        Assert.Equal("1-4-3", talk.readNumber);
        Confirm();
        EngineLoop.Frames(2);
        // Two frames after the last line, the shooter is moving left at about 10.
        Assert.InRange(shooter.velocity.x, -10.2f, -10f);
        Assert.True(bgm2.isPlaying && mice[1].activeSelf);
    }

    [Fact]
    public void RocketsFlyWhileTheButtonIsHeldAndExplodeOnATrigger()
    {
        // Build index 4 is used for 1-3. The button is pressed through the script's own methods
        // rather than a key.
        Application.LoadLevel(4);
        EngineLoop.Frame();
        BuildScene(300, 320);
        var s3 = Stage<StageSystemScript1_3>(310, "Rocket1_3");
        Seconds(1);
        // Held: one rocket each 0.12 s (8 frames); released: none.
        s3.RocketButtonPress();
        Seconds(0.5f);
        Assert.Equal(4, Fired(s3).Length);
        s3.RocketButtonRelease();
        RocketSmasherScript first = Fired(s3)[0];
        // The first rocket's box turns off once it explodes, which happens below y 2.5. It shows
        // the blast instead of the flame, shakes the camera and plays its boom.
        Until(() => !first.GetComponent<BoxCollider2D>().enabled);
        Assert.True(first.transform.position.y < 2.5f);
        Assert.True(first.transform.Find("Bang").gameObject.activeSelf && !first.transform.Find("Flame").gameObject.activeSelf);
        Assert.True(follow.isShake && first.transform.Find("Boom").GetComponent<AudioSource>().isPlaying);
        Seconds(0.6f);
        Assert.False(first.transform.Find("Bang").gameObject.activeSelf);
        // Released, nothing more is fired, and spent rockets still count because they stay below y
        // 100.
        Assert.Equal(4, Fired(s3).Length);

        // The X key on the shown rocket button does the same; the 5th and 15th shots add a fire rocket, the 10th and 20th put the slots 21 and 20 on the aim.
        button.SetActive(true);
        GameObject[] rockets = Host.Get<GameObject[]>(s3, "rocket"), fire = Host.Get<GameObject[]>(s3, "fireRocket");
        Host.Press(KeyCode.X);
        // Slot 21 coming down at y 10.2 marks the 10th shot. It lands at aim 3's x, and by then
        // only the first fire rocket has left y 100.
        Until(() => rockets[21].transform.position.y == 10.2f);
        Assert.Equal(aims[3].transform.position.x, rockets[21].transform.position.x);
        Assert.True(fire[0].transform.position.y < 100 && fire[1].transform.position.y == 100);
        // The 20th shot moves slot 20 onto the aim, and the 15th shot has by then launched the
        // second fire rocket.
        Until(() => rockets[20].transform.position.y == 10.2f);
        Assert.True(fire[1].transform.position.y < 100 && fire[2].transform.position.y == 100);
        Host.Release(KeyCode.X);
        Seconds(1);
        Assert.True(fire[1].transform.Find("FireBall").gameObject.activeSelf && fire[1].transform.Find("Explosion").gameObject.activeSelf);
        Assert.Equal(8, fire[1].transform.Find("FireBall/Ball3").GetComponent<Rigidbody2D>().velocity.x);
        // The group counter is back to 0 after the release.
        Assert.Equal(0, Host.Get<int>(s3, "rocketGroupNumber"));
    }

    [Fact]
    public void Stage1_4WeaponSweepsAfterEachRoundAndTilesAndLaserReact()
    {
        Application.LoadLevel(5);
        EngineLoop.Frame();
        BuildScene(340, 360);
        var s4 = Stage<StageSystemScript1_4>(350, "Rocket1_4");
        // The tile and the dead area share the weapon and the target height -8. The dead area's
        // flag makes it switch its own collider rather than animate.
        Animator tile = Add<Animator>("Tile");
        tile.gameObject.AddComponent<ThunderredWeaponScript>();
        BoxCollider2D dead = Add<BoxCollider2D>("DeadArea");
        dead.transform.position = new Vector3(0, -30, 0);
        ThunderredWeaponScript deadArea = dead.gameObject.AddComponent<ThunderredWeaponScript>();
        Host.Set(deadArea, "isDeadArea", true);
        foreach (ThunderredWeaponScript t in new[] { tile.GetComponent<ThunderredWeaponScript>(), deadArea })
        {
            Host.Set(t, "lAZERSHOOTER4WeaponObj", weapon);
            Host.Set(t, "targetPositionY", -8f);
        }
        EngineLoop.Frame();
        // While the weapon is inactive, the tile stays in its Over state and the dead area's
        // collider is off.
        Assert.True(tile.GetCurrentAnimatorStateInfo(0).IsName("thunderred_tile_Over") && !dead.enabled);

        s4.RocketButtonPress();
        Until(() => weapon.activeSelf);
        // The weapon enters at the camera limit, x 360, at y 5.5, with rocket effect 2 playing.
        Assert.Equal(new Vector3(360, 5.5f, 0), weapon.transform.position);
        Assert.True(effects[2].isPlaying);
        EngineLoop.Frame();
        Assert.True(tile.GetCurrentAnimatorStateInfo(0).IsName("thunderred_tile_Keep") && dead.enabled);
        Seconds(3.5f);
        // After 3.5 s it has swept left past 330 and risen above 8. The tile goes back to Over,
        // the dead area turns off, and effect 3 replaces effect 2.
        Assert.True(weapon.transform.position.y > 8 && weapon.transform.position.x < 330);
        Assert.True(tile.GetCurrentAnimatorStateInfo(0).IsName("thunderred_tile_Over") && !dead.enabled);
        Assert.True(effects[3].isPlaying && !effects[2].isPlaying);
        Seconds(0.6f);
        Assert.False(weapon.activeSelf);
        // It hides at x 310, 50 left of where it entered, then reappears at y 5.5 for the next
        // round.
        Assert.Equal(310, weapon.transform.position.x, 2);
        Until(() => weapon.activeSelf);
        Assert.Equal(5.5f, weapon.transform.position.y);

        // The laser's collider follows isFire; its sound plays once a firing.
        AudioSource sound = laser.transform.Find("LazerSound").GetComponent<AudioSource>();
        Assert.False(laser.GetComponent<BoxCollider2D>().enabled || sound.isPlaying);
        laser.isFire = true;
        EngineLoop.Frame();
        Assert.True(laser.GetComponent<BoxCollider2D>().enabled && sound.isPlaying);
        // Stopped by hand, the sound stays silent while isFire stays true. It plays only when
        // isFire turns on again.
        sound.Stop();
        EngineLoop.Frames(5);
        Assert.False(sound.isPlaying);
        laser.isFire = false;
        EngineLoop.Frame();
        Assert.False(laser.GetComponent<BoxCollider2D>().enabled);
        laser.isFire = true;
        EngineLoop.Frame();
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void AchievementsWatchTheirStagesClear()
    {
        Application.LoadLevel(2);
        EngineLoop.Frame();
        // With 1-3's achievement already saved, Achievement1_3 is gone after a frame and its
        // banner never shows.
        PlayerPrefs.SetInt("AchievementGet1-3", 1);
        BuildScene(100, 300);
        // All three stages share one scene, with triggers at 110, 120 and 130 that Walk reaches in
        // turn.
        var s1 = Stage<StageSystemScript1_1>(110, "Rocket1_1");
        var s2 = Stage<StageSystemScript1_2>(120, "Rocket1_2");
        var s3 = Stage<StageSystemScript1_3>(130, "Rocket1_3");
        // Makes an achievement watcher for a stage, gives it a hidden banner and returns the
        // banner for the asserts.
        GameObject Award<T>(Component stage, string field) where T : MonoBehaviour
        {
            T a = Add<T>(typeof(T).Name);
            Host.Set(a, field, stage);
            GameObject banner = Make(typeof(T).Name + "Banner");
            banner.SetActive(false);
            Host.Set(a, "achievementObj", banner);
            return banner;
        }
        GameObject b1 = Award<Achievement1_1>(s1, "stageSystemScript1_1"), b17 = Award<Achievement1_17>(s1, "stageSystemScript1_1");
        GameObject b2 = Award<Achievement1_2>(s2, "stageSystemScript1_2"), b3 = Award<Achievement1_3>(s3, "stageSystemScript1_3");
        EngineLoop.Frame();
        Assert.False(GameObject.Find("Achievement1_3"));
        // Clearing 1-1 shows both of its banners, saves both keys and removes the Achievement1_1
        // object, while 1-2's banner stays hidden.
        Walk(110);
        EngineLoop.Frame();
        Assert.True(b1.activeSelf && b17.activeSelf && !b2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-1"));
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-17"));
        Assert.False(GameObject.Find("Achievement1_1"));
        Walk(120);
        EngineLoop.Frame();
        Assert.True(s2.isClear && b2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-2"));
        Walk(130);
        EngineLoop.Frame();
        Assert.True(s3.isClear && !b3.activeSelf);
    }
}
