/*
 * Runs the shopkeeper's dialogue box. ItemSelect records which item was clicked and resets the
 * typing state. Every frame, MessageShow types the matching localized line one character at a
 * time, and LeoAnim plays a talking or idle state depending on whether typing is still in
 * progress. YesButton checks the "coin" preference against the item's price, then either deducts
 * it and grants lives or a shield, or switches to a randomly chosen not-enough-money line; either
 * way it restarts typing on the new message. The fields count, typeTime and isTextShow are the
 * typing state shared by all these methods, and isBuyFinish and isNoMoney choose which message
 * MessageShow types.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopTalkBoxScript : MonoBehaviour
{
    /// <summary>
    /// Item code set by ItemSelect. Codes 1, 2, 3 and 6 have messages and prices here, and any
    /// other value types nothing and buys nothing.
    /// </summary>
    [SerializeField] int itemNumber;
    [SerializeField] bool isTextShow;
    [SerializeField] Text UIText;
    /// <summary>
    /// Index of the next character to append, reset to 0 when a message finishes or a new one
    /// starts.
    /// </summary>
    [SerializeField] int count;
    /// <summary>
    /// Countdown between characters: MessageShow subtracts 100 per second, so each reset to 1.0
    /// allows the next character after about 0.01 s. At 60 fps a frame lowers it by about 1.67, so
    /// in practice one character is added per frame.
    /// </summary>
    [SerializeField] float typeTime = 1.0f;
    /// <summary>
    /// Set by Random.Range(0, 4), which gives 0 to 3 because the integer upper bound is excluded; 1
    /// and 2 pick their own lines, and 0 or 3 fall through to the third line.
    /// </summary>
    private int randomMessage;
    [SerializeField] Animator anim;
    /// <summary>
    /// When true, MessageShow types the thank-you line instead of the item description.
    /// </summary>
    [SerializeField] bool isBuyFinish;
    /// <summary>
    /// When true, MessageShow types the not-enough-money line chosen by randomMessage.
    /// </summary>
    [SerializeField] bool isNoMoney;
    [SerializeField] GameObject YesButtonObject;

    [SerializeField] AudioSource yesButtonSound;
    [SerializeField] AudioSource noButtonSound;
    [SerializeField] AudioSource errorSound;

    private int isBuyShield;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Typing runs before the animation choice, so a message that finishes this frame already
        // gets the idle state.
        MessageShow();
        LeoAnim();
    }

    /// <summary>
    /// Called from ShopItem.ItemClick with the clicked item's number. It clears both result flags
    /// so the item description is typed again from its first character, and it shows the Yes button
    /// again after the shield or result paths hid it.
    /// </summary>
    public void ItemSelect(int number)
    {
        itemNumber = number;
        isTextShow = true;
        isNoMoney = false;
        isBuyFinish = false;
        count = 0;
        UIText.text = "";
        YesButtonObject.active = true;
    }

    /// <summary>
    /// Plays "UILeo" while isTextShow is true, which means a message is still being typed, and
    /// "UILeoIdle" once MessageShow clears it.
    /// </summary>
    void LeoAnim()
    {
        if (isTextShow == true)
        {
            anim.Play("UILeo");
        }
        else
        {
            anim.Play("UILeoIdle");
        }
    }

    /// <summary>
    /// Every branch follows the same pattern: build the message for the current state and language,
    /// append name[count] when the countdown has run out, and when count reaches the length clear
    /// isTextShow and reset count. An unrecognised language code leaves name empty, so typing ends
    /// at once with nothing shown.
    /// </summary>
    void MessageShow()
    {
        // The countdown keeps falling while nothing is typed, so the first character of a newly
        // started message appears on the next frame.
        typeTime -= (100f * Time.deltaTime);

        // 尾巴售价25,也显示在"YesButton"上
        if (isBuyFinish == false && isNoMoney == false)
        {
            // The item descriptions run only until YesButton sets a result flag; after that, the
            // result sections below take over.
            if (itemNumber == 1)
            {
                string name = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name = "The tail will get you 1up,do you want\nto buy? Only costs 25.";
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "这尾巴能给你加条命,买不买?\n就卖25金币";
                }

                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "尾が1個付いてきますよ。買っていきますか? 費用25 ";
                }

                // A character is added only when characters remain, typing is active and the
                // countdown has expired. For a 10-character message, count climbs from 0 to 9 with
                // one append each time, then at 10 the else branch stops typing. Afterwards count
                // is 0 but isTextShow is false, so neither branch acts until typing is started
                // again.
                if (count < name.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += name[count];
                    count++;
                    typeTime = 1.0f;
                }
                else if (count >= name.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }

            // 尾巴组售价100,也显示在"YesButton"上
            if (itemNumber == 2)
            {
                string name = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name =
                    "Tails in groups of 5, cost 100. We\nhave a discount. Do you like?";
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "一组尾巴5只装,100金币,这已经是折后价了.你感兴趣吗?";
                }

                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "多く買って一つのしっぽで5つのセットを入れます。100のお金はもう割引価格です。興味がありますか？";
                }

                if (count < name.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += name[count];
                    count++;
                    typeTime = 1.0f;
                }
                else if (count >= name.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }


            // 护盾售价300,也显示在"YesButton"上
            if (itemNumber == 3)
            {
                // A Shield value of 0 means none is owned, so the 300-coin offer is typed; any
                // other value types the already-owned line instead.
                if (PlayerPrefs.GetInt("Shield") == 0)
                {
                    string name = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        name =
                        "Special shield for the boss.Price 300,You can resist one damage\nDo you want it?";
                    }
                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        name = "对战Boss用的特殊护盾，价值300，可以抵挡一次伤害\n想要吗？";
                    }
                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        name = "対戦ボス用の特殊シールドは300価値があり、一回のダメージを防ぐことができます。\n欲しいですか？";
                    }

                    if (count < name.Length && isTextShow == true && typeTime <= 0)
                    {
                        UIText.text += name[count];
                        count++;
                        typeTime = 1.0f;
                    }
                    else if (count >= name.Length)
                    {
                        isTextShow = false;
                        count = 0;
                    }
                }
                else
                {
                    string name = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        name =
                        "You already have a shield. There's no need to buy any more.";
                    }

                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        name = "你已经有护盾了，没必要再买了。";
                    }

                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        name = "もう盾があります。買う必要がありません。";
                    }

                    if (count < name.Length && isTextShow == true && typeTime <= 0)
                    {
                        UIText.text += name[count];
                        count++;
                        typeTime = 1.0f;
                    }
                    else if (count >= name.Length)
                    {
                        isTextShow = false;
                        count = 0;
                    }

                    // Hidden on every frame of this branch, overriding ItemSelect's re-show, so
                    // the Yes button stays hidden while this line is shown.
                    YesButtonObject.active = false;
                }
            }

            // 免费命,也显示在"YesButton"上
            if (itemNumber == 6)
            {
                // Item 6 is described as setting lives to 99; YesButton overwrites the value
                // rather than adding to it.
                string name = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name =
                    "This is the only benefit of the beta version.Life is 99.\nYou don't have to worry about your life for a while.\nDo you want it? ";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "这是测试版本才有的福利，命数99。\n你可以暂时不用愁没命的事了。\n想要吗？";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "これはテストバージョンならではの福祉です。命数99。\nしばらくは命の心配をしなくてもいいです。\n欲しいですか？";
                }

                if (count < name.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += name[count];
                    count++;
                    typeTime = 1.0f;
                }
                else if (count >= name.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }
        }

        // 购买成功显示
        if (isBuyFinish == true)
        {
            // Reached after a successful purchase. YesButton already cleared the text and count,
            // so the thank-you line types from the start.
            string name = "";
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                name = "Thank you.";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                name = "多谢惠顾.";
            }
            
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                name = "ありがとうございました ";
            }


            if (count < name.Length && isTextShow == true && typeTime <= 0)
            {
                UIText.text += name[count];
                count++;
                typeTime = 1.0f;
            }
            else if (count >= name.Length)
            {
                isTextShow = false;
                count = 0;
            }
        }

        // 没钱购买显示
        if (isNoMoney == true)
        {
            // randomMessage was fixed by YesButton, so the same line is rebuilt each frame rather
            // than picked again mid-message.
            string name = "";
            if (randomMessage == 1)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name = "You don't have enough money, sorry.";
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "你得多带点钱过来,抱歉.";
                }
                
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "もっとお金を持ってきてください。すみません。";
                }
            }
            else if (randomMessage == 2)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name = "You need more money, first.";
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "首先你的钱得够啊.";
                }
                
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "まずお金が足りますね。";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    name =
                         "We would not do business at a loss,\nyou know.";
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    name = "我可从来不做赔本买卖,懂吗.";
                }
                
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    name = "損な商売はしたことがありません。分かりますか.";
                }
            }


            if (count < name.Length && isTextShow == true && typeTime <= 0)
            {
                UIText.text += name[count];
                count++;
                typeTime = 1.0f;
            }
            else if (count >= name.Length)
            {
                isTextShow = false;
                count = 0;
            }
        }
    }

    /// <summary>
    /// Every item follows the same shape. If "coin" covers the price, it deducts the price, grants
    /// the reward, sets isBuyFinish and plays the yes sound; otherwise it sets isNoMoney, picks a
    /// message and plays the error sound. Both paths clear the text and count, set isTextShow so
    /// MessageShow types the result, and hide the Yes button. For example, with 30 coins item 1
    /// leaves 5 coins and one more life, while with 20 coins nothing changes but the message.
    /// </summary>
    public void YesButton()
    {
        if (itemNumber == 1)
        {
            // GetInt returns 0 for a missing key, so with no saved "coin" every paid item takes
            // the not-enough-money path.
            if (PlayerPrefs.GetInt("coin") >= 25)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 25);
                // A missing "life" key also reads as 0, so a first single tail leaves life at 1.
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 1);

                UIText.text = "";
                count = 0;
                // Each path sets only one of the two result flags, and ItemSelect clears both
                // before the next item.
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }

        if (itemNumber == 2)
        {
            if (PlayerPrefs.GetInt("coin") >= 100)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 100);
                // The group gives 5 lives for 100 coins, against 125 for five single tails at 25
                // each.
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 5);

                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }

        if (itemNumber == 3)
        {
            if (PlayerPrefs.GetInt("coin") >= 300)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 300);
                // Shield is set to 1 rather than incremented, and MessageShow treats any nonzero
                // value as already owned.
                PlayerPrefs.SetInt("Shield", 1);

                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }

        if (itemNumber == 6)
        {
            // Item 6 deducts nothing. Its check only needs a coin count of 0 or more, and life is
            // overwritten with 99 whatever it was before.
            if (PlayerPrefs.GetInt("coin") >= 0)
            {
                PlayerPrefs.SetInt("life", 99);

                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }
    }

    /// <summary>
    /// Deactivating this object also stops its Update, so the idle state is played here directly
    /// instead of through LeoAnim.
    /// </summary>
    public void NoButton()
    {
        this.gameObject.active = false;
        anim.Play("UILeoIdle");
        noButtonSound.Play();
    }
}
