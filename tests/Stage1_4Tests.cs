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
}
