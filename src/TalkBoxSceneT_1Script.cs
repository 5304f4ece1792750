using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types readInformation into text one character at a time once isType is set from outside.
/// </summary>
public class TalkBoxSceneT_1Script : MonoBehaviour
{
    //是否开始逐字出现文本
    public bool isType;
    //打字计数
    [SerializeField] private int typeCount;
    //读入屏幕的文本
    [SerializeField] private string readInformation;
    //显示文本块
    [SerializeField] private Text text;
    //逐字显示文本频率
    [SerializeField] private float time = 1f;

    /// <summary>
    /// Language 0, 1 and 2 each pick a line; any other value keeps the text set in the Inspector.
    /// </summary>
    void Start()
    {
        //[CN]判定语言以显示文字
        //[JP]文字を表示するかどうかを判定する
        //[EN]If the word needs to be displayed, judgment
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I........................";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "老娘........................";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "わたし......................";
        }
    }

    void Update()
    {
        //[CN]检测是否可以开始逐字显示
        //[JP]テキストを徐々に表示し始められるかどうかを検出する
        //[EN]Detects whether the text can start to be displayed one by one
        if (isType)
        {
            //[CN]计时器开始
            //[JP]タイマー開始
            //[EN]Timer start
            time -= 3f * Time.deltaTime;
            // time starts at 1 and drops 3 per second, so typing starts after about 0.33 s; time
            // is never reset, so after that one character is added every frame.
            if (time <= 0 && typeCount < readInformation.Length)
            {
                //[CN]加入单字
                //[JP]シングルワード追加
                //[EN]Single word added
                text.text += readInformation[typeCount];
                typeCount++;
            }
            //[CN]关闭逐字显示系统
            //[JP]ワンバイワン表示システムを閉じる
            //[EN]Turn off one-by-one display system
            if (typeCount == readInformation.Length)
            {
                // Checked whether or not a character was added this frame, so an empty text stops
                // the loop on the first frame isType is set.
                isType = false;
            }
        }
    }
}
