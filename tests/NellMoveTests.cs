/*
 * Checks Nell's movement, outfit and camera on a floor, driven by held keys, on-screen button
 * methods and timed frames. Stand builds the floor and Nell and caches her body. Flight steps
 * until she has landed and returns her peak, which tells a full jump from a short hop. Facing is
 * read from localScale.x: -1 after moving right and 1 after moving left. The outfit test saves
 * paper-doll choices before building her and then reloads scene 6. The camera test attaches
 * follow, shake, fog and shadow scripts around her and checks where each sits as she runs and
 * jumps.
 */
using UnityEngine;
using Xunit;

// Nell runs, jumps, ducks and wears her outfit; the camera follows and shakes.
public class NellMoveTests : SceneTest
{
    Nell_Script nell;
    Rigidbody2D body;

    /// <summary>
    /// After the five settling frames she stands at y -0.05.
    /// </summary>
    void Stand(float x = 0)
    {
        NellRig.Ground(0, -2, 80);
        nell = NellRig.Build(new Vector3(x, 0, 0));
        body = nell.GetComponent<Rigidbody2D>();
        EngineLoop.Frames(5);
    }

    static bool Plays(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

    /// <summary>Steps until she stands again, giving the highest point of her feet above the ground.</summary>
    float Flight()
    {
        // It runs at least three frames so a fresh jump has left the ground, and stops when she is
        // grounded with zero vertical speed or after 240 frames. Adding 0.05 makes the standing y
        // of -0.05 count as 0.
        float top = 0;
        for (int i = 0; i < 240 && (i < 3 || !nell.isOnGround || body.velocity.y != 0); i++)
        {
            EngineLoop.Frame();
            top = Mathf.Max(top, nell.transform.position.y + 0.05f);
        }
        return top;
    }

    [Fact]
    public void KeysRunTurnJumpLandAndDuck()
    {
        Stand();
        Assert.True(nell.isOnGround);
        Assert.Equal(-0.05f, nell.transform.position.y, 3);
        Assert.True(Plays(nell.anim, "Idle"));

        Host.Press(KeyCode.D);
        Seconds(0.5f);
        // Run speed is exactly 6, and holding D flips her scale to -1.
        Assert.Equal(6f, body.velocity.x);
        Assert.Equal(-1f, nell.transform.localScale.x);
        Assert.True(nell.transform.position.x > 2);
        Assert.True(Plays(nell.anim, "Run") && Plays(nell.nellClotherAnimator, "Run") && Plays(nell.nellShoesAnimator, "Run"));
        Host.Release(KeyCode.D);
        EngineLoop.Frame();
        // Releasing the key stops her within one frame, with no slide.
        Assert.Equal(0f, body.velocity.x);
        float x = nell.transform.position.x;
        Host.Press(KeyCode.LeftArrow);
        Seconds(0.3f);
        Host.Release(KeyCode.LeftArrow);
        Assert.True(nell.transform.position.x < x - 0.5f);
        Assert.Equal(1f, nell.transform.localScale.x);

        // Holding K through the whole flight gives a full jump, peaking above 3.5.
        Host.Press(KeyCode.K);
        EngineLoop.Frames(2);
        Assert.False(nell.isOnGround);
        Assert.True(Plays(nell.anim, "JumpUp"));
        float top = Flight();
        Host.Release(KeyCode.K);
        Assert.True(top > 3.5f, "full jump " + top);
        Assert.True(nell.isOnGround);
        Assert.Equal(-0.05f, nell.transform.position.y, 3);

        // Ducking halves the hurt box height from 1 to 0.5 and pins her in place, so D only turns
        // her.
        Host.Press(KeyCode.S);
        EngineLoop.Frame();
        Assert.True(Plays(nell.anim, "Duck"));
        Assert.Equal(0.5f, nell.hurtArea.size.y);
        x = nell.transform.position.x;
        Host.Press(KeyCode.D);
        EngineLoop.Frames(10);
        Assert.Equal(x, nell.transform.position.x, 3);
        Assert.Equal(-1f, nell.transform.localScale.x);
        Host.Release(KeyCode.S);
        Host.Release(KeyCode.D);
        EngineLoop.Frame();
        Assert.Equal(1f, nell.hurtArea.size.y);
    }

    [Fact]
    public void EarlyReleaseGivesAShortHopAndNoJumpInTheAir()
    {
        Stand();
        // Releasing Z after three frames cuts her rise below 30% of jump speed, and a second tap
        // in the air adds no new jump.
        Host.Press(KeyCode.Z);
        EngineLoop.Frames(3);
        Host.Release(KeyCode.Z);
        EngineLoop.Frame();
        Assert.True(body.velocity.y < 0.3f * NellRig.JumpSpeed);
        Tap(KeyCode.Z);
        Assert.True(body.velocity.y < 0.3f * NellRig.JumpSpeed);
        float hop = Flight();
        Assert.True(hop > 0.3f && hop < 1.5f, "short hop " + hop);
        Assert.True(nell.isOnGround);
    }

    [Fact]
    public void OnScreenButtonsMoveJumpAndShortenTheJump()
    {
        Stand();
        // Button methods act only on frames they are called, like a held key, and the ten idle
        // frames show that she stops once the calls end.
        for (int i = 0; i < 30; i++)
        {
            nell.RightMoveButtonStay();
            EngineLoop.Frame();
        }
        Assert.True(nell.transform.position.x > 2);
        Assert.Equal(-1f, nell.transform.localScale.x);
        EngineLoop.Frames(10);
        Assert.Equal(0f, body.velocity.x);
        for (int i = 0; i < 10; i++)
        {
            nell.LeftMoveButtonStay();
            EngineLoop.Frame();
        }
        Assert.Equal(1f, nell.transform.localScale.x);
        Assert.True(body.velocity.x < -2);
        EngineLoop.Frames(10);

        // Jump sets full jump speed at once, and JumpCountCheck a frame later cuts it as a key
        // release would.
        nell.Jump();
        Assert.Equal(NellRig.JumpSpeed, body.velocity.y);
        EngineLoop.Frame();
        nell.JumpCountCheck();
        Assert.True(body.velocity.y < 0.3f * NellRig.JumpSpeed);
        Assert.True(Flight() < 1.5f);
    }

    [Fact]
    public void SavedOutfitIsWornAndSceneSixForcesTheDefault()
    {
        // Clothes group 1, number 1, and cape group 1 are saved, while hat group -1 leaves the hat
        // object off.
        PlayerPrefs.SetInt("nellClotherGroup", 1);
        PlayerPrefs.SetInt("nellClotherNumber", 1);
        PlayerPrefs.SetInt("nellHatGroup", -1);
        PlayerPrefs.SetInt("nellCapeGroup", 1);
        Stand();
        PaperDollScript doll = Host.Get<PaperDollScript>(nell, "paperDollScript");
        // The chosen clothes become her clothes animator and are shown, and the originalNell
        // sprite is turned off.
        GameObject clothes = doll.clothesGroup[1].GetComponent<PaperObjectScript>().paperDoll[1];
        Assert.Same(clothes.GetComponent<Animator>(), nell.nellClotherAnimator);
        Assert.True(clothes.activeSelf);
        Assert.False(Host.Get<SpriteRenderer>(nell, "originalNell").enabled);
        Assert.False(nell.nellHatAnimator.gameObject.activeSelf);
        Assert.Same(doll.capeGroupAhead[1].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>(), nell.nellCapeAhadAnimator);
        // An extra animator with a NellClothesAnimationScript linked to her main animator must
        // follow her into Duck as well.
        Animator oldClothes = Make("OldClothes", null, typeof(Animator)).GetComponent<Animator>();
        Host.Set(oldClothes.gameObject.AddComponent<NellClothesAnimationScript>(), "animMain", nell.anim);
        Host.Press(KeyCode.S);
        EngineLoop.Frames(2);
        Assert.True(Plays(clothes.GetComponent<Animator>(), "Duck") && Plays(oldClothes, "Duck"));

        // Scene 6 ignores the saved choices, even a hat set to 1, and uses clothes group 0, item
        // 0, with hat and cape off.
        PlayerPrefs.SetInt("nellHatGroup", 1);
        Application.LoadLevel(6);
        EngineLoop.Frame();
        Stand();
        doll = Host.Get<PaperDollScript>(nell, "paperDollScript");
        Assert.Same(doll.clothesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>(), nell.nellClotherAnimator);
        Assert.False(nell.nellHatAnimator.gameObject.activeSelf);
        Assert.False(nell.nellCapeAnimator.gameObject.activeSelf);
    }

    [Fact]
    public void CameraFollowsWithinItsLimitsAndShakesWhileShakeTimeRuns()
    {
        Stand();
        Camera cam = MainCamera(new Vector3(0, 0, -10));
        CameraFollow follow = cam.gameObject.AddComponent<CameraFollow>();
        CameraShakeCheck shake = cam.gameObject.AddComponent<CameraShakeCheck>();
        follow.camera = cam.gameObject;
        follow.player = nell.transform;
        follow.maxXAndY = new Vector2(10, 3);
        // The camera is bounded to x 0 to 10 and y 0 to 3.
        follow.mixXAndY = new Vector2(0, 0);
        FogOfWarAlphaPositioner fog = Add<FogOfWarAlphaPositioner>("Fog");
        fog.dungeonCharacter = nell.transform;
        fog.transform.position = new Vector3(0, 0, 5);
        LockPositionY shadow = Add<LockPositionY>("Shadow", nell.transform);
        Host.Set(shadow, "lockPositionY", -1.5f);

        // After 0.4 s of running while jumping, the camera has moved past 1 on both axes while
        // staying within 1 of her on x. The fog takes her x and y but keeps its own z of 5, and
        // the shadow takes her x but stays locked at y -1.5.
        Host.Press(KeyCode.D);
        Host.Press(KeyCode.K);
        Seconds(0.4f);
        Vector3 at = nell.transform.position;
        Assert.True(cam.transform.position.x > 1 && Mathf.Abs(cam.transform.position.x - at.x) <= 1);
        Assert.True(cam.transform.position.y > 1);
        Assert.Equal(new Vector3(at.x, at.y, 5), fog.transform.position);
        Assert.Equal(new Vector3(at.x, -1.5f, 0), shadow.transform.position);
        // After 2 more seconds she is past the limit, so the camera's x stops at 10 and its y
        // rests within 1 above her.
        Seconds(2);
        Host.Release(KeyCode.K);
        Assert.Equal(10f, cam.transform.position.x);
        float rest = cam.transform.position.y;
        Assert.True(rest >= 0 && rest - nell.transform.position.y <= 1);

        // A shakeTime of 0.5 sets isShake and jitters the camera's y within 1.2 of her. Once the
        // time is spent the camera stops moving and stays at x 10.
        shake.shakeTime = 0.5f;
        bool moved = false;
        for (int i = 0; i < 20; i++)
        {
            EngineLoop.Frame();
            float y = cam.transform.position.y;
            Assert.InRange(y - nell.transform.position.y, -1.2f, 1.2f);
            moved |= y != rest;
        }
        Assert.True(follow.isShake && moved);
        Seconds(0.5f);
        Assert.False(follow.isShake);
        Vector3 still = cam.transform.position;
        EngineLoop.Frames(3);
        Assert.Equal(still, cam.transform.position);
        Assert.Equal(10f, still.x);
    }
}
