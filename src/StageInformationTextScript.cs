/*
 * Shows a per-stage introduction on this object's Text. Every frame, Update matches the
 * stageNumber string against "1-1" to "1-5" and calls the matching method, which writes the
 * English, Chinese or Japanese sentence for the current "Language" preference. Because the text is
 * rewritten every frame, a language change made elsewhere appears without reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageInformationTextScript : MonoBehaviour
{
    /// <summary>
    /// Must be exactly one of "1-1" through "1-5"; any other value leaves the Text as set in the
    /// editor.
    /// </summary>
    public string stageNumber;
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        // Cached once, and Update needs this object to carry a Text component.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // The checks are separate ifs, but the values differ, so at most one method runs per
        // frame.
        if (stageNumber == "1-1")
        {
            Stage1_1Text();
        }

        if(stageNumber == "1-2")
        {
            Stage1_2Text();
        }

        if (stageNumber == "1-3")
        {
            Stage1_3Text();
        }
        
        if (stageNumber == "1-4")
        {
            Stage1_4Text();
        }

        if (stageNumber == "1-5")
        {
            Stage1_5Text();
        }
    }

    void Stage1_1Text()
    {
        // Language codes are 0 for English, 1 for Chinese and 2 for Japanese, as in the settings
        // panel. Any other code writes nothing, and the previous text stays.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "This is the beginning of your journey.\nIt's where it all started.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "这是你旅途的起点。\n也是一切开始的地方。";
        }
        
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "これはあなたの旅の出発点です。\nまた、すべてが始まる場所です。";
        }
    }

    void Stage1_2Text()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This English line has no line break while the Chinese one has one, so its wrapping
            // depends on the Text component's width.
            text.text = "The dangers of floating clouds are sometimes not ahead, and they often come from the head.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "浮云之地的危险有时不在前方，\n它们往往来自头上。";
        }
        
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "雲が浮かぶ土地の危険は時々前方にないし、頻繁に頭から来る。";
        }
    }

    void Stage1_3Text()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "The apples here are protected by the god of fruit, please move forward carefully.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "这里的苹果受到了果神的加护，请小心前行。";
        }
        
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "ここのリンゴは果樹の神に守されていますので、気をつけてください。";
        }
    }

    void Stage1_4Text()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "This is the road to promotion,\n Many people have been promoted here.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "这里是晋升之路,\n许多人在这里获得了晋升.";
        }
        
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "ここが升進の道です。\n多くの人がここで升進しています";
        }
    }

    void Stage1_5Text()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "The doctor was in a hurry to find you to settle the bill, on the grounds that you had used his equipment without permission.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "博士气急败坏的想要找你算账，理由是因为你擅自动用了他的设备。";
        }
        
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "博士は、あなたが彼の機器を無断で使用したという理由で、あなたのアカウントをカウントするためにあなたを探しています。";
        }
    }
}
