using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Same talk zone as talkBoxScript, but with no follow-up event when the box closes.
/// </summary>
public class TrainingScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public string trainNumber;
    private bool isActive;
    private bool isButtonCanShow;
    private bool isEntered;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Controls are locked and held directions cleared on every frame the box shows. On the
        // frame it closes, controls come back once and isActive is cleared.
        if (isActive)
        {
            if (talkBoxGroup.isShow)
            {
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
            if (talkBoxGroup.isShow == false)
            {
                isTalkBoxShow = false;
                isActive = false;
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

    public void ShowBox()
    {
        //谈话框激活
        isActive = true;
        //显示谈话框
        talkBoxGroup.isShow = true;
        //刷新谈话框文字内容，让其对应
        talkBoxGroup.ReadButton(trainNumber);
    }

    //[CN]碰撞启动一些脚本模块
    //[JP]衝突はいくつかのスクリプトモジュールを起動する
    //[EN]Collision starts some script module
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Walking in opens this dialogue only once; the collider stays on, so J or Z can open it
        // again while the player stands inside.
        if (isEntered)
        {
            return;
        }
        isEntered = true;
        //谈话框激活
        isActive = true;
        //显示谈话框
        talkBoxGroup.isShow = true;
        //刷新谈话框文字内容，让其对应
        talkBoxGroup.ReadButton(trainNumber);
    }
    //[CN]按键启动谈话框和公式
    //[JP]対話ボックスと公式を起動する
    //[EN]Open the talk box and the formula
    private void OnTriggerStay2D(Collider2D collision)
    {
        //[CN]按键启动
        //[JP]ボタンを起動させる
        //[EN]Key start
        // Not while a box shows, so the key that closes the box does not open it again.
        isButtonCanShow = !talkBoxGroup.isShow;
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        isButtonCanShow = false;
    }
}
