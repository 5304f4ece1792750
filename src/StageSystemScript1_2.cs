/*
 * Runs the end of stage 1-2 the same way as stage 1-1, with its own thresholds (walk to x
 * 287.8976, scroll slows below 257.7407) and the dialogues "1-2-1" and "1-2-2". It adds a trap
 * group that is hidden during the walk, a cooldown image refilled each frame, and two launcher
 * animators. It also adds two extra rockets, one of which is placed over the aim at aimGroup[3]
 * every tenth shot. At the end, all aims are disabled and the camera maximum is snapped to 0. The
 * clear flag is then saved, the music fades and the timed return to scene 1 follows.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StageSystemScript1_2 : MonoBehaviour
{
    public bool isClear;
    public Rigidbody2D playerRigidbody2D;
    [SerializeField]
    private AudioSource audioSourceBGM;
    [SerializeField]
    private AudioSource audioSourceBGM2;
    [SerializeField]
    private GameObject clearSound;
    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private bool isPlayerMove;
    private bool isAwardStart;
    [SerializeField]
    private CameraFollow cameraFollow;
    [SerializeField]
    private GameObject rocketButton;
    [SerializeField]
    private GameObject rocketObj;
    [SerializeField]
    private GameObject cameraObj;
    [SerializeField]
    private GameObject[] mouseGroup;
    //火箭炮系列变量
    [SerializeField]
    private GameObject[] rocket;
    [SerializeField]
    private GameObject rocketGroup;
    [SerializeField]
    private int rocketGroupNumber;
    [SerializeField]
    private bool isFire;
    [SerializeField]
    private GameObject[] aimGroup;

    private float rocketTime;
    //场景触发火箭炮
    [SerializeField]
    private GameObject trapGroup;
    private bool isBGMStart;

    public StageClearTextScript[] stageClearText;
    [SerializeField]
    private FadeInOutScript fade;
    private bool isFadeing;
    private bool isOver;
    private bool isSoundLower;
    [SerializeField]
    private Image image;
    [SerializeField]
    private AudioSource launchSound;
    [SerializeField]
    private GameObject eyestar;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;

    public bool isGetAmmoBox;//判定是否获得岩浆炮送的子弹
    private bool isRocketLauncherOpen;
    [SerializeField]
    private AudioSource[] rocketEffect;
    [SerializeField]
    private Animator[] rocketAnim;//0：第二步平台   1：第三步岩浆炮
    private void Start()
    {
        // Start fills indices 0 to 19 only. RocketLauncher also uses rocket[20] and rocket[21], so
        // the serialized array must hold at least 22 entries with those two assigned.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }
    public void RocketLauncher()
    {

        if (rocketTime < 0 && isFire)
        {
            // Shots land at camera x plus 7 to 12, since the integer Random.Range excludes 3.
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + Random.Range(-3, 3), 10, 0));
            rocketGroupNumber += 1;
            // The counter already points past the fired rocket here, so it is the 10th shot that
            // triggers this. rocket[21] is stopped and set at y 10.2 over aimGroup[3], and a
            // launch sound plays.
            if (rocketGroupNumber == 10)//取第十发炮弹作为击爆目标
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
            }
            if (rocketGroupNumber >= 20)
            {
                // rocketGroupNumber is 20 at this point, so rocket[20] is the one moved before the
                // index wraps to 0. Together with rocket[21] at 10, this places one aimed rocket
                // every 10 shots.
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
                rocketGroupNumber = 0;
                
            }
            rocketTime = 0.12f;
        }
    }
    public void RocketButtonPress()
    {
        isFire = true;
    }
    public void RocketButtonRelease()
    {
        isFire = false;
    }
    private void ButtonCDRecover()
    {
        // Raises the fill by 0.8 per second, so an empty image refills in 1.25 s; nothing in this
        // class lowers it.
        if(image.fillAmount < 1)
        {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }
    private void Update()
    {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();
        ButtonCDRecover();
        //播放剧情
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 287.8976f && !talkBoxGroup.isShow)
        {
            playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);
            // The trap group is switched off on every walking frame, so it is off while the player
            // is walked toward the launcher.
            trapGroup.active = false;
        }
        //打开投掷炮后若未停下则播放剧情
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 284f && isGetAmmoBox && !isTalkBoxShow)//获得弹药箱
        {
            // isTalkBoxShow is never cleared in this class, so this "1-2-1" dialogue and the
            // "1-2-2" one below exclude each other; the launcher animations start only through the
            // latter.
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-2-1");
        }
        //在剧情播放完后解除私人通道的命令并提示，开始攻击
        if (playerRigidbody2D.transform.position.x >= 287.8785f && !isTalkBoxShow )
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-2-2");//炮塔已激活，时刻小心
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

            rocketAnim[0].Play("RocketLauncher1_2");
            rocketAnim[1].Play("RocketLauncher2_2");
            rocketEffect[0].Play();

        }

        //播放动画到一半： 镜头向左移动，炮台敲打
        if (playerRigidbody2D.transform.position.x >= 287.8785f && cameraFollow.maxXAndY.x > 257.7407f && isTalkBoxShow && !talkBoxGroup.isShow)
        {

            // isBGMStart limits the music and sound switch to the first frame after the dialogue
            // closes. The scroll then runs at 20 units per second until 257.7407.
            if (!isBGMStart)
            {
                audioSourceBGM2.Play();
                isBGMStart = true;
                mouseGroup[0].active = false;
                mouseGroup[1].active = true;
                rocketEffect[0].Stop();
                rocketEffect[1].Play();
            }
            cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 20 * Time.deltaTime, cameraFollow.maxXAndY.y);
        }
        if (cameraFollow.maxXAndY.x > 0 && cameraFollow.maxXAndY.x <= 257.7407f)// 镜头左移
        {
            // From 257.7407 down to 0 the rocket button is available and the scroll slows to 8
            // units per second.
            rocketButton.active = true;
            cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 8 * Time.deltaTime, cameraFollow.maxXAndY.y);
        }
        if (cameraFollow.maxXAndY.x <= 0 && !isFadeing && !isOver)//炮台停下后禁用炮台结束关卡（淡出之前的操作）
        {
            isOver = true;
            isFire = false;
            rocketButton.active = false;
            isFadeing = true;
            isSoundLower = true;
            Invoke("TextShow", 2);
            PlayerPrefs.SetInt("StageClear1-2", 1);
            Invoke("FadeIn1", 4);
            Invoke("ReturnMainMenu", 6);
            // Hides every aim, then sets the maximum to exactly 0, since the last frame's step can
            // overshoot below it.
            for (int i = 0; i < aimGroup.Length; i++)
            {
                aimGroup[i].active = false;
            }
            cameraFollow.maxXAndY = new Vector2(0, cameraFollow.maxXAndY.y);
        }
        if (isSoundLower)
        {
            // Lowers this source's own volume by 1.5 times its current value per second, leaving
            // about 22% after one second at a steady frame rate.
            audioSourceBGM2.volume = audioSourceBGM2.volume -  audioSourceBGM2.volume * Time.deltaTime * 1.5f;
        }

    }
    private void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }
    private void FadeIn1()
    {
        fade.FadeIn1();
    }
    private void ReturnMainMenu()
    {
        Application.LoadLevel(1);
    }
    private void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }
    private void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Runs once, because this object's BoxCollider2D is then disabled. PlayerPose at 2.5 s and
        // PlayerMove at 4 s start the scripted walk handled in Update.
        if(collision.name == "Nell")
        {
            isClear = true;
            GetComponent<BoxCollider2D>().enabled = false;
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true;
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4);
            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;

        }
    }
}
