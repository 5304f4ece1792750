using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first character waits 1 s, then one step follows every 0.04 s, about 25 steps per second.
/// </summary>
public class TextTypeShowScript : MonoBehaviour
{
    //打字计数
    [SerializeField] private int typeCount;
    //读入屏幕的文本
    [SerializeField] private string readInformation;
    //显示文本块
    [SerializeField] private Text text;
    //是否开始逐字出现文本
    [SerializeField] private bool isType;
    //逐字显示文本频率
    [SerializeField] private float time = 1f;

    void Start()
    {
        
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
            time -= 1f * Time.deltaTime;
            if (time <= 0 && typeCount < readInformation.Length)
            {
                //[CN]加入单字
                //[JP]シングルワード追加
                //[EN]Single word added
                text.text += readInformation[typeCount];
                typeCount++;
                time = 0.04f;
                // With language 0 each step adds two characters, about 50 per second. The length
                // check stops an odd-length text from reading past its end.
                if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length)
                {
                    //[CN]V调整平假名系统
                    //[JP]V調整平仮名システム
                    //[EN]V Adjust hyperkana system
                    text.text += readInformation[typeCount];
                    typeCount++;
                }
            }
            //[CN]关闭逐字显示系统
            //[JP]ワンバイワン表示システムを閉じる
            //[EN]Turn off one-by-one display system
            if (typeCount == readInformation.Length)
            {
                isType = false;
            }
        }
    }
}
