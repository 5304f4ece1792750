/*
 * Lets the player read a sign's dialogue by pressing J or X while Nell stands in its trigger.
 * Entering and leaving the trigger set isActive, the read-button prompt and isCanRead. A key press
 * opens the talk box group with talkNumber. While the box is shown, each frame blocks Nell's
 * movement and jumping, and once it closes they are restored.
 */
using UnityEngine;
using UnityEngine.UI;

public class SighScript2 : MonoBehaviour
{
    [SerializeField]
    private GameObject readButton;
    public bool isCanRead;
    [SerializeField]
    private Nell_Script nell;
    public string talkNumber;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    private bool isActive;
    [SerializeField]
    private GameObject[] tarObj;

    void Start()
    {
        nell = GameObject.Find("Nell").GetComponent<Nell_Script>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X))
        {
            if (isCanRead == true && talkBoxGroup.isShow == false)
            {
                ShowBox();
                // The first read of T-TZ-1 moves both this sign and the first target's
                // TrainingScript on to T-TZ-2, so later reads show the follow-up text.
                if(talkNumber == "T-TZ-1")
                {
                    talkNumber = "T-TZ-2";
                    tarObj[0].GetComponent<TrainingScript>().trainNumber = "T-TZ-2";
                }
            }
        }
        // Only a sign Nell is inside touches her controls; signs with isActive false leave them
        // alone while this box is open.
        if (isActive == true)
        {
            if (talkBoxGroup.isShow == true)
            {
                // The direction button flags are cleared as well, so a direction held when the box
                // opened does not keep Nell moving.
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
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isActive = false;
            readButton.active = false;
            isCanRead = false;
        }
    }
    public void ShowBox()
    {
        isCanRead = false;
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton(talkNumber);
    }
    /// <summary>
    /// Re-enables reading after a box closes while Nell is still inside.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell" && talkBoxGroup.isShow == false)
        {
            isCanRead = true;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isActive = true;
            readButton.active = true;
            isCanRead = true;
        }
    }
}
