using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Talk zone: walking into the trigger opens the dialogue once, and J or Z opens it again while the
/// player stands inside. While the dialogue shows, the player's controls stay locked.
/// </summary>
public class talkBoxScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public string trainNumber;
    private bool isActive;
    private bool isButtonCanShow;
    [SerializeField] private string actionNumber;
    [SerializeField] private GameObject[] targetObject;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // isActive marks dialogue opened by this script, so it only touches Nell's controls for
        // its own dialogue.
        if (isActive)
        {
            if (talkBoxGroup.isShow)
            {
                // Applied every frame while the box shows, and held directions are cleared so Nell
                // does not keep walking behind the box.
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
            }
            // Runs in the same frame as the unlock above, so controls are restored once and
            // OverShowCheck runs once per showing.
            if (talkBoxGroup.isShow == false)
            {
                isTalkBoxShow = false;
                isActive = false;
                OverShowCheck();
            }
        }
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.Z) && !talkBoxGroup.isShow)
        {
            // Opens only while the player is inside the trigger and no box is already shown.
            if (isButtonCanShow && !talkBoxGroup.isShow)
            {
                ShowBox();
            }
        }
    }

    /// <summary>
    /// [CN]检测事件后续
    /// [JP]後の出来事が起こったかどうか確認する
    /// [EN]Detects if an event has occurred afterward
    /// </summary>
    public void OverShowCheck()
    {
        // For "1-Boss-1", targetObject needs at least three entries: [0] with
        // BossBangActionScript, [1] and [2] with AudioSource.
        if (actionNumber == "1-Boss-1")
        {
            targetObject[0].GetComponent<BossBangActionScript>().actionNumber = 1;
            targetObject[1].GetComponent<AudioSource>().Play();
            targetObject[2].GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// [CN]让对话发送，对脚本对于对话框属性修改
    /// [JP]対話を送信させ、スクリプトで対話ボックスの属性を変更する
    /// [EN]Make the dialog send, modify the script for the dialog box properties
    /// </summary>
    public void ShowBox()
    {
        //[CN]谈话框激活
        //[JP]トークボックスの起動
        //[EN]Talk box activation
        isActive = true;
        //[CN]显示谈话框
        //[JP]トークボックスの表示
        //[EN]Displays the talk box
        talkBoxGroup.isShow = true;
        //[CN]刷新谈话框文字内容，让其对应
        //[JP]トークボックスの文字内容を更新し、対応させます
        //[EN]Refresh the talk box text content to match
        talkBoxGroup.ReadButton(trainNumber);
    }

    //[CN]碰撞启动一些脚本模块
    //[JP]衝突はいくつかのスクリプトモジュールを起動する
    //[EN]Collision starts some script module
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //谈话框激活
        isActive = true;
        //显示谈话框
        talkBoxGroup.isShow = true;
        //刷新谈话框文字内容，让其对应
        talkBoxGroup.ReadButton(trainNumber);
        // The collider is turned off so walking in opens this dialogue only once.
        GetComponent<BoxCollider2D>().enabled = false;
    }

    //[CN]按键启动谈话框和公式
    //[JP]対話ボックスと公式を起動する
    //[EN]Open the talk box and the formula
    private void OnTriggerStay2D(Collider2D collision)
    {
        //[CN]按键启动
        //[JP]ボタンを起動させる
        //[EN]Key start
        isButtonCanShow = true;
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        isButtonCanShow = false;
    }
}
