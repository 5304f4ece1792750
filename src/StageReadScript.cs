/*
 * Shows a localized reading panel and types its text out one character per frame. ReadButtonClick
 * maps readNumber to one of the Text methods. Each Text method picks a string by the integer
 * PlayerPrefs key "Language" (0, 1 or 2), resets the Text component and the counter, hides
 * readButton and sets isType. Update then appends characters until the whole string is shown, and
 * brings readButton back. ReadWinClose hides the panel and stops typing. The start delay held in
 * time counts down only once for the component's lifetime, so only the first reading waits before
 * typing begins.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StageReadScript : MonoBehaviour
{
    /// <summary>
    /// Compared against fixed ids such as "1-1-1" or "T-1" in ReadButtonClick; any other value
    /// makes a click do nothing.
    /// </summary>
    public string readNumber;
    [SerializeField]
    private GameObject readBox;
    [SerializeField]
    private Text text;
    [SerializeField]
    private GameObject readButton;
    /// <summary>
    /// Set by the Text methods and cleared by Update when typing completes or by ReadWinClose;
    /// Update does nothing while it is false.
    /// </summary>
    private bool isType;
    /// <summary>
    /// The full string being typed; it keeps its previous value when Language matches none of 0, 1
    /// or 2.
    /// </summary>
    private string readInformation;
    /// <summary>
    /// Index of the next character of readInformation to append, which also equals the count of
    /// characters already typed after a reset to 0.
    /// </summary>
    private int typeCount;
    /// <summary>
    /// Start delay for typing: Update lowers it by 3 per second and nothing raises it again, so it
    /// reaches 0 after about a third of a second (0.05 per frame, 20 frames at 60 fps) and stays
    /// there for every later reading.
    /// </summary>
    private float time = 1f;
    void Start()
    {
        
    }

    
    void Update()
    {
        if(isType)
        {
            time = time - 3 * Time.deltaTime;
            // Once the delay has run out, exactly one character is added per frame, so typing
            // speed follows the frame rate; at 60 fps a 60-character note takes one second.
            if(time <= 0 && typeCount <readInformation.Length)
            {
                text.text = text.text + readInformation[typeCount];
                typeCount = typeCount + 1;
            }
            // Checked after the append, so the last character and the button appear in the same
            // frame; an empty string finishes at once because 0 equals its length.
            if(typeCount == readInformation.Length)
            {
                readButton.active = true;
                isType = false;
            }
        }
    }
    public void ReadButtonClick()
    {
        // Every branch also requires the panel to be closed, so clicks while a note is open are
        // ignored until ReadWinClose runs. The panel is activated before the text method is
        // called, and at most one branch can match because the ids differ.
        if(readNumber == "1-1-1" && !readBox.active)
        {
            readBox.active = true;
            Text1_1_1();
        }
        if (readNumber == "1-1-2" && !readBox.active)
        {
            readBox.active = true;
            Text1_1_2();
        }
        if (readNumber == "1-1-3" && !readBox.active)
        {
            readBox.active = true;
            Text1_1_3();
        }
        if (readNumber == "1-1-4" && !readBox.active)
        {
            readBox.active = true;
            Text1_1_4();
        }
        if (readNumber == "1-1-5" && !readBox.active)
        {
            readBox.active = true;
            Text1_1_5();
        }


        if (readNumber == "1-2-1" && !readBox.active)
        {
            readBox.active = true;
            Text1_2_1();
        }

        if (readNumber == "1-3-1" && !readBox.active)
        {
            readBox.active = true;
            Text1_3_1();
        }
        if (readNumber == "1-3-2" && !readBox.active)
        {
            readBox.active = true;
            Text1_3_2();
        }
        if (readNumber == "1-3-3" && !readBox.active)
        {
            readBox.active = true;
            Text1_3_3();
        }

        if (readNumber == "T-1" && !readBox.active)
        {
            readBox.active = true;
            TextT_1();
        }

    }
    /// <summary>
    /// Leaves text.text and typeCount as they are; the next Text method resets them, so a closed
    /// note never resumes where it stopped.
    /// </summary>
    public void ReadWinClose()
    {
        readBox.active = false;
        isType = false;
    }
    private void TextT_1()
    {
        // Each language is tested with a separate if rather than else-if, and the reset steps
        // below run after whichever branch matched, or after none.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...Consider using X or J as the interactive buttons...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……考虑使用X或J作为游戏的交互按键……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……[X]や[J]をゲームの交互ボタンとして使うことを考えると……";
        }
        // Clearing text and typeCount before isType is set keeps the new note from being appended
        // to the old one. Hiding readButton keeps it off until the last character is typed.
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Unlike the other notes, the sized header is put into text.text whole and typing resumes
    /// after it, so its size tags are never shown half-typed. Each typeCount equals the character
    /// length of that header: 9 for "&lt;size=60&gt;", 12 for "Announcement", 1 for the newline, 7
    /// for "&lt;/size&gt;" and so on, which gives 92 in English, 48 in Chinese and 56 in Japanese.
    /// Changing a header means recounting its offset.
    /// </summary>
    private void Text1_3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "<size=60>Announcement\n</size>\n<size=40>Please don't throw the flip card into the pit.</size>\n\n(There is a line of small print below)\nIt was so hidden that It took me a long time to find it last time,so I put it back this time with a mark.\n\n-Bang";
            text.text = "<size=60>Announcement\n</size>\n<size=40>Please don't throw the flip card into the pit.</size>";
            typeCount = 92;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "<size=60>公告\n</size>\n<size=40>请不要把翻转卡丢进陷坑里</size>\n\n(这下面有一行小字)\n这东西藏得太隐蔽了，上次找了半天才找到，所以我这次放回去留了一个记号。\n\n—阿邦";
            text.text = "<size=60>公告\n</size>\n<size=40>请不要把翻转卡丢进陷坑里</size>";
            typeCount = 48;
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "<size=60>公告\n</size>\n<size=40>反転カードを陥没穴に落とさないでください</size>\n\n(この下に小さな字が一行あります)\nあまりにも隠しすぎて、前に探して見つけたので、今度は目印を置いておきました。\n\n—ボンフレール";
            text.text = "<size=60>公告\n</size>\n<size=40>反転カードを陥没穴に落とさないでください</size>";
            typeCount = 56;
        }
        

        // No text reset happens here, since text.text and typeCount were set above. A Language
        // outside 0 to 2 would keep whatever the previous note left in both.
        readButton.active = false;
        isType = true;
    }
    private void Text1_3_2()
    {
        
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Orchard fruit has matured, \nplease avoid direct contact with it to prevent its injury.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "果园果实已成熟，请避免直接与其接触,\n以防止其造成伤害.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "果樹果実は成熟し、\nその傷害を防ぐために直接接触を避けてください。";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Apple Garden planting base, please purchase tickets and line up to enter.\nDon't throw away apples and hurt others";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "苹果园种植基地，请购票后排队进入。\n请勿丢弃苹果砸伤他人。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "アップルガーデン植栽ベースは、チケットを購入し、入力するために並んでください。\nリンゴを捨てて他人を傷つけないでください";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This looks like a note left by someone else:\n\nThat the inhabitants of this area are really unfriendly, but in order to move forward, I can only find a way for myself by [stepping on their\nhead].\n\nYes, it's simple. You can just jump and step on their heads.\n\nBut remember, don't be hit directly from the front. Otherwise being hit\nby a fly has nothing to do with me.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这看起来是一条别人留下的笔记:\n\n这片地方的居民可真不友善,但是为了前进,我只能 [踩到他们的头顶] \n上,来为自己找到一条道路.\n\n没错,这动作很简单.你只要会跳,然后踩到他们头顶就行.\n\n但是记住,千万别被他们从正面直接撞到.否则被撞飞了可跟我一点关系都没有.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それは他の誰かが残したメモのように見えるかもしれません:\n\nこの地域の住民は本当に非友好的ですが、前に進むために、私は[彼らの頭を踏んで自分自身のための方法を見つけることができます]と、はい、それは簡単です。あなたはただジャンプして彼らの頭を踏むことができます。しかし、覚えておいてください、正面から直接打たれてはいけません。そうでなければ、ハエに打たれては私とは何の関係もありません。";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Here's another note on the board:\n\nThe lion in that shop made all the money on me.\n\nBut the good news is that I can find a lot of gold coins here, not just on the ground.\n\nAs long as you jump up and over, trust me, you'll soon find your wealth. ";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是板子上的另外一条笔记:\n\n那个商店里的狮子赚走了我身上所有的钱,我现在身无分文了!\n\n不过好消息是我可以在这里找到很多金币,不光是地上的.你看那些 [闪闪发亮] 的砖块了?\n\n只要你 [跳起来顶过去],相信我,你很快就找到财富了. ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "这是板子上的另外一条笔记:\n\n那个商店里的狮子赚走了我身上所有的钱,我现在身无分文了!\n\n不过好消息是我可以在这里找到很多金币,不光是地上的.你看那些 [闪闪发亮] 的砖块了?\n\n只要你 [跳起来顶过去],相信我,你很快就找到财富了. ";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Scrawled notes:\n\nDid you find out the different colors of those guys? They all have\ndifferent personalities.\n\nFor example, the blue guy will only rush forward, while the pink guy will not leave his platform.\n\nAlthough we haven't met yet, I'm sure it will help your adventure\njudgment a little bit.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "字迹潦草的笔记:\n\n你发现那些家伙身上不同的颜色了吗?他们其实都有与众不同的个性.\n\n比如说蓝色的家伙只会一股脑往前冲,而粉红色的却不会离开自己的平台.\n\n虽然我们现在还没见过面,但我相信这会对你的冒险判断有点帮助的.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "字迹潦草的笔记:\n\n你发现那些家伙身上不同的颜色了吗?他们其实都有与众不同的个性.\n\n比如说蓝色的家伙只会一股脑往前冲,而粉红色的却不会离开自己的平台.\n\n虽然我们现在还没见过面,但我相信这会对你的冒险判断有点帮助的.";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "A tattered piece of paper:\n\nWrong!\nI've been fooled by the front! This place is not as safe as it seems.\nIt's full of authorities behind it, and it's going to take your life if you're not careful.\n\nSee that black guy? \nEach of them has their own ideas, and even if they look the same, I can't guess what they're going to do. \n(The rest of the paper was torn off.)";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "一张破烂的纸:\n\n不对劲!\n我一直都被前面的地方给骗了! 这片地方根本就不是看上去的那么安全, \n这后面到处都是机关,而且一不小心就会要了你的命.\n看到那黑色的家伙了吗? \n他们每个都有自己的想法,就算看上去一样,我也猜不出他们会干什么,他们就是来搞\n事的..(剩下的纸被撕掉了..)";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "一张破烂的纸:\n\n不对劲!\n我一直都被前面的地方给骗了! 这片地方根本就不是看上去的那么安全, \n这后面到处都是机关,而且一不小心就会要了你的命.\n看到那黑色的家伙了吗? \n他们每个都有自己的想法,就算看上去一样,我也猜不出他们会干什么,他们就是来搞\n事的..(剩下的纸被撕掉了..)";
        }
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Text1_1_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That guy's imitating me!\n\nRight in front of me, I met a guy who tried to imitate me.\n\nWhen I jump up, he jumps.\n\nBut the key is that I can't get him, if only there's anything that can\nget us off:\n\nAnd I found that there was ......\n(It's not written down in the back)";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个家伙在学我!\n\n就在这前面,我遇到了一个来尝试模仿我的家伙.\n\n当我跳起来的时候,他也会跳起来.\n\n可关键的是我撞不过他啊,要是能有个什么让我们岔开的东西就好了..\n而且我发现就在 [路牌] 边上那有.....\n\n(后面并没有写下去)";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "那个家伙在学我!\n\n就在这前面,我遇到了一个来尝试模仿我的家伙.\n\n当我跳起来的时候,他也会跳起来.\n\n可关键的是我撞不过他啊,要是能有个什么让我们岔开的东西就好了..\n而且我发现就在 [路牌] 边上那有.....\n\n(后面并没有写下去)";
        }

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The shortest note; after the first reading its 22 English characters finish in 22 frames.
    /// </summary>
    private void Text1_2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It's a dead end, fool.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是一条死路,你上当了.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それは行き止まりだ、愚か者";
        }

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
}
