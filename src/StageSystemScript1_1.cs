/*
 * Runs the end of stage 1-1. When the object named "Nell" enters this trigger, the player is
 * frozen, then posed after 2.5 s and walked right after 4 s. Update carries the walk to x 257.53
 * and plays a dialogue through talkBoxGroup. Once the dialogue closes, Update scrolls
 * cameraFollow's maximum x left, first at 20 and below 230 at 8 units per second, while the held
 * rocket button fires pooled rockets near the camera. When that maximum reaches 0, the clear flag
 * is saved, the music fades, and the clear text, fade-in and scene 1 follow at 2, 4 and 6 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class StageSystemScript1_1 : MonoBehaviour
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
    private bool isPlayerMove;
    private bool isAwardStart;
    [SerializeField]
    private CameraFollow cameraFollow;
    [SerializeField]
    private GameObject rocketButton;
    [SerializeField]
    private GameObject rocketObj;
    [SerializeField]
    private GameObject rocketObj2;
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
    private float rocketTime;
    private bool isBGMStart;

    public StageClearTextScript[] stageClearText;
    [SerializeField]
    private FadeInOutScript fade;
    private bool isFadeing;
    private bool isOver;
    private bool isSoundLower;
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
    private Animator rocketAnim;
    [SerializeField]
    private GameObject Achievement1_21Check;
    private void Start()
    {
        // Fills a pool of 20 rockets parked off screen at (-20, 100) under rocketGroup; the
        // serialized rocket array must already hold at least 20 slots.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }
    public void RocketLauncher()
    {

        // rocketTime keeps falling while the button is up, so the first shot after a press is
        // immediate and later ones come every 0.12 s. Random.Range with ints excludes its maximum,
        // so the spawn x is the camera x plus 7 to 12, e.g. 107 to 112 with the camera at 100.
        if (rocketTime < 0 &&  isFire)
        {
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + Random.Range(-3,3), 10, 0));
            rocketGroupNumber += 1;
            // Round-robin reuse: after index 19 the oldest rocket is reinitialized.
            if (rocketGroupNumber >= 20)
            {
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
    private void Update()
    {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();

        // Walks the player right at 6 units per second; an open talk box pauses the walk.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 257.53f && !talkBoxGroup.isShow)
        {
            playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);
        }
        // Both dialogue checks require isTalkBoxShow to be false, and this class never clears it.
        // So whichever of "1-1-1" and "1-1-3" fires first is the only one shown, and the launcher
        // animation and sound below play only if no ammo box was picked up.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 254.53f && isGetAmmoBox && !isTalkBoxShow)//获得弹药箱
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-1-1");
        }


        if (playerRigidbody2D.transform.position.x >= 257.53f && !isTalkBoxShow)
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-1-3");//炮塔已激活，时刻小心
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

            rocketAnim.Play("RocketLauncher1_2");
            rocketEffect[0].Play();

        }
        // Runs only after the dialogue has closed; on the first such frame isBGMStart lets the
        // music, mouse groups and launcher sounds switch once.
        if (playerRigidbody2D.transform.position.x >= 257.53f && cameraFollow.maxXAndY.x > 230 && isTalkBoxShow && !talkBoxGroup.isShow)
        {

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
        // Below 230 the scroll slows to 8 units per second and the rocket button is shown; the x >
        // 0 bound stops this step once the end block below takes over.
        if(cameraFollow.maxXAndY.x >0 && cameraFollow.maxXAndY.x <= 230)// 镜头左移
        {
            rocketButton.active = true;
            cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 8 * Time.deltaTime, cameraFollow.maxXAndY.y);
        }
        // isOver makes this block run once. The Invoke delays put the clear text at 2 s, the fade
        // at 4 s and loading build index 1 at 6 s after the maximum reaches 0.
        if(cameraFollow.maxXAndY.x <= 0 && !isFadeing && !isOver)//淡出之前的操作
        {
            isOver = true;
            isFire = false;
            rocketButton.active = false;
            isFadeing = true;
            isSoundLower = true;
            Invoke("TextShow", 2);
            PlayerPrefs.SetInt("StageClear1-1", 1);
            Invoke("FadeIn1", 4);
            Invoke("ReturnMainMenu", 6);
            Achievement1_21Check.active = true;
        }
        if (isSoundLower)
        {
            // Takes the same fraction of the current volume each frame, an exponential fade:
            // starting at 1, it is near 0.37 after one second.
            audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume = audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume - audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume * Time.deltaTime * 1f;
        }

    }
    public void TextShow()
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
        // Disabling this object's BoxCollider2D keeps the clear sequence from starting again. The
        // movement cancels and the zeroed horizontal velocity hold the player still until
        // PlayerMove starts the scripted walk at 4 s.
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
