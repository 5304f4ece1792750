/*
 * Builds the shop panel, its talk box with Leo's animator and the coin and life counters, then
 * drives purchases through ShopItem and ShopTalkBoxScript. Prices and stock live in the
 * PlayerPrefs keys coin, life and Shield. Item numbers pick the goods: 1 is one tail, 2 is five
 * tails, 3 is the shield and 6 is free lives. The talk box types its line over time while Leo's
 * animation switches from talking to idle.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The shop: panel, Leo's pitch, buying lives and the shield, refusals; the shield's extra hp.
public class ShopTests : SceneTest
{
    /// <summary>
    /// A refused purchase may show any of these three lines, so the tests check membership, not one
    /// text.
    /// </summary>
    static readonly string[] Refusals = { "You don't have enough money, sorry.", "You need more money, first.", "We would not do business at a loss,\nyou know." };
    ShopButtonScript shop;
    GameObject panel, box, yes;
    ShopTalkBoxScript talk;
    Animator leo;
    Text line, coin, life;

    void BuildShop()
    {
        panel = UiImage("ShopPanel");
        panel.SetActive(false);
        shop = Add<ShopButtonScript>("ShopButton");
        Host.Set(shop, "fade", Make("Fade", null, typeof(RectTransform), typeof(Image), typeof(FadeInOutScript)).GetComponent<FadeInOutScript>());
        // Host.Set returns the component, which lets calls chain and lets Item return its result.
        Host.Set(Host.Set(Host.Set(shop, "shopPanel", panel), "yesButton", Add<AudioSource>("Yes")), "noButton", Add<AudioSource>("No"));
        box = UiImage("MessageBox", panel.transform);
        box.SetActive(false);
        talk = box.AddComponent<ShopTalkBoxScript>();
        line = Add<Text>("Line", box.transform);
        leo = Add<Animator>("Leo", box.transform);
        yes = UiImage("YesButton", box.transform);
        foreach (var (field, value) in new (string, object)[] { ("UIText", line), ("anim", leo), ("YesButtonObject", yes),
            ("yesButtonSound", Add<AudioSource>("BuySound")), ("noButtonSound", Add<AudioSource>("NoSound")), ("errorSound", Add<AudioSource>("Error")) })
            Host.Set(talk, field, value);
        coin = Add<Text>("Coin", panel.transform);
        life = Add<Text>("Life", panel.transform);
        // Each counter's mode is its lower-cased name, coin or life, matching the PlayerPrefs keys
        // the tests set.
        foreach (Text t in new[] { coin, life })
            Host.Set(Host.Set(t.gameObject.AddComponent<UI_NumberShow>(), "mode", t.name.ToLower()), "text", t);
        // One frame lets the new scripts start before a test opens the shop.
        EngineLoop.Frame();
    }

    ShopItem Item(int number)
    {
        ShopItem item = Add<ShopItem>("Item" + number, panel.transform);
        Host.Set(Host.Set(Host.Set(item, "itemNumber", number), "messageBox", box), "shoptbc", talk);
        return Host.Set(item, "clickButtonSound", Add<AudioSource>("Click"));
    }

    /// <summary>
    /// Checks the state on Leo's base layer, layer 0.
    /// </summary>
    bool LeoPlays(string state) => leo.GetCurrentAnimatorStateInfo(0).IsName(state);

    [Fact]
    public void TailIsBoughtWithEnoughCoinsAndRefusedWithTooFew()
    {
        PlayerPrefs.SetInt("coin", 30);
        PlayerPrefs.SetInt("life", 2);
        BuildShop();
        ShopItem tail = Item(1);
        shop.ShopButton();
        Assert.True(panel.activeSelf);

        // At 0.25 s the box is open with Leo talking and the line only partly typed; about two
        // seconds later the full line shows and Leo is idle.
        tail.ItemClick();
        Seconds(0.25f);
        Assert.True(box.activeSelf && LeoPlays("UILeo"));
        Assert.StartsWith("The tail", line.text);
        Seconds(2);
        Assert.Equal("The tail will get you 1up,do you want\nto buy? Only costs 25.", line.text);
        Assert.True(LeoPlays("UILeoIdle"));
        Assert.Equal("30", coin.text);

        // Buying costs 25: coins 30 - 25 = 5 and lives 2 + 1 = 3. The Yes button hides and both
        // counters update.
        talk.YesButton();
        Seconds(1);
        Assert.Equal(5, PlayerPrefs.GetInt("coin"));
        Assert.Equal(3, PlayerPrefs.GetInt("life"));
        Assert.Equal("Thank you.", line.text);
        Assert.False(yes.activeSelf);
        Assert.Equal("5", coin.text);
        Assert.Equal("3", life.text);

        // With 5 coins, less than 25, a second try is refused and neither key changes.
        tail.ItemClick();
        Assert.True(yes.activeSelf);
        talk.YesButton();
        Seconds(1);
        Assert.Contains(line.text, Refusals);
        Assert.False(yes.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("coin"));
        Assert.Equal(3, PlayerPrefs.GetInt("life"));

        // No closes the box, and a second ShopButton call closes the panel.
        talk.NoButton();
        Assert.False(box.activeSelf);
        shop.ShopButton();
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void FiveTailsShieldOnceAndFreeLives()
    {
        // Language 1 switches the shop lines to that language.
        PlayerPrefs.SetInt("Language", 1);
        PlayerPrefs.SetInt("coin", 99);
        BuildShop();
        ShopItem five = Item(2), shield = Item(3), free = Item(6);
        shop.ShopButton();
        five.ItemClick();
        Seconds(1);
        Assert.Equal("一组尾巴5只装,100金币,这已经是折后价了.你感兴趣吗?", line.text);
        // Five tails cost 100, so 99 coins are refused with nothing spent.
        talk.YesButton();
        Assert.Equal(99, PlayerPrefs.GetInt("coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("life"));
        // With 400 coins: 400 - 100 = 300 coins and 0 + 5 = 5 lives.
        PlayerPrefs.SetInt("coin", 400);
        five.ItemClick();
        talk.YesButton();
        Assert.Equal(300, PlayerPrefs.GetInt("coin"));
        Assert.Equal(5, PlayerPrefs.GetInt("life"));

        // The shield takes all 300 coins and sets Shield to 1.
        shield.ItemClick();
        talk.YesButton();
        Assert.Equal(0, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Shield"));
        Seconds(1);
        Assert.Equal("多谢惠顾.", line.text);
        // With Shield already 1, the shop refuses and hides the Yes button.
        shield.ItemClick();
        Seconds(1);
        Assert.Equal("你已经有护盾了，没必要再买了。", line.text);
        Assert.False(yes.activeSelf);

        // The free item sets lives to 99, and FreeLifeClick brings 1 back up to 99.
        free.ItemClick();
        talk.YesButton();
        Assert.Equal(99, PlayerPrefs.GetInt("life"));
        PlayerPrefs.SetInt("life", 1);
        free.FreeLifeClick();
        Assert.Equal(99, PlayerPrefs.GetInt("life"));
        shop.ShopClose();
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void ShieldGivesNellOneMoreHp()
    {
        // In the starting scene with no saved shield, Nell gets no extra hp.
        IsLifeCheck plain = Add<IsLifeCheck>("Nell");
        Host.Set(Add<ShieldCheck>("ShieldCheck"), "isLifeCheck", plain);
        EngineLoop.Frame();
        Assert.Equal(0, plain.hp);

        // In build index 7 with Shield saved as 1, ShieldCheck gives one extra hp.
        Application.LoadLevel(7);
        EngineLoop.Frame();
        PlayerPrefs.SetInt("Shield", 1);
        IsLifeCheck nell = Add<IsLifeCheck>("Nell");
        Host.Set(Add<ShieldCheck>("ShieldCheck"), "isLifeCheck", nell);
        EngineLoop.Frame();
        Assert.Equal(1, nell.hp);
    }
}
