/*
 * Runs the end sequence of stage 1-4 in the same flag-driven way as stage 1-3. The player walks
 * right, dialogues play at the door and the console, then a rocket barrage plays while
 * cameraFollow.maxXAndY.x falls to zero. This stage adds a laser shooter enemy: it drops in when
 * the battle starts and slides left every frame afterwards. Each completed 20-rocket cycle can
 * also launch a tweened weapon sweep, with its own sound changes and timed deactivation. The
 * door-dialogue flag is reset in a narrow band of x, so the console dialogue can still follow.
 * Reaching a zero camera limit saves the clear and runs the timed text, fade and scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StageSystemScript1_4 : MonoBehaviour {

    public bool isClear; //关卡结束
    /// <summary>
    /// Switched off during the walk so the player cannot be hurt while moving to the console.
    /// </summary>
    [SerializeField] private BoxCollider2D nellHurtBoxCollider;
    public Rigidbody2D playerRigidbody2D;  //主角的从属
    [SerializeField] private AudioSource audioSourceBGM = null;  //主角BGM
    [SerializeField] private AudioSource audioSourceBGM2 = null;
    [SerializeField] private GameObject clearSound = null;//关卡通过
    [SerializeField] private Nell_Script nell_Script = null;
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
    [SerializeField] private int rocketGroupNumber;//火箭组号
    [SerializeField] private int fireRocketGroupNumber;//火焰火箭组号
    [SerializeField] private bool isFire;//是否开火
    [SerializeField] private GameObject[] aimGroup = null;//瞄准组
    private float rocketTime; //发射火箭间隔
    [SerializeField] private GameObject trapGroup = null;//陷阱组
    private bool isBGMStart;
    #endregion
    public StageClearTextScript[] stageClearText;//关卡通过素材组
    [SerializeField] private FadeInOutScript fade;  //淡入，控制淡入相关变量
    private bool isFadeing;  //是否开始淡入
    private bool isOver;  //关卡是否结束
    private bool isSoundLower;  //背景音乐是否开始渐弱
    #region 火箭炮相关
    [SerializeField] private Image image;
    [SerializeField] private AudioSource launchSound = null;//火炮音效
    #endregion
    [SerializeField] private GameObject eyestar = null;
    [SerializeField] private GameObject[] tilemapObj = null;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup = null;
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    private bool isRocketLauncherOpen;
    [SerializeField] private AudioSource[] rocketEffect = null;
    [SerializeField] private Animator[] rocketAnim = null;
    /// <summary>
    /// Set once when the battle begins. From then on, Update pushes the enemy left every frame.
    /// </summary>
    private bool isLAZERSHOOTER4Move;
    [SerializeField] private Rigidbody2D lAZERSHOOTER4Rigibody = null;
    [SerializeField] private GameObject lAZERSHOOTER4Weapon = null;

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
    /// Same firing rules as stage 1-3: a 0.12 s spacing, and a random start x of camera x +10 with
    /// -3 to 2 added, at y 10.
    /// </summary>
    public void RocketLauncher() {
        if (rocketTime < 0 && isFire == true) {
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
            rocketGroupNumber++;
            if (rocketGroupNumber == 10) {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
            }
            // At the end of each 20-shot cycle, the index returns to 0 and a weapon sweep is
            // requested. The sweep is skipped if one is still active.
            if (rocketGroupNumber >= 20) {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
                rocketGroupNumber = 0;
                LAZERSHOOTER4WeaponAttack();
            }
            rocketTime = 0.12f;
            // Two fire rockets per cycle, at the fifth and fifteenth shots, up to 50 in total.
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

    public void RocketButtonPress() {
        isFire = true;
    }

    public void RocketButtonRelease() {
        isFire = false;
    }

    private void ButtonCDRecover() {
        if (image.fillAmount < 1) {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }
    #endregion

    private void Update() {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();
        ButtonCDRecover();
        if (isClear == true) {
            //主角移动
            #region 主角移动至开门
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 345 && talkBoxGroup.isShow == false) {
                // Disabled on every walking frame, not just once.
                nellHurtBoxCollider.enabled = false;
                playerRigidbody2D.velocity = new Vector2(6.0f, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
            }
            #endregion
            #region 获取弹药箱后门口对话
            // Shown at x below 340 only if the ammo box was taken. It sets isTalkBoxShow so it
            // does not repeat.
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 340 && isGetAmmoBox == true && isTalkBoxShow == false) {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-4-1");
            }
            // While the player is between x 341 and 342, the flag is cleared again. This lets the
            // console dialogue at x 345 start even after the door dialogue.
            if (playerRigidbody2D.transform.position.x <= 342f &&
                playerRigidbody2D.transform.position.x >= 341f) {
                isTalkBoxShow = false;
                
            }
            #endregion


            //主角走到控制台前方，展开火箭炮
            if (playerRigidbody2D.transform.position.x >= 345 && isTalkBoxShow == false) {
                // Stops the player, plays four launcher animations, and starts the first launcher
                // sound.
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-4-2");
                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketAnim[3].Play("RocketLauncher4_2");
                rocketEffect[0].Play();
            }
            //描述完毕,怪物出现,主角进入战斗
            if (playerRigidbody2D.transform.position.x >= 345 &&
                cameraFollow.maxXAndY.x > 325 && isTalkBoxShow == true && talkBoxGroup.isShow == false) {
                // One-time battle setup once the console dialogue is closed. While the limit stays
                // above 325, it drops 20 per second.
                if (isBGMStart == false) {
                    audioSourceBGM2.Play();
                    if (isLAZERSHOOTER4Move == false) {
                        isLAZERSHOOTER4Move = true;
                        // A single downward impulse of 200 starts the enemy's drop.
                        lAZERSHOOTER4Rigibody.AddForce(new Vector2(0, -200));
                    }
                    isBGMStart = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 20 * Time.deltaTime, cameraFollow.maxXAndY.y);
            }
            //相机向右延伸扫描
            if (playerRigidbody2D.transform.position.x >= 345 &&
                cameraFollow.maxXAndY.x > 0 && cameraFollow.maxXAndY.x <= 325) {
                // From 325 down to 0 the limit drops 8 per second and the fire button is shown.
                rocketButton.active = true;
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x - 8 * Time.deltaTime, cameraFollow.maxXAndY.y);
            }
            if (isLAZERSHOOTER4Move) {
                // Each frame, horizontal speed is forced to -10. A force of (-10, 50) is then
                // added, so the enemy keeps moving left while the upward force offsets gravity.
                lAZERSHOOTER4Rigibody.velocity = new Vector2(-10, lAZERSHOOTER4Rigibody.velocity.y);
                lAZERSHOOTER4Rigibody.AddForce(new Vector2(lAZERSHOOTER4Rigibody.velocity.x, 50));
            }

            //判断关卡结束
            if (cameraFollow.maxXAndY.x <= 0 && isFadeing == false && isOver == false) {
                // Runs once. At 2 s the text appears, at 4 s the fade starts and at 6 s scene 1
                // loads. The clear flag key is "StageClear1-4".
                isOver = true;
                isFire = false;
                rocketButton.active = false;
                isFadeing = true;
                isSoundLower = true;  //背景音乐开始渐弱
                Invoke("TextShow", 2f); //2秒后灰字逐渐显示
                PlayerPrefs.SetInt("StageClear1-4", 1);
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
            // Fades the battle music by the same per-frame factor as stage 1-3, about 22% left
            // after each second.
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f;
        }
    }

    #region LAZERSHOOTER4武器
    private void LAZERSHOOTER4WeaponAttack() {
        // The inactive check drops requests during a sweep. A cycle takes at least 2.4 s and a
        // sweep lasts 4 s, so with the button held down, every second cycle starts one (0 s, skip
        // at 2.4 s, fire at 4.8 s).
        if (lAZERSHOOTER4Weapon.active == false) {
            lAZERSHOOTER4Weapon.active = true;
            // With the camera at x 340, the sweep goes from x 360 to 310 over 4 s at height 5.5.
            // After 3 s it rises to y 12 over 1 s.
            lAZERSHOOTER4Weapon.transform.position = new Vector3(cameraObj.transform.position.x + 20, 5.5f, 0);
            lAZERSHOOTER4Weapon.transform.DOMoveX(cameraObj.transform.position.x - 30, 4);
            lAZERSHOOTER4Weapon.transform.DOMoveY(12, 1).SetDelay(3);
            // At 3 s the sound switches with the rise, and at 4 s the object is deactivated,
            // matching the end of both tweens.
            Invoke("LAZERSHOOTER4Up", 3);
            Invoke("CancelLAZERSHOOTER4", 4);
            rocketEffect[2].Play();
        }
    }
    private void LAZERSHOOTER4Up() {
        rocketEffect[2].Stop();
        rocketEffect[3].Play();
    }

    private void CancelLAZERSHOOTER4() {
        lAZERSHOOTER4Weapon.active = false;
    }

    #endregion

    private void TextShow() {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    private void FadeIn1() {
        fade.FadeIn1();
    }

    private void ReturnMainMenu() {
        Application.LoadLevel(1);
    }

    private void PlayerMove() {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    private void PlayerPose() {
        nell_Script.isPose = true;
        eyestar.active = true;
    }
    #region 碰撞关卡终点进入下一关
    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.name == "Nell") {
            isClear = true;  //关卡结束
            GetComponent<BoxCollider2D>().enabled = false;  //碰撞框取消，避免二次触发
            PlayerPrefs.SetInt("BGM_Loop", 0); //取消BGM的主动循环
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);

            nell_Script.isStageClear = true;
            Invoke("PlayerPose",2.5f);
            Invoke("PlayerMove",4.0f);
            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();
            playerRigidbody2D.velocity = new Vector2(0,playerRigidbody2D.velocity.y);
            // Cleared along with the other player states when the trigger fires.
            nell_Script.isGetPan = false;
            nell_Script.hurtArea.gameObject.active = false;
        }
    }
    #endregion

}
