/*
 * Plays the stage 1-5 boss fight through the engine loop and checks its phases from the opening
 * talk to the stage clear and the scene change. Rig builds the whole arena by hand: a floor, Nell
 * with a ground sensor, the boss with its hurt area and life check, a camera, sounds, music and
 * the groups of objects the boss script drives, wiring many of them into the boss's fields by name
 * through W. Most fight tests set actionNumber to enter a phase directly, while the talk test
 * reaches phase 1 through the dialogue. Progress comes from waits (Until, Seconds) and from
 * HitInWeakWindow, and the assertions pin positions, timings in seconds, active flags and
 * PlayerPrefs keys at each step.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The boss Bang of stage 1-5, from the talk that starts the fight to the clear.
public class BossBangTests : SceneTest
{
    /// <summary>
    /// Layer number of the floor; the boss and the feet sensor get the mask 1 &lt;&lt; 8 = 256 for
    /// it.
    /// </summary>
    const int Ground = 8;
    BossBangActionScript boss;
    Rigidbody2D body;
    IsLifeCheck life;
    Nell_Script nell;
    GameObject floor, attackZone, audience, fade;
    CameraFollow follow;
    GameObject[] rocketsP2, boxDrops, v4, v4Hurt, aims, part4, bg5, lazers;
    BGMVolumeCtrlScript[] music;
    AudioSource weakSound, clearSound, alertSound;

    /// <summary>
    /// Makes n objects named name plus index, for example RocketP2_0 to RocketP2_7, each with the
    /// given components and set active or inactive.
    /// </summary>
    static GameObject[] Row(string name, int n, bool active, params Type[] components) =>
        Enumerable.Range(0, n).Select(i => { GameObject g = Make(name + i, null, components); g.SetActive(active); return g; }).ToArray();

    static AudioSource Sound(string name) => Add<AudioSource>(name);

    /// <summary>
    /// Spawned copies of these are looked up by name with (Clone) appended, such as
    /// Explosion(Clone).
    /// </summary>
    static GameObject Prefab(string name) => Host.MakePrefab(Make(name));

    /// <summary>
    /// Writes a boss field by name and returns the value, so one line can both wire it and keep it,
    /// as with weakSound.
    /// </summary>
    T W<T>(string field, T value)
    {
        Host.Set(boss, field, value);
        return value;
    }

    static BoxCollider2D Box(GameObject g, float w, float h, bool trigger = false)
    {
        BoxCollider2D b = g.AddComponent<BoxCollider2D>();
        b.size = new Vector2(w, h);
        b.isTrigger = trigger;
        return b;
    }

    /// <summary>The arena as the stage scene holds it: a floor (top y -20), Nell at x 116, the boss at x 100 and what it drives.</summary>
    void Rig(int hp)
    {
        // The floor box is 40 by 2 centred at (108, -21), so it spans x 88 to 128 with its top at
        // y -20.
        floor = Make("Floor");
        floor.layer = Ground;
        Box(floor, 40, 2);
        floor.transform.position = new Vector3(108, -21, 0);

        GameObject n = Make("Nell", null, typeof(Rigidbody2D));
        Box(n, 0.8f, 1);
        // Nell's 1-tall box centred at y -19.5 ends at y -20, on the floor top; gravity 0 keeps
        // her exactly where each test puts her.
        n.transform.position = new Vector3(116, -19.5f, 0);
        n.GetComponent<Rigidbody2D>().gravityScale = 0;
        nell = n.AddComponent<Nell_Script>();
        nell.enabled = false; // her own controls are another job; she stands where she is put
        nell.isOnGround = true;
        GameObject feet = Make("GroundDownCheck", n.transform);
        // The feet sensor, centred 0.5 below her, is a 0.2-tall trigger straddling the floor top
        // at y -20.
        feet.transform.localPosition = new Vector3(0, -0.5f, 0);
        Box(feet, 0.6f, 0.2f, true);
        GroundDownCheck sensor = feet.AddComponent<GroundDownCheck>();
        sensor.groundLayer = 1 << Ground;
        attackZone = Make("NellAttackZone");
        Box(attackZone, 1, 1, true);
        // Parked far off at (0, 100) so it touches nothing until HitInWeakWindow brings it over.
        attackZone.transform.position = new Vector3(0, 100, 0);

        GameObject bang = Make("Bang", null, typeof(Rigidbody2D), typeof(Animator));
        // The boss's 2.8-tall body box centred at y -18.6 reaches down to y -20, so it starts
        // resting on the floor.
        bang.transform.position = new Vector3(100, -18.6f, 0);
        body = bang.GetComponent<Rigidbody2D>();
        body.gravityScale = 2;
        GameObject hurt = Make("BossBangHurtArea", bang.transform);
        Box(hurt, 2, 3, true);
        life = hurt.AddComponent<IsLifeCheck>();
        // hp is the number of landed hits the boss can take; Rig(1) makes the next hit the last.
        life.hp = hp;
        boss = bang.AddComponent<BossBangActionScript>();
        boss.boxCollider2D = Box(bang, 1.2f, 2.8f);
        boss.deadArea = Box(Make("BossModeDeadArea", bang.transform), 2, 3, true);
        boss.rigidbody2D = body;
        boss.anim = bang.GetComponent<Animator>();
        boss.lifeCheck = life;
        boss.playerRigidbody2D = n.GetComponent<Rigidbody2D>();
        boss.groundLayer = 1 << Ground;

        GameObject cam = Make("Main Camera");
        follow = cam.AddComponent<CameraFollow>();
        follow.camera = cam;
        follow.player = n.transform;
        // Camera limits start at (120, -15) and (96, -15); phase 3 is expected to set both to
        // (120, -22), and phase 5 a y of -47.5 on maxXAndY.
        follow.maxXAndY = new Vector2(120, -15);
        follow.mixXAndY = new Vector2(96, -15);
        boss.cameraShakeCheck = cam.AddComponent<CameraShakeCheck>();
        W("cameraFollow", follow);

        weakSound = W("weakSound", Sound("WeakSound"));
        clearSound = W("stagerClearSound", Sound("StageClearSound"));
        alertSound = W("alertSound", Sound("AlertSound"));
        foreach (string f in new[] { "shadowSound", "rocketLauncherEffect", "sheildSound1", "explosionSound" }) W(f, Sound(f));
        music = W("soundBGM", Row("BGM", 2, true, typeof(AudioSource), typeof(BGMVolumeCtrlScript)).Select(g => g.GetComponent<BGMVolumeCtrlScript>()).ToArray());
        // The second music track starts silent; phase 5 is expected to leave the pair at volumes 0
        // and 1, and the defeat test raises it to 1 to watch it drop below 0.5.
        music[1].adjustVolume = 0;

        rocketsP2 = W("rocketP2Group", Row("RocketP2_", 8, false));
        // Of the eight phase-2 rockets only the last starts active, and only rocket 4 gets a body,
        // at (108, -10), so it can fall; the phase-2 test expects slow motion once it has.
        rocketsP2[7].SetActive(true);
        rocketsP2[4].AddComponent<Rigidbody2D>().transform.position = new Vector3(108, -10, 0);
        boss.appleBox = Make("AppleBox");
        boss.appleBox.transform.position = new Vector3(120, -19, 0);
        boxDrops = boss.appleBoxDrop = Row("AppleBoxDrop", 4, true, typeof(Rigidbody2D));
        // The drops hang at gravity 0 until the boss raises it to 2, which the phase-2 test
        // checks; the last drop starts hidden and is expected shown before the run in phase 3.
        foreach (GameObject d in boxDrops) d.GetComponent<Rigidbody2D>().gravityScale = 0;
        boxDrops[3].SetActive(false);
        boss.missileCtrlAnim = Row("MissileCtrl", 2, false);
        boss.speedWave = Make("SpeedWave");
        boss.explosionEffectAppleBox = Prefab("Explosion");
        boss.woodPrice = Prefab("WoodPieces");
        foreach (string f in new[] { "jumpUp", "jumpDown", "bangRocket" }) W(f, Prefab(f));

        boss.dangerMark = Row("DangerMark", 2, false);
        v4 = boss.weaponV4 = Row("WeaponV4_", 2, false);
        v4Hurt = W("weaponV4HurtCollider", Row("WeaponV4Hurt", 2, true));
        W("rocketPart4", Row("RocketPart4_", 3, true));
        aims = W("aimPart4", Row("AimPart4_", 3, true));
        // Aims 1 and 2 sit at x 100 and 116 on y -46; the marshal, part4[4], is expected at aim
        // 0's position, which must match one of these.
        aims[1].transform.position = new Vector3(100, -46, 0);
        aims[2].transform.position = new Vector3(116, -46, 0);
        part4 = W("part4Object", Row("Part4Object", 6, false));
        // Part4Object 1 gets a body at (108, -30) so it can fall.
        part4[1].AddComponent<Rigidbody2D>().transform.position = new Vector3(108, -30, 0);

        bg5 = W("part5background", Row("Part5Background", 2, false));
        lazers = W("lazerPart5", Row("LazerShooter", 6, true, typeof(Animator), typeof(LazerShooterFireScript)));
        W("electricWave", Make("ElectricWave"));
        W("sheildAnim", Make("Shield"));
        W("groundDownCheck", sensor);
        GameObject group = Make("LazerShooterGroups");
        BossBangPart6LazerShooterScript[] shooters = Enumerable.Range(0, 4).Select(i =>
        {
            GameObject s = Make("Part6Lazer" + i, group.transform, typeof(Animator), typeof(LazerShooterFireScript));
            // The first two shooters keep an x scale of 1 and the last two are mirrored with -1;
            // each is wired to the fire script on its own object.
            s.transform.localScale = new Vector3(i < 2 ? 1 : -1, 1, 1);
            return Host.Set(s.AddComponent<BossBangPart6LazerShooterScript>(), "lazerShooterFireScript", s.GetComponent<LazerShooterFireScript>());
        }).ToArray();
        Host.Set(group.AddComponent<Part6LazerShooterGroup>(), "lazer", shooters);
        // Kept as a prefab; phase 6 is expected to spawn it as LazerShooterGroups(Clone) at (92,
        // -37.98).
        W("lazerShooterGroups", Host.MakePrefab(group));

        audience = Make("LittleMouseGroup");
        audience.SetActive(false);
        // The audience is expected at this local position each time a jump cycle starts.
        Host.Set(audience.AddComponent<AudienceMouseGroupScript>(), "readyPosition", new Vector3(108, -18, 0));
        W("littleMouseGameObjectGroup", audience);

        StageSystemScript1_5 stage = Add<StageSystemScript1_5>("StageSystem");
        stage.stageClearText = Enumerable.Range(0, 2).Select(i =>
        {
            GameObject t = UiImage("StageClearText" + i);
            StageClearTextScript s = t.AddComponent<StageClearTextScript>();
            Host.Set(s, "image", t.GetComponent<Image>());
            // Row gives one object named Particle plus i plus 0, so the two clear texts own
            // Particle00 and Particle10, which the defeat test finds.
            Host.Set(s, "particle", Row("Particle" + i, 1, false)[0]);
            return Host.Set(s, "sound", Sound("ClearTextSound" + i));
        }).ToArray();
        fade = UiImage("Fade");
        // The fade starts as transparent black; the defeat test expects its alpha between 0.2 and
        // 0.8 partway through.
        fade.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        Host.Set(stage, "fade", fade.AddComponent<FadeInOutScript>());
        W("stageSystemScript1_5", stage);
    }

    /// <summary>
    /// Also hands out the group's readButton, which the talk test waits to see active before each
    /// key press.
    /// </summary>
    static TalkBoxGroupScript TalkBox(out GameObject readButton)
    {
        TalkBoxGroupScript group = TalkBoxRig.Build(null);
        readButton = Host.Get<GameObject>(group, "readButton");
        return group;
    }

    /// <summary>
    /// True while the collider on the hurt area is enabled, the state in which a hit can land.
    /// </summary>
    bool Hittable => life.GetComponent<BoxCollider2D>().enabled;
    bool Playing(string state) => boss.anim.GetCurrentAnimatorStateInfo(0).IsName(state);

    /// <summary>Nell's attack lands on the boss in its next weak window.</summary>
    void HitInWeakWindow()
    {
        Until(() => boss.isWeak && Hittable);
        // The zone covers the hurt area for exactly one frame and is then parked again, so one
        // call lands one hit.
        attackZone.transform.position = life.transform.position;
        EngineLoop.Frame();
        attackZone.transform.position = new Vector3(0, 100, 0);
    }

    [Fact]
    public void BossTalkClosingStartsTheJumpPhase()
    {
        GameObject zone = Make("TalkZone");
        Box(zone, 2, 2, true);
        // A 2 by 2 trigger at (124, -19) spans x 123 to 125 and y -20 to -18, away from Nell's
        // start at 116.
        zone.transform.position = new Vector3(124, -19, 0);
        talkBoxScript talk = zone.AddComponent<talkBoxScript>();
        TalkBoxGroupScript group = TalkBox(out GameObject readButton);
        Rig(3);
        Host.Set(group, "nellRigidbody2D", boss.playerRigidbody2D);
        AudioSource[] fightMusic = { Sound("BossBGM"), Sound("Crowd") };
        Host.Set(talk, "nell", nell);
        Host.Set(talk, "talkBoxGroup", group);
        Host.Set(talk, "trainNumber", "Text1-5-1A");
        Host.Set(talk, "actionNumber", "1-Boss-1");
        // The talk's targets are the boss and both fight sounds, expected to start (boss action 1,
        // both sounds playing) once the last line closes.
        Host.Set(talk, "targetObject", new[] { boss.gameObject, fightMusic[0].gameObject, fightMusic[1].gameObject });

        EngineLoop.Frame();
        // Moving Nell to (124, -19.5) puts her box inside the zone, which opens the talk.
        nell.transform.position = new Vector3(124, -19.5f, 0);
        for (int line = 0; line < 4; line++)
        {
            // Four lines: each time the read button shows, the boss must still be at action 0 and
            // Nell unable to move, and J advances the talk.
            Until(() => readButton.activeSelf, 5);
            Assert.Equal(0, boss.actionNumber);
            Assert.False(nell.isCanCtrlMoveSys);
            Tap(KeyCode.J);
        }
        Assert.False(group.isShow);
        Assert.Equal(1, boss.actionNumber);
        Assert.True(nell.isCanCtrlMoveSys && fightMusic.All(m => m.isPlaying));
        // Back to x 116 so the jumps aim at her there.
        nell.transform.position = new Vector3(116, -19.5f, 0);

        // Five jumps at Nell, the audience readied on the first; then the weak window.
        EngineLoop.Frame();
        Assert.True(audience.activeSelf);
        Assert.Equal(new Vector3(108, -18, 0), audience.transform.localPosition);
        Until(() => !boss.isOnGround);
        // The count reads 4 at the first lift-off and -1 once the weak window opens; from x 100
        // the boss moves right, towards Nell at 116.
        Assert.Equal(4, boss.JumpCount);
        Assert.True(body.velocity.x > 0 && Playing("JumpUp"));
        // Moving the audience away shows whether the next cycle readies it again.
        audience.transform.localPosition = Vector3.zero;
        Until(() => boss.isWeak);
        Assert.Equal(-1, boss.JumpCount);
        EngineLoop.Frame();
        Assert.True(Hittable && weakSound.isPlaying && Playing("Weak"));
        // The last jump lands near Nell's x of 116.
        Assert.InRange(boss.transform.position.x, 114, 118);
        Assert.Equal(Vector3.zero, audience.transform.localPosition);
        // No hit in 5 s: the cycle starts over and readies the audience again.
        Seconds(5.1f);
        Assert.False(boss.isWeak || Hittable);
        Assert.Equal(4, boss.JumpCount);
        Assert.Equal(new Vector3(108, -18, 0), audience.transform.localPosition);
    }

    [Fact]
    public void LastHitDefeatsBossFreezesNellSavesClearAndLoadsTheMap()
    {
        Rig(1);
        // Raised so the test can see the defeat bring it below 0.5.
        music[1].adjustVolume = 1;
        // Starts at action 1, skipping the talk.
        boss.actionNumber = 1;
        HitInWeakWindow();
        Assert.Equal(0, life.hp);
        Assert.False(life.isLife);
        EngineLoop.Frame();
        // Action 7 is the defeat: both boss colliders go off and Nell loses move and jump control.
        Assert.Equal(7, boss.actionNumber);
        Assert.True(Playing("Defeat") && clearSound.isPlaying);
        Assert.False(boss.boxCollider2D.enabled || boss.deadArea.enabled);
        Assert.False(nell.isCanCtrlJumpSys || nell.isCanCtrlMoveSys);
        // The clear key is written between 2.4 and 2.8 s after the defeat frame.
        Seconds(2.4f);
        Assert.Equal(0, PlayerPrefs.GetInt("StageClear1-5"));
        Seconds(0.4f);
        Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-5"));
        Assert.True(nell.isPose);
        Assert.True(GameObject.Find("Particle00") != null && GameObject.Find("Particle10") != null);
        // The body has fallen through the floor and been flung, growing, back to the arena's middle.
        Seconds(1.6f);
        Assert.Equal(108, boss.transform.position.x, 2);
        Assert.Equal(2, boss.transform.localScale.y, 2);
        Assert.True(music[1].adjustVolume < 0.5f);
        Seconds(3);
        // About 7.4 s after the defeat the fade is partway and build index 0 is still active; 1.2
        // s later index 1 is.
        Assert.InRange(fade.GetComponent<Image>().color.a, 0.2f, 0.8f);
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Seconds(1.2f);
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    bool Firing(int i) => lazers[i].GetComponent<LazerShooterFireScript>().isFire;

    [Fact]
    public void HitsEndTheJumpRocketAndAppleBoxPhases()
    {
        Rig(3);
        boss.actionNumber = 1;
        HitInWeakWindow();
        // hp 3 becomes 2: this hit ends phase 1.
        Assert.Equal(2, life.hp);
        Until(() => boss.actionNumber == 2, 3);
        Assert.True(boss.isKneel && Playing("JumpDown"));
        // Phase 2: to the middle at 3 s, rocket volleys at 5, 7 and 9 s, each companion gone 2 s later.
        Seconds(5.1f);
        Assert.InRange(boss.transform.position.x, 107, 109);
        // At 5.1 s the boss stands near the middle, x 108, and rockets 0 and 1 are out with the
        // button push.
        Assert.True(rocketsP2[0].activeSelf && rocketsP2[1].activeSelf && Playing("BangButtonpush") && boss.missileCtrlAnim[0].activeSelf);
        Seconds(2);
        // A destroyed object compares equal to null, as Unity objects do, so these checks find a
        // rocket removed.
        Assert.True(rocketsP2[1] == null && rocketsP2[3].activeSelf);
        Seconds(2);
        Assert.True(rocketsP2[3] == null && rocketsP2[4].activeSelf && rocketsP2[5].activeSelf);
        // The tracked rocket falls to y -23: slow motion, the boxes tip, the camera goes down.
        Until(() => Time.timeScale < 1, 3);
        Assert.True(rocketsP2[6].activeSelf && !rocketsP2[4].activeSelf && !boss.missileCtrlAnim[0].activeSelf);
        Assert.Equal(2, boxDrops[0].GetComponent<Rigidbody2D>().gravityScale);
        Until(() => rocketsP2[5] == null, 10);
        Until(() => boss.actionNumber == 3, 10);
        // Time scale is back to 1 by the start of phase 3.
        Assert.Equal(1, Time.timeScale);
        Assert.True(boss.isKneel && !rocketsP2[7].activeSelf);
        Assert.Equal(new Vector2(120, -22), follow.maxXAndY);
        Assert.Equal(follow.maxXAndY, follow.mixXAndY);
        // Phase 3: five jumps, a jump away from the apple box, the run into it, the stun.
        Until(() => boss.isRun, 40);
        Assert.True(boxDrops[3].activeSelf);
        // Before the run the boss stands at x 98 or less, away from the apple box at 120.
        Assert.True(boss.transform.position.x <= 98);
        EngineLoop.Frame();
        Assert.True(Playing("Run") && boss.speedWave.activeSelf);
        Until(() => !boss.appleBox.activeSelf, 1);
        // The run carries it to x 120 or more, the box is gone and the boss is left weak.
        Assert.True(boss.transform.position.x >= 120 && boss.isWeak && boss.isHurtAnim && Playing("Defeat"));
        Assert.True(GameObject.Find("Explosion(Clone)") != null && GameObject.Find("WoodPieces(Clone)") != null);
        HitInWeakWindow();
        // The second hit ends phase 3.
        Assert.Equal(1, life.hp);
        Until(() => boss.actionNumber == 4, 3);
    }

    [Fact]
    public void StrikesMarshalRocketAndMusicCrossfadeLeadToTheLaserShowThenPhaseSix()
    {
        Rig(3);
        boss.actionNumber = 1;
        HitInWeakWindow();
        // No hit is landed in phase 2, which runs its course to phase 3 on its own.
        Until(() => boss.actionNumber == 3, 40);
        HitInWeakWindow();
        Until(() => boss.actionNumber == 4, 3);
        // Phase 4: a danger mark, then the V4 strike on that side; then the other side.
        Until(() => boss.dangerMark.Any(d => d.activeSelf), 6);
        // a is the side whose danger mark showed first; 1 - a is the other side.
        int a = boss.dangerMark[0].activeSelf ? 0 : 1;
        Assert.False(v4.Any(w => w.activeSelf) || boss.dangerMark[1 - a].activeSelf);
        Until(() => v4[a].activeSelf, 3);
        Assert.False(boss.dangerMark[a].activeSelf);
        Seconds(1.8f);
        // The strike on side 0 sits at (100, -10), on side 1 at (115.5, -10).
        Assert.Equal(new Vector3(a == 0 ? 100 : 115.5f, -10, 0), v4[a].transform.position);
        Assert.False(v4Hurt[a].activeSelf);
        Assert.True(v4Hurt[1 - a].activeSelf);
        Until(() => v4[1 - a].activeSelf, 3);
        Seconds(0.8f);
        Assert.False(v4Hurt[1 - a].activeSelf);
        // The marshal rocket falls to y -46: slow motion, the marshal at the chosen aim, the music crossfade.
        Until(() => Time.timeScale < 1, 6);
        // aim is the hidden aim, the chosen one: 2 if aim 1 is still shown, else 1; 3 - aim names
        // the other.
        int aim = aims[1].activeSelf ? 2 : 1;
        Assert.False(aims[aim].activeSelf || !aims[3 - aim].activeSelf);
        Assert.Equal(aims[0].transform.position, part4[4].transform.position);
        // The marshal lands at aim 0's position, the chosen side's x: 100 for aim 1, 116 for aim
        // 2.
        Assert.Equal(new Vector3(aim == 1 ? 100 : 116, -46, 0), part4[4].transform.position);
        Assert.True(part4[2].activeSelf && part4[5].activeSelf && !part4[0].activeSelf && !part4[1].activeSelf);
        Until(() => boss.actionNumber == 5, 10);
        // Phase 5: shield and backdrop at 3 s, lasers from 7 s, phase 6 at 19 s.
        Seconds(3.05f);
        Assert.True(bg5[0].activeSelf && bg5[1].activeSelf && GameObject.Find("Shield") != null);
        // Crossfade done: the first track at 0, the second at 1.
        Assert.Equal(new[] { 0f, 1f }, music.Select(m => m.adjustVolume));
        Assert.Equal(-47.5f, follow.maxXAndY.y);
        Seconds(4.1f);
        // 7.15 s into phase 5 the first shooter stands at (94, -44) and shooters 0 to 3 fire; 2
        // and 3 stop 0.5 s later, all six fire by 10.15 s and none by 18.15 s.
        Assert.Equal(new Vector3(94, -44, 0), lazers[0].transform.position);
        Assert.True(Firing(0) && Firing(1) && Firing(2) && Firing(3) && alertSound.isPlaying);
        Seconds(0.5f);
        Assert.False(Firing(2) || Firing(3));
        Seconds(2.5f);
        Assert.True(Enumerable.Range(0, 6).All(Firing) && GameObject.Find("ElectricWave") != null);
        Seconds(8);
        Assert.DoesNotContain(Enumerable.Range(0, 6), Firing);
        // Phase 5 still runs at 18.15 s and has given way to phase 6 by 19.15 s.
        Assert.Equal(5, boss.actionNumber);
        Seconds(1);
        Assert.Equal(6, boss.actionNumber);
    }

    [Fact]
    public void PhaseSixJumpsAtNellsLastPlatformXAndSendsThePart6Shooters()
    {
        Rig(3);
        // The floor is narrowed to 24 wide around x 116, spanning 104 to 128 with its top at y
        // -50, and a 60-wide pit floor below has its top at y -55.5.
        floor.transform.position = new Vector3(116, -51, 0);
        floor.GetComponent<BoxCollider2D>().size = new Vector2(24, 2);
        Box(Make("Pit"), 60, 2).transform.position = new Vector3(108, -56.5f, 0);
        // Nell stands on the new floor; the boss at x 96 is left of it and drops to the pit.
        nell.transform.position = new Vector3(116, -49.5f, 0);
        boss.transform.position = new Vector3(96, -45, 0);
        // Enters phase 6 directly with the count at five jumps and a short attack time.
        boss.actionNumber = 6;
        boss.JumpCount = 5;
        boss.attackTime = 0.1f;
        // From the pit the boss is flung at the x where Nell last stood; her x in the air is not taken.
        Until(() => boss.JumpCount == 4, 5);
        // The boss is in the air above y -49 before Nell is moved.
        Assert.True(boss.transform.position.y > -49);
        // Nell is lifted to x 106 in the air; the boss is still expected to land near 116, where
        // she last stood.
        nell.transform.position = new Vector3(106, -45, 0);
        Until(() => GameObject.Find("LazerShooterGroups(Clone)") != null, 20);
        Assert.InRange(boss.transform.position.x, 114, 118);
        Assert.True(GameObject.Find("bangRocket(Clone)") != null && alertSound.isPlaying);
        Transform group = GameObject.Find("LazerShooterGroups(Clone)").transform;
        // The group spawns at (92, -37.98); its first shooter is at (106, -42) by 1.7 s, fires at
        // 2.2 s but not at 2.7 s, and by 5.2 s stands at (89.66, -36.7) with the last at (125.6,
        // -36.7).
        Assert.Equal(new Vector3(92, -37.98f, 0), group.position);
        Transform first = group.Find("Part6Lazer0"), last = group.Find("Part6Lazer3");
        Func<Transform, bool> fire = t => t.GetComponent<LazerShooterFireScript>().isFire;
        Seconds(1.7f);
        Assert.Equal(new Vector3(106, -42, 0), first.position);
        Assert.False(fire(first));
        Seconds(0.5f);
        Assert.True(fire(first) && Playing("BangKeepWeapon"));
        Seconds(0.5f);
        Assert.False(fire(first));
        Seconds(2.5f);
        Assert.Equal(new Vector3(89.66f, -36.7f, 0), first.position);
        Assert.Equal(new Vector3(125.6f, -36.7f, 0), last.position);
        // Two more rockets, the weapon put away, and the next five jumps.
        Until(() => boss.JumpCount == 5, 10);
        // Counts every transform named bangRocket(Clone); three are expected by the time the count
        // is back at five.
        Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "bangRocket(Clone)"));
        Assert.True(Playing("Duck"));
    }

    [Fact]
    public void SceneStartOpensItsTalkAndRockLaunchersScrollAndWrap()
    {
        TalkBoxGroupScript group = TalkBox(out _);
        // The talk-show script and this group are all the test builds; one second in, the group is
        // expected open at read number 1-1-1.
        Host.Set(Add<talkBoxShow1_Boss>("TalkShow"), "talkBoxGroup", group);
        Host.Set(group, "nellRigidbody2D", Add<Rigidbody2D>("Nell"));
        Transform left = Add<RockLauncherMove1_5Script>("RockLauncher").transform, right = Add<RockLauncherMove1_5_2Script>("RockLauncher2").transform;
        // The launchers start at x 90.5 and 123.5; one second later the test expects 125.5 and
        // 60.5, compared to one decimal place.
        left.position = new Vector3(90.5f, 3, 0);
        right.position = new Vector3(123.5f, 3, 0);
        Seconds(1);
        Assert.True(group.isShow);
        Assert.Equal("1-1-1", group.readNumber);
        Assert.Equal(125.5f, left.position.x, 1);
        Assert.Equal(60.5f, right.position.x, 1);
    }
}
