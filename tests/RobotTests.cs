/*
 * Builds a two-piece floor, one bomb prefab and nine robots with their effect prefabs, hands the
 * robots to AI_RobotCreateScript, then runs frames. The checks cover the first robot's walk, drop
 * and bomb, the second robot's red fall and explosion, and the creator's count wrapping back to 1.
 * All nine robots share the one bomb prefab. The assertions read robots[0]'s body and animator and
 * robots[1]'s animator. Each step is timed in seconds or waited on with Until, so every check
 * depends on the frames run before it.
 */
using UnityEngine;
using Xunit;

// Robots sent out in turn walk left, jump, drop bombs that explode; a red one falls through and explodes.
public class RobotTests : SceneTest
{
    /// <summary>
    /// Prefab turns a made object into a prefab through Host.MakePrefab. Plays compares layer 0's
    /// current state name.
    /// </summary>
    static GameObject Prefab(string name, params System.Type[] parts) => Host.MakePrefab(Make(name, null, parts));
    static bool Plays(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

    [Fact]
    public void RobotsEnterInTurnWalkJumpDropBombsAndARedOneFallsThroughAndExplodes()
    {
        // The robots enter on a ledge and step down from it at x 124.
        for (int i = 0; i < 2; i++)
        {
            GameObject ground = Make("Ground", null, typeof(BoxCollider2D));
            ground.layer = 8;
            // Floor 0 is 1876 wide around 1062, spanning 124 to 2000 with its top at -18.385.
            // Floor 1 is 44 wide around 102, spanning 80 to 124, two units lower with its top at
            // -20.385.
            ground.transform.position = new Vector3(i == 0 ? 1062 : 102, -18.885f - 2 * i, 0);
            ground.GetComponent<BoxCollider2D>().size = new Vector2(i == 0 ? 1876 : 44, 1);
        }
        GameObject bomb = Prefab("Bomb", typeof(Rigidbody2D), typeof(AI_BombScript));
        Host.Set(bomb.GetComponent<AI_BombScript>(), "explosion", Prefab("Explosion"));
        Host.Set(bomb.GetComponent<AI_BombScript>(), "explosionSound", Prefab("BombSound"));
        GameObject[] robots = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            robots[i] = Make("Robot" + i, null, typeof(Rigidbody2D), typeof(BoxCollider2D));
            // Robots start at x 1000, 1010 and on up to 1080. A 2.8-tall box centred at -16.985
            // has its bottom at -18.385, exactly on floor 0's top.
            robots[i].transform.position = new Vector3(1000 + 10 * i, -16.985f, 0);
            robots[i].GetComponent<BoxCollider2D>().size = new Vector2(1, 2.8f);
            AI_RobotScript r = robots[i].AddComponent<AI_RobotScript>();
            r.groundLayer = 1 << 8;
            Host.Set(r, "animator", Add<Animator>("Sprite", robots[i].transform));
            // Only robot 1 is red.
            Host.Set(r, "isRed", i == 1);
            Host.Set(r, "bomb", bomb);
            foreach (string fx in new[] { "fireExplosion", "fireBall", "explosionSound" }) Host.Set(r, fx, Prefab(fx));
        }
        AI_RobotCreateScript create = Add<AI_RobotCreateScript>("RobotCreate");
        Host.Set(create, "robot", robots);
        AI_RobotScript first = robots[0].GetComponent<AI_RobotScript>();
        Rigidbody2D body = robots[0].GetComponent<Rigidbody2D>();
        Animator plain = robots[0].GetComponentInChildren<Animator>(), red = robots[1].GetComponentInChildren<Animator>();

        Seconds(4.02f);
        Assert.Equal(1, create.countNumber);
        // After 4.02 s one robot has been sent, and it stands between 125.8 and 126, just right of
        // the step at 124, while the others are still far right.
        Assert.InRange(robots[0].transform.position.x, 125.8f, 126);
        Assert.True(robots[1].transform.position.x > 900);
        // Stepping off the edge clears isOnGround. Two frames later the robot plays Drop and holds
        // a bomb.
        Until(() => !first.isOnGround);
        EngineLoop.Frames(2);
        Assert.True(Plays(plain, "Drop") && first.isGetBoom);
        Until(() => first.isOnGround);
        EngineLoop.Frame();
        // The exact -3 checks the walking speed after landing on floor 1.
        Assert.True(body.velocity.x == -3 && Plays(plain, "Move"));

        create.GroupJump();
        // GroupJump gives an upward speed between 5 and 9 and leaves one bomb clone 0.75 left of
        // the robot, compared to 3 decimals.
        Assert.InRange(body.velocity.y, 5, 9);
        GameObject dropped = GameObject.Find("Bomb(Clone)");
        Assert.Equal(robots[0].transform.position.x - 0.75f, dropped.transform.position.x, 3);
        EngineLoop.Frames(3);
        Assert.True(dropped.transform.position.y > robots[0].transform.position.y);
        Seconds(2.9f);
        // Unity's overloaded == reports a destroyed object as null, so this shows the bomb was
        // destroyed within 2.9 s and an Explosion clone exists.
        Assert.True(dropped == null);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));

        Seconds(2.2f);
        // About 5.1 s after that jump the count is 2, and GroupJump now sends the red robot
        // straight into Defeat.
        Assert.Equal(2, create.countNumber);
        create.GroupJump();
        EngineLoop.Frame();
        Assert.True(Plays(red, "Defeat"));
        Seconds(3);
        // Within 3 s its sprite object is inactive and both fire effects have been cloned.
        Assert.False(red.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("fireBall(Clone)"));
        Assert.NotNull(GameObject.Find("fireExplosion(Clone)"));

        // Forcing the count to 9 makes it wrap to 1 within 4 s, with the first robot near the step
        // again and holding a bomb.
        create.countNumber = 9;
        Seconds(4);
        Assert.True(create.countNumber == 1 && first.isGetBoom);
        Assert.InRange(robots[0].transform.position.x, 120, 126);
    }
}
