/*
 * Runs a scripted sequence as a small state machine: partNumber holds the current step, and the
 * isPart flags gate which step may advance. Entering the trigger starts it by taking move and jump
 * control from the player object. Update then walks the player to x 20, freezes it there and opens
 * the first dialogue. Each later step waits for talkBoxGroup.isShow to turn false before it plays
 * a sound, shows a prompt or slides in a panel chosen by language. Later steps run on Invoke
 * timers, ending with the second dialogue group opening.
 */
using UnityEngine;
using DG.Tweening;
public class BrokeNellScript : MonoBehaviour
{
    [SerializeField]
    private int partNumber;//关卡几
    [SerializeField]
    private bool[] isPart;//true是第几
    [SerializeField]
    private GameObject nell;
    /// <summary>
    /// Indexed 0–7: 0 is a prompt toggled on and off, 1 is a panel moved up, 2–4 are one per
    /// Language value, 5 and 6 carry AudioSources, and 7 is hidden when the sequence starts.
    /// </summary>
    [SerializeField]
    private GameObject[] targetObj;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup,talkBoxGroupDown;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(isPart[0]==true&&partNumber == 0)
        {
            if (nell.transform.position.x < 20)
            {
                // Pushes the player right at 14 units/s and keeps its vertical speed, until x
                // reaches 20.
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(14, nell.GetComponent<Rigidbody2D>().velocity.y);
                print(nell.transform.position.x);
            }
            else if (nell.transform.position.x >= 20)
            {
                nell.GetComponent<Nell_Script>().isLeftButtonPush = false;
                nell.GetComponent<Nell_Script>().isRightButtonPush = false;
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, nell.GetComponent<Rigidbody2D>().velocity.y);
                nell.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                nell.transform.localScale = new Vector3(1, 1, 1);
                // Snaps to exactly x 20, so any overshoot from the last frame is removed before X
                // is frozen.
                nell.transform.position = new Vector3(20,nell.transform.position.y,nell.transform.position.z);
                partNumber = 1;
                MessageBoxShowPart2();
            }
        }
        // Waits for the dialogue opened by MessageBoxShowPart2 to close. partNumber changes at
        // once, so this block does not fire again while the one-second Invoke is pending.
        if(partNumber == 1 && isPart[1] == true&&!talkBoxGroup.isShow)
        {
            targetObj[5].GetComponent<AudioSource>().Play();
            partNumber = 2;
            Invoke("MessageBoxShowPart3", 1);
        }
        if(partNumber == 2 && isPart[2] == true&&!talkBoxGroup.isShow)
        {
            partNumber = 3;
            targetObj[0].active = true;
        }
        if(partNumber == 3 && isPart[2] == true)
        {
            // Either key ends step 3; PhoneUIShow makes the same change for callers outside this
            // key check.
            if (Input.GetKeyDown(KeyCode.J)|| Input.GetKeyDown(KeyCode.X))
            {
                partNumber = 4;
                isPart[2] = false;
                isPart[3] = true;
                targetObj[0].active = false;
            }
        }
        if(partNumber == 4 && isPart[3] == true&&!talkBoxGroup.isShow)
        {
            partNumber = 5;
            targetObj[1].GetComponent<RectTransform>().DOMoveY(298, 1f);
            // Only the panel that matches a stored Language of 0, 1 or 2 is shown; any other value
            // shows none.
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                targetObj[2].active = true;
            }
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                targetObj[3].active = true;
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                targetObj[4].active = true;
            }
        }
        // This runs in the same frame that step 4 finishes, because isPart[3] is still true.
        // Clearing it keeps NewMessage from being scheduled more than once.
        if(partNumber == 5 && isPart[3] == true)
        {
            isPart[3] = false;
            isPart[4] = true;
            Invoke("NewMessage", 2);
        }
    }

    public void MessageBoxShowPart2()
    {
        talkBoxGroup.isShow = true;
        isPart[1] = true;
        isPart[0] = false;
        targetObj[0].active = false;
        talkBoxGroup.ReadButton("T-S1-1");
    }
    public void MessageBoxShowPart3()
    {
        talkBoxGroup.isShow = true;
        isPart[2] = true;
        isPart[1] = false;
        targetObj[0].active = false;
        talkBoxGroup.ReadButton("T-S1-2");
    }
    private void NewMessage()
    {
        targetObj[6].GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            targetObj[2].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            targetObj[3].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            targetObj[4].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        Invoke("TalkBoxDownShow", 2);
    }
    private void TalkBoxDownShow()
    {
        talkBoxGroupDown.isShow = true;
        talkBoxGroupDown.ReadButton("T-S2-1");
    }
    public void PhoneUIShow()
    {
        partNumber = 4;
        isPart[2] = false;
        isPart[3] = true;
        targetObj[0].active = false;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Only an entry while partNumber is 0 starts the sequence. The trigger collider is then
        // turned off, so it cannot restart.
        if (collision.name == "Nell")
        {
            if (partNumber == 0)
            {
                isPart[0] = true;
                collision.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
                collision.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
                GetComponent<BoxCollider2D>().enabled = false;
                targetObj[7].active = false;
            }
            
        }
    }

}
