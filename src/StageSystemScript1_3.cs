/*
 * Runs the end sequence of stage 1-3. Touching this object's trigger starts it: the player poses,
 * then walks right, and a dialogue plays at the console. After that, a rocket barrage scene plays
 * while cameraFollow.maxXAndY.x is pulled down toward zero. Update drives each step every frame
 * from position checks and flags, so one block's flags gate the next. RocketLauncher reuses the
 * rocket pools built in Start while the button is held. Once the camera limit reaches zero, the
 * clear is saved to PlayerPrefs and timed Invokes show the text, fade the screen and load scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StageSystemScript1_3 : MonoBehaviour {

    /// <summary>
    /// Set by OnTriggerEnter2D. Until then, Update only runs the rocket timer and the button
    /// refill.
    /// </summary>
    public bool isClear;  //关卡结束
    public Rigidbody2D playerRigidbody2D;  //主角的从属
    [SerializeField] private AudioSource audioSourceBGM = null;  //主角BGM
    [SerializeField] private AudioSource audioSourceBGM2 = null;
    [SerializeField] private GameObject clearSound = null;//关卡通过
    [SerializeField] private Nell_Script nell_Script = null;
    /// <summary>
    /// Set true by PlayerMove, 4 seconds after the trigger. It gates the walk and the door
    /// dialogue.
    /// </summary>
    [SerializeField] private bool isPlayerMove = false;
    private bool isAwardStart = false;//是否颁发奖项
    [SerializeField] private CameraFollow cameraFollow = null;//跟随相机

    #region 火箭炮相关
    [SerializeField] private GameObject rocketButton = null;
    [SerializeField] private GameObject rocketObj = null;//火箭实体
    [SerializeField] private GameObject cameraObj = null;//摄像机实体
    [SerializeField] private GameObject[] mouseGroup = null;//怪物组
    [SerializeField] private GameObject[] rocket = null;//火箭组
    [SerializeField] private GameObject[] fireRocket = null;//火焰火箭组
    [SerializeField] private GameObject fireRocketObj = null;//火焰火箭实体
    [SerializeField] private GameObject rocketGroup = null;//火箭组
    /// <summary>
    /// Index of the next pooled rocket. It goes back to 0 after reaching 20.
    /// </summary>
    [SerializeField] private int rocketGroupNumber;//火箭组号
    /// <summary>
    /// Counts fire rockets launched. It stops rising at 50, so no more than 50 fire rockets are
    /// launched.
    /// </summary>
    [SerializeField] private int fireRocketGroupNumber;//火焰火箭组号
    [SerializeField] private bool isFire;//是否开火
    [SerializeField] private GameObject[] aimGroup = null;//瞄准组
    /// <summary>
    /// Update lowers this by deltaTime. A shot needs it below zero and then resets it to 0.12, so a
    /// held button gives at most about 8 shots per second.
    /// </summary>
    private float rocketTime;//发射火箭间隔
    [SerializeField]private GameObject trapGroup = null;//陷阱组
    /// <summary>
    /// Keeps the one-time battle setup from repeating while its condition stays true over many
    /// frames.
    /// </summary>
    private bool isBGMStart;
    #endregion
    public StageClearTextScript[] stageClearText;//关卡通过素材组
    [SerializeField] private FadeInOutScript fade;  //淡入，控制淡入相关变量
    private bool isFadeing;  //是否开始淡入
    private bool isOver;  //关卡是否结束
    private bool isSoundLower;  //背景音乐是否开始渐弱
    #region//火箭炮相关
    [SerializeField] private Image image;
    [SerializeField] private AudioSource launchSound = null;//火炮音效
    #endregion
    [SerializeField] private GameObject eyestar = null;
    [SerializeField] private GameObject appleGroup = null;
    [SerializeField] private GameObject[] tilemapObj = null;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup = null;
    /// <summary>
    /// Set whenever a dialogue is started here, so the door and console dialogues do not restart on
    /// every frame.
    /// </summary>
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    private bool isRocketLauncherOpen;//火炮安装完毕，待命
    [SerializeField] private AudioSource[] rocketEffect = null;
    [SerializeField] private Animator[] rocketAnim = null;

    /// <summary>
    /// Builds the pools: 20 rockets and 50 fire rockets, parked at (-20, 100) under rocketGroup.
    /// The arrays need at least that many slots, or indexing throws. The BGM source is then looked
    /// up by the object name "BGM".
    /// </summary>
    private void Start() {
        #region 发射物初始化
        for (int i = 0; i < 20; i++) {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }
        for (int i = 0; i < 50; i++) {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            fireRocket[i].transform.parent = rocketGroup.transform;
        }
        #endregion
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }


    #region 火箭炮指令
    /// <summary>
    /// Update calls this every frame. Firing needs both an expired timer and a held button. The
    /// integer Random.Range(-3,3) returns -3 to 2, so with the camera at x 300 a rocket starts
    /// between x 307 and 312, at y 10.
    /// </summary>
    public void RocketLauncher() {
        if (rocketTime < 0 && isFire == true) {
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3,3), 10, 0));
            rocketGroupNumber++;
            // On the tenth shot of a cycle, rocket[21] is stopped and moved to x of aimGroup[3] at
            // height 10.2, and the launch sound plays.
            if (rocketGroupNumber == 10) {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
            }
            // After the 20th shot, the element at the current index is placed over aimGroup[3] the
            // same way. The index then returns to 0, so the pool is cycled.
            if (rocketGroupNumber >= 20) {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
                rocketGroupNumber = 0;
            }
            rocketTime = 0.12f;
            // The index passes 5 and 15 once each per 20-shot cycle, so two fire rockets launch
            // per cycle until all 50 are used (25 cycles).
            if (rocketGroupNumber == 5 || rocketGroupNumber == 15) {
                if (fireRocketGroupNumber < 50) {
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
                }
                if (fireRocketGroupNumber < 50) {
                    fireRocketGroupNumber++;
                }
                
            }
        }
    }

    /// <summary>
    /// With isFire held true, RocketLauncher keeps firing every 0.12 s until RocketButtonRelease
    /// clears it.
    /// </summary>
    public void RocketButtonPress() {
        isFire = true;
    }

    public void RocketButtonRelease() {
        isFire = false;
    }

    /// <summary>
    /// Refills the button image at 0.8 per second, so an empty fill becomes full in 1.25 s.
    /// </summary>
    private void ButtonCDRecover() {
        if (image.fillAmount < 1) {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }
    #endregion

    /// <summary>
    /// The timer is lowered before RocketLauncher runs, so a shot can happen on the same frame the
    /// timer crosses zero.
    /// </summary>
    private void Update() {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();
        ButtonCDRecover();
        if (isClear == true) {
            //主角移动
            #region 主角移动至开门
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 301.181f && talkBoxGroup.isShow == false) {
                // Walks the player right at 6 units/s, keeping vertical speed, until x 301.181.
                // The walk pauses while a dialogue box is open, and the traps are switched off.
                playerRigidbody2D.velocity = new Vector2(6.0f, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
            }
            #endregion
            #region 获取弹药箱后门口对话
            // Starts only if the ammo box was picked up. The dialogue shows once, because it sets
            // isTalkBoxShow.
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 299 && isGetAmmoBox == true && isTalkBoxShow == false) {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-3-1");
            }
            #endregion

            //主角走到控制台前方，展开火箭炮
            if (playerRigidbody2D.transform.position.x >= 300f && isTalkBoxShow == false) {
                // The door dialogue also sets isTalkBoxShow, so this block runs only if that
                // dialogue was never started. It stops the player and plays the three launcher
                // animations.
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-3-3");
                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketEffect[0].Play();
            }
            //描述完毕,怪物出现,主角进入战斗
            if (playerRigidbody2D.transform.position.x >= 301.181f && cameraFollow.maxXAndY.x > 268 && isTalkBoxShow == true && talkBoxGroup.isShow == false) {
                // Once the console dialogue closes, this runs the one-time swap of music, enemy
                // group, apples and tilemaps. Every frame it then lowers the camera limit by 20
                // per second while the limit is above 268.
                if (isBGMStart == false) {
                    audioSourceBGM2.Play();
                    isBGMStart = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    appleGroup.active = false;
                    tilemapObj[0].active = false;
                    tilemapObj[1].active = false;
                    tilemapObj[2].active = false;
                    tilemapObj[3].active = false;
                    tilemapObj[4].active = false;
                    tilemapObj[5].active = true;
                    tilemapObj[6].active = true;
                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 20 * Time.deltaTime, cameraFollow.maxXAndY.y);
            }
            //相机向右延伸扫描
            if (playerRigidbody2D.transform.position.x >= 301.181f && cameraFollow.maxXAndY.x > 0 && cameraFollow.maxXAndY.x <= 283) {
                // From 283 down to 0 the limit drops 8 per second, and the rocket button is shown.
                // Between 268 and 283 this block and the one above both apply, so the drop there
                // is 28 per second.
                rocketButton.active = true;
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 8 * Time.deltaTime, cameraFollow.maxXAndY.y);
            }
            //判断关卡结束
            if (cameraFollow.maxXAndY.x <= 0 && isFadeing == false && isOver == false) {
                // isOver makes this run once. At 2 s the text appears, at 4 s the fade starts and
                // at 6 s scene 1 loads. The limit is set to exactly 0.
                isOver = true;
                isFire = false;
                rocketButton.active = false;
                isFadeing = true;
                isSoundLower = true;  //背景音乐开始渐弱
                Invoke("TextShow", 2f); //2秒后灰字逐渐显示
                PlayerPrefs.SetInt("StageClear1-3", 1);
                Invoke("FadeIn1", 4f);  //4秒后关卡逐渐结束
                Invoke("ReturnMainMenu", 6);//6秒后返回主菜单
                for (int i = 0; i < aimGroup.Length; i++) {
                    aimGroup[i].active = false;
                }
                cameraFollow.maxXAndY = new Vector2(0, cameraFollow.maxXAndY.y);
            }
        }
        //背景音乐渐弱
        if (isSoundLower == true) {
            // Each frame the volume is multiplied by (1 - 1.5·deltaTime). At 0.02 s frames that is
            // 3% per frame, leaving about 22% after one second, so it fades toward zero without
            // reaching it.
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f;
        }
    }

    /// <summary>
    /// Called only through Invoke with its name as a string, so renaming it stops the text from
    /// appearing.
    /// </summary>
    private void TextShow() {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    private void FadeIn1() {
        fade.FadeIn1();
    }

    private void ReturnMainMenu() {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Invoked 4 s after the trigger. It ends the pose and lets Update start the walk.
    /// </summary>
    private void PlayerMove() {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    /// <summary>
    /// Invoked 2.5 s after the trigger.
    /// </summary>
    private void PlayerPose() {
        nell_Script.isPose = true;
        eyestar.active = true;
    }
    #region 碰撞关卡终点进入下一关
    private void OnTriggerEnter2D(Collider2D collision) {
        // Matches the player by its GameObject name, not by tag or component.
        if (collision.name == "Nell") {
            isClear = true;  //关卡结束
            GetComponent<BoxCollider2D>().enabled = false;  //碰撞框取消，避免二次触发
            PlayerPrefs.SetInt("BGM_Loop", 0); //取消BGM的主动循环
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);

            nell_Script.isStageClear = true;
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4.0f);
            // Clears any held movement input so the player stands still until PlayerMove.
            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;
        }
    }
    #endregion

}
