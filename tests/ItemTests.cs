/*
 * Checks item pickups on a grounded Nell, where each item is a trigger capsule named Item_<name>
 * with an ItemScript. Touching one removes it and sets her matching isGet flag and item button. J
 * or X then launches a copy, found by its "(Throw)(Clone)" name, whose direction follows her
 * facing, and clears the flag and button. Picking up a second item drops the first. The pan is
 * different: it plays a swing whose hit area stays open for one swing while the pan stays held and
 * she cannot move.
 */
using UnityEngine;
using Xunit;

// Items picked up by touch, thrown or swung with J/X through the item buttons.
public class ItemTests : SceneTest
{
    Nell_Script nell;

    /// <summary>
    /// Builds the floor and Nell at the origin, then steps five frames so she has settled before
    /// any input.
    /// </summary>
    void Stand()
    {
        NellRig.Ground(0, -2, 80);
        nell = NellRig.Build(Vector3.zero);
        EngineLoop.Frames(5);
    }

    /// <summary>
    /// The Item_ prefix and trigger capsule let her touch it, and itemName picks the flag and
    /// button: for example, "cheese" ends in isGetCheese and itemButton[1].
    /// </summary>
    static GameObject Item(string itemName, float x)
    {
        GameObject item = Make("Item_" + itemName);
        item.transform.position = new Vector3(x, 0, 0);
        CapsuleCollider2D c = item.AddComponent<CapsuleCollider2D>();
        c.isTrigger = true;
        Host.Set(item.AddComponent<ItemScript>(), "itemName", itemName);
        return item;
    }

    /// <summary>
    /// The name part is capitalised, as in "Apple", unlike the lower-case itemName given to Item.
    /// </summary>
    static Rigidbody2D Thrown(string name) => GameObject.Find("Item_" + name + "(Throw)(Clone)").GetComponent<Rigidbody2D>();

    [Fact]
    public void TouchShowsTheItemsButtonAndJThrowsItAwayOnTheFacingSide()
    {
        Stand();
        GameObject apple = Item("apple", 3);
        // Running right for 0.6 s carries her from 0 past the apple at x 3, so the touch happens
        // mid-run.
        Host.Press(KeyCode.D);
        Seconds(0.6f);
        Host.Release(KeyCode.D);
        EngineLoop.Frames(2);
        // A destroyed Unity object compares equal to null, so this checks that the pickup was
        // removed.
        Assert.True(apple == null);
        Assert.True(nell.isGetApple && nell.itemButton[0].activeSelf && nell.itemGetSound.isPlaying);

        Tap(KeyCode.J);
        Rigidbody2D thrown = Thrown("Apple");
        // She faces right after the run, so the apple must leave faster than 15 and start ahead of
        // her.
        Assert.True(thrown.velocity.x > 15);
        Assert.True(thrown.transform.position.x > nell.transform.position.x);
        Assert.False(nell.isGetApple || nell.itemButton[0].activeSelf);
        Assert.True(nell.anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"));
        // X with nothing held must not launch a second apple, so exactly one thrown copy may
        // exist.
        Tap(KeyCode.X);
        Assert.Single(Object.FindObjectsOfType<Rigidbody2D>(), b => b.name == "Item_Apple(Throw)(Clone)");

        // Apple then cheese land on her in turn, and the cheese pickup clears the apple's flag and
        // button.
        Item("apple", nell.transform.position.x);
        EngineLoop.Frame();
        Item("cheese", nell.transform.position.x);
        EngineLoop.Frame();
        Assert.False(nell.isGetApple || nell.itemButton[0].activeSelf);
        Assert.True(nell.isGetCheese && nell.itemButton[1].activeSelf);
        // Tapping A turns her left, so X throws the cheese left and upward.
        Tap(KeyCode.A);
        Tap(KeyCode.X);
        Rigidbody2D cheese = Thrown("Cheese");
        Assert.True(cheese.velocity.x < -6 && cheese.velocity.y > 0);
        Assert.False(nell.isGetCheese || nell.itemButton[1].activeSelf);

        // She still faces left, so the uno, on button 3, flies left.
        Item("uno", nell.transform.position.x);
        EngineLoop.Frame();
        Assert.True(nell.isGetUno && nell.itemButton[3].activeSelf);
        Tap(KeyCode.J);
        Assert.True(Thrown("Uno").velocity.x < -6);
        Assert.False(nell.isGetUno || nell.itemButton[3].activeSelf);
    }

    [Fact]
    public void PanSwingHoldsHerStillAndOpensItsHitAreaOnHerFacingSideForOneSwing()
    {
        Stand();
        // This target sits 1.3 units to her left, within reach of the first swing.
        IsLifeCheck mouse = Add<IsLifeCheck>("Mouse");
        mouse.transform.position = new Vector3(-1.3f, 0, 0);
        mouse.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        Item("pan", 0);
        EngineLoop.Frame();
        Assert.True(nell.isGetPan && nell.itemButton[2].activeSelf);
        GameObject panAnim = Host.Get<GameObject>(nell, "panAttackAnim");
        GameObject panArea = Host.Get<GameObject>(nell, "panAttackArea");

        Tap(KeyCode.J);
        // D is held through the swing: she stays at x 0 while it runs and only moves once it ends.
        Host.Press(KeyCode.D);
        Assert.True(panAnim.activeSelf && panAnim.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("PanAttack"));
        Seconds(0.2f);
        Assert.True(panArea.activeSelf);
        Assert.False(mouse.isLife);
        Assert.Equal(0f, nell.transform.position.x, 3);
        Assert.True(nell.isGetPan && nell.itemButton[2].activeSelf);
        Seconds(1);
        Assert.False(panArea.activeSelf || panAnim.activeSelf);
        Assert.True(nell.transform.position.x > 0.5f);

        // Facing right, her hit area (a child 1 unit in front) mirrors to her right.
        Host.Release(KeyCode.D);
        // A second target 1.6 units to her right, which is hit only because the held D turned her
        // right.
        IsLifeCheck right = Add<IsLifeCheck>("Mouse");
        right.transform.position = nell.transform.position + new Vector3(1.6f, 0, 0);
        right.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        Tap(KeyCode.J);
        Seconds(0.2f);
        Assert.False(right.isLife);
    }
}
