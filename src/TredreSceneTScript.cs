/*
 * Runs Tredre's scripted hurt sequence from the animator's current state and the isLife flag of an
 * IsLife component, with part as the step. Each hit clears isLife, a hurt animation plays, and
 * isLife is set back to true so the next hit shows. Update also turns the IsLife collider on and
 * off from Nell's vertical velocity. It locks Nell and the signs while the talk box it opened is
 * on screen.
 */
using UnityEngine;

public class TredreSceneTScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public string trainNumber;
    private bool isActive;
    private bool isButtonCanShow;
    [SerializeField] private IsLifeCheck isLife;
    public int part;
    [SerializeField] private Animator animator;
    private AnimatorStateInfo animStateInfo;
    [SerializeField] private GameObject[] sigh;
    // Start is called before the first frame update
    void Start()
    {
        // Dialogue key passed to ReadButton; it becomes "T-T8-1" at the second hit, which itself
        // opens no box.
        trainNumber = "T-T7-1";
    }

    // Update is called once per frame
    void Update()
    {
        // Read once per frame, so a Play call below shows up in this state only on the next frame.
        animStateInfo = animator.GetCurrentAnimatorStateInfo(0);
        // First hit while lying in P1: swap the two signs, play the hurt animation and open the
        // dialogue.
        if (part == 0 && !isLife.isLife && animStateInfo.IsName("TredreLayNormalP1"))
        {
            sigh[0].active = false;
            sigh[1].active = true;
            animator.Play("TredreHurt");
            ShowBox();
        }
        // Near the end of the hurt clip, move on to P2 and reset isLife so a new hit can be seen.
        if (animStateInfo.normalizedTime > 0.95f && animStateInfo.IsName("TredreHurt") && part == 0)
        {
            animator.Play("TredreLayNormalP2");
            isLife.isLife = true;
            part = 1;
        }
        // Second hit, in P2: only the dialogue key changes here.
        if (part == 1 && !isLife.isLife && animStateInfo.IsName("TredreLayNormalP2"))
        {
            trainNumber = "T-T8-1";
            animator.Play("TredreHurt");
            part = 2;
        }
        if (animStateInfo.normalizedTime > 0.95f && animStateInfo.IsName("TredreHurt") && part == 2)
        {
            animator.Play("TredreLayNormalP3");
            isLife.isLife = true;
            part = 3;
        }
        // After part 3, every hit goes back to part 2, so the hurt clip then P3 repeat without
        // limit.
        if (part == 3 && !isLife.isLife && animStateInfo.IsName("TredreLayNormalP3"))
        {
            animator.Play("TredreHurt");
            part = 2;
        }
        // Any state other than hurt is forced back to P3 while in part 3.
        if (part == 3 && !animStateInfo.IsName("TredreHurt"))
        {
            animator.Play("TredreLayNormalP3");
        }

        //[CN]管理下落的触发器
        //[JP]落下するトリガーを管理する
        //[EN]Manages the falling trigger
        if (nell.gameObject.GetComponent<Rigidbody2D>().velocity.y < 0 && !talkBoxGroup.isShow)
        {
            // The collider is on only while Nell moves downward and no talk box shows.
            isLife.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            isLife.GetComponent<BoxCollider2D>().enabled = false;
        }


        // isActive is set only by ShowBox, so this lock applies just to boxes opened here. On the
        // first frame the box is closed, control and sign reading return and isActive clears.
        if(isActive)
        {
            if (talkBoxGroup.isShow)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
                // Both signs stop being readable while this dialogue is open.
                sigh[0].GetComponent<SighScript2>().isCanRead = false;
                sigh[1].GetComponent<SighScript2>().isCanRead = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
                sigh[0].GetComponent<SighScript2>().isCanRead = true;
                sigh[1].GetComponent<SighScript2>().isCanRead = true;
            }
            if (talkBoxGroup.isShow == false)
            {
                isTalkBoxShow = false;
                isActive = false;
            }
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
}
