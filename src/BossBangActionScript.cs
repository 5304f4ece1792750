/*
 * Runs a multi-phase 2D boss fight as a state machine keyed by actionNumber: each frame Update
 * runs ground raycasts, afterimage spawning, music crossfade and camera panning, then calls the
 * per-frame routine for the current phase. Phases 1, 3 and 6 are jump-attack loops driven by two
 * shared counters: JumpCount counts the jumps left and then goes negative to index later
 * sub-steps, and attackTime is the countdown that gates each step. Phases 2, 4 and 5 are scripted
 * timelines queued with Invoke. Phases 2 and 4 end when a tracked object falls below a height,
 * which triggers slow motion, a camera pan and an upward launch. After time returns to normal, the
 * next landing seen by IsGroundCheck switches to phase 3 or 5. When lifeCheck.isLife turns false,
 * the boss is forced into phase 7, plays the defeat sequence and schedules the stage-clear flow.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Holds all boss state as fields. The Invoke-driven timeline methods and the per-frame routines
/// talk only through these flags and counters, so a field changed in one method is often read in a
/// different phase several seconds later.
/// </summary>
public class BossBangActionScript : MonoBehaviour
{
    /*共同參數*/
    public int actionNumber;//行動階段編號
    public Rigidbody2D rigidbody2D;
    /// <summary>
    /// Rewritten every frame by IsGroundCheck from three short downward raycasts against
    /// groundLayer.
    /// </summary>
    public bool isOnGround;
    [SerializeField]
    private bool isLeftMove = true;
    [SerializeField]
    private bool isRightMove;
    public bool isLife = true;
    public int hp = 3;
    private AnimatorStateInfo animatorStateInfo;
    public Animator anim;
    public float moveSpeed = 3f;
    public bool isCanMove = true;
    /// <summary>
    /// Counts down the jumps left in a cycle. Once it reaches 0 it keeps decreasing, and the
    /// negative values act as step numbers for the weapon, charge and weak sub-steps in Action1,
    /// Action3 and Action6.
    /// </summary>
    public int JumpCount = 5;
    public bool isActive;
    /// <summary>
    /// External hit and life tracker. Its isHurt flag ends phases 1 and 3, its isLife flag ends the
    /// fight, and its BoxCollider2D is switched on only for the weak windows.
    /// </summary>
    public IsLifeCheck lifeCheck;
    /// <summary>
    /// True from the moment lifeCheck reports a hit until the boss starts falling again; while
    /// true, Update keeps deadArea disabled.
    /// </summary>
    public bool isHurt = false;
    public BoxCollider2D deadArea;   //死亡區域
    public BoxCollider2D bangHurtArea;//轟公的傷害區域
    public BoxCollider2D boxCollider2D;
    public Rigidbody2D playerRigidbody2D;
    public LayerMask groundLayer;
    public LayerMask playerLayer;
    /// <summary>
    /// Step timer in seconds. The phase routines subtract Time.deltaTime while grounded and start
    /// the next step when it drops below zero.
    /// </summary>
    public float attackTime;
    private float isCanPlayBangSoundTime = 0.5f;
    public CameraShakeCheck cameraShakeCheck;
    [SerializeField]
    private CameraFollow cameraFollow;
    public bool isWeak;
    [SerializeField]
    private GameObject[] rocketP2Group;
    public AudioSource bangSound;
    [SerializeField]
    private AudioSource weakSound;
    /// <summary>
    /// Set by Action2_4. While it is true, Update watches rocketP2Group[4] each frame for the
    /// height that ends phase 2.
    /// </summary>
    private bool p2Trace;
    /// <summary>
    /// While true, Update raises Time.timeScale by the scaled deltaTime each frame. Because
    /// deltaTime shrinks with the scale, recovery from 0.1 is roughly exponential and takes about
    /// ln(10) ≈ 2.3 real seconds.
    /// </summary>
    private bool isTimeSlow;
    /// <summary>
    /// While true, Update lowers the camera's upper and lower bounds together until they reach y
    /// -22.
    /// </summary>
    public bool isCameraP2ToP3;
    /// <summary>
    /// Raised when slow motion ends after phase 2. IsGroundCheck consumes it on the next grounded
    /// frame and switches to phase 3.
    /// </summary>
    public bool isReadyToP3;
    public GameObject bangwave;
    public GameObject superBangWave;
    public bool isKneel;
    public GameObject appleBox;
    public bool isRun;
    public GameObject speedWave;
    public GameObject explosionEffectAppleBox;
    public AudioSource explosionSound;
    public GameObject woodPrice;
    public bool isHurtAnim;
    public GameObject[] appleBoxDrop;
    public bool isPushMissile;
    public GameObject[] missileCtrlAnim;
    [SerializeField]
    private int part4Random;
    public GameObject[] dangerMark;
    public GameObject[] weaponV4;
    [SerializeField]
    private GameObject[] weaponV4HurtCollider;
    [SerializeField]
    private GameObject[] rocketPart4;
    [SerializeField]
    private GameObject[] aimPart4;
    [SerializeField]
    private GameObject[] part4Object;//p4 [0]一階 [1]二階 [2]三階 [3]三階無WeaponFlight - [4]元帥 [5]元帥的V4火箭
    /// <summary>
    /// Set by Action4_7. While it is true, Update watches part4Object[1] for the height that ends
    /// phase 4.
    /// </summary>
    private bool p4Trace;
    /// <summary>
    /// While true, Update fades soundBGM[0] down and soundBGM[1] up at one unit per second, and
    /// clears the flag when both reach their limits.
    /// </summary>
    private bool changedBGM;
    [SerializeField]
    private BGMVolumeCtrlScript[] soundBGM;
    private bool isCameraP4ToP5;
    public bool isReadyToP5;
    [SerializeField]
    private GameObject[] part5background;
    [SerializeField]
    private GameObject[] lazerPart5;
    [SerializeField]
    private GameObject electricWave;
    [SerializeField]
    private float playerOnPlantformPosition;
    [SerializeField]
    private GroundDownCheck groundDownCheck;
    public bool isGetWeapon;
    public bool isKeepWeapon;
    public bool isFireWeapon;
    public bool isRemoveWeapon;
    [SerializeField]
    private GameObject bangRocket;
    [SerializeField]
    private AudioSource rocketLauncherEffect;
    [SerializeField]
    private AudioSource alertSound;
    [SerializeField]
    private float alertSoundPlayTime;
    /// <summary>
    /// Latches after the first defeat launch so the tween-and-jump below y -54 runs only once.
    /// </summary>
    private bool isOnFireBody;
    [SerializeField]
    private AudioSource stagerClearSound;
    [SerializeField]
    private StageSystemScript1_5 stageSystemScript1_5;
    [SerializeField]
    private GameObject littleMouseGameObjectGroup;
    [SerializeField]
    private bool isShadow;
    [SerializeField]
    private GameObject jumpUp;
    [SerializeField]
    private GameObject jumpDown;
    [SerializeField]
    private float shadowTimeCD;
    [SerializeField]
    private AudioSource shadowSound;
    public GameObject goldBang;
    [SerializeField]
    private GameObject lazerShooterGroups;
    [SerializeField]
    private GameObject sheildAnim;
    [SerializeField]
    private AudioSource sheildSound1;
    // Use this for initialization
    void Start()
    {


    }
    /// <summary>
    /// Spawns an afterimage every 0.025 s while isShadow is set, using the jumpUp or jumpDown
    /// prefab to match the current animator state and copying the boss's scale so it faces the same
    /// way. It runs before Update refreshes animatorStateInfo, so it reads the previous frame's
    /// state.
    /// </summary>
    private void Shadow()
    {
        // Because the cooldown keeps falling while isShadow is off, the first afterimage after
        // isShadow turns on usually appears the same frame.
        shadowTimeCD -= 1f * Time.deltaTime;
        if (isShadow && shadowTimeCD < 0)
        {
            if (animatorStateInfo.IsName("JumpUp"))
            {
                GameObject jumpUpShadow = Instantiate(jumpUp, transform.position, Quaternion.identity);

                jumpUpShadow.transform.localScale = transform.localScale;
                jumpUpShadow.active = true;
            }
            if (animatorStateInfo.IsName("JumpDown"))
            {
                GameObject jumpDownShadow = Instantiate(jumpDown, transform.position, Quaternion.identity);

                jumpDownShadow.transform.localScale = transform.localScale;
                jumpDownShadow.active = true;
            }
            shadowTimeCD = 0.025f;
        }

    }

    /// <summary>
    /// Runs 2.5 s after the defeat branch schedules it. It shows the clear text, puts the player in
    /// its pose, stores the stage-clear key in PlayerPrefs, then chains a fade at 4 s and
    /// ReturnMainMenu at 6 s.
    /// </summary>
    private void GameSet()
    {
        stageSystemScript1_5.TextShow();
        playerRigidbody2D.GetComponent<Nell_Script>().isPose = true;
        PlayerPrefs.SetInt("StageClear1-5", 1);
        Invoke("FadeIn1", 4);
        Invoke("ReturnMainMenu", 6f);
    }

    /// <summary>
    /// Wraps the stage system's fade so that Invoke can reach it by name on this component.
    /// </summary>
    private void FadeIn1()
    {
        stageSystemScript1_5.FadeIn1();
    }
    // Update is called once per frame
    void Update()
    {
        Shadow();

        // deadArea simply follows the inverse of isHurt each frame. The defeat branch below can
        // still turn it off again in the same frame.
        if (isHurt)
        {
            deadArea.enabled = false;
        }
        else if (!isHurt)
        {
            deadArea.enabled = true;
        }
        // Runs every frame after lifeCheck reports death. It forces phase 7, plays the defeat
        // clip, removes the body collider and fades the second music track down by one unit per
        // second.
        if (!lifeCheck.isLife)
        {
            deadArea.enabled = false;
            actionNumber = 7;
            anim.Play("Defeat");
            boxCollider2D.enabled = false;
            soundBGM[1].GetComponent<BGMVolumeCtrlScript>().adjustVolume -= 1f * Time.deltaTime;
            // Waits until the player is grounded and still has jump control. Clearing
            // isCanCtrlJumpSys inside makes this block run once, so GameSet is scheduled only
            // once.
            if (playerRigidbody2D.GetComponent<Nell_Script>().isOnGround && playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys)
            {
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isMove = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isLeftButtonPush = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isRightButtonPush = false;
                playerRigidbody2D.velocity = new Vector2(0, 0);
                stagerClearSound.Play();
                Invoke("GameSet", 2.5f);
            }
            // The first time the defeated boss falls below y -54, it is tweened to x 108 over 2 s
            // and launched upward with a force of 800. Its scale doubles while keeping the sign of
            // localScale.x, so it keeps facing the same way.
            if (transform.position.y < -54 && !isOnFireBody)
            {
                isOnFireBody = true;
                transform.DOMoveX(108, 2f);
                rigidbody2D.velocity = new Vector2(0, 0);
                rigidbody2D.AddForce(new Vector2(0, 800f));
                transform.DOScale(new Vector3(2 * transform.localScale.x, 2, 2), 2f);
            }
        }

        // Refreshes the base-layer state that the animation checks in the phase routines read
        // later this frame.
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        IsGroundCheck();
        if (!isHurt && !isWeak)
        {
            // The lifeCheck hit box is forced off whenever the boss is neither hurt nor weak, so
            // it can only be struck during the weak windows that turn it on.
            lifeCheck.GetComponent<BoxCollider2D>().enabled = false;
        }
        // In phases 5 and 6 the alert repeats every 4 s. The body collider is also off while the
        // boss moves upward and back on once it is falling or still.
        if (actionNumber == 5 || actionNumber == 6)
        {
            if (alertSoundPlayTime < 0)
            {
                alertSound.Play();
                alertSoundPlayTime = 4f;
            }
            alertSoundPlayTime -= 1f * Time.deltaTime;
            if (rigidbody2D.velocity.y > 0)
            {
                this.boxCollider2D.enabled = false;
            }
            else
            {
                this.boxCollider2D.enabled = true;
            }
        }


        // Crossfade that takes one second at normal speed. Each volume is clamped at exactly 0 or
        // 1 so the equality test that ends the fade can succeed.
        if (changedBGM)
        {
            if (soundBGM[0].adjustVolume > 0)
            {
                soundBGM[0].adjustVolume -= 1f * Time.deltaTime;
            }
            else
            {
                soundBGM[0].adjustVolume = 0f;
            }
            if (soundBGM[1].adjustVolume < 1f)
            {
                soundBGM[1].adjustVolume += 1f * Time.deltaTime;
            }
            else
            {
                soundBGM[1].adjustVolume = 1f;
            }
            if (soundBGM[0].adjustVolume == 0f && soundBGM[1].adjustVolume == 1f)
            {
                changedBGM = false;
            }
        }

        // Phase 1 also keeps the littleMouseGameObjectGroup object active every frame.
        if (actionNumber == 1)
        {
            Action1();
            littleMouseGameObjectGroup.active = true;
        }
        if (actionNumber == 3)
        {
            Action3();
        }

        if (actionNumber == 5)
        {
            AnimationCheck2();
        }
        if (actionNumber == 6)
        {
            Action6();
            // Records the player's x only while the player is on the ground, so Action6 keeps
            // aiming at the last platform the player stood on.
            if (groundDownCheck.isOnGround)
            {
                playerOnPlantformPosition = playerRigidbody2D.transform.position.x;
            }
        }

        // Phase 2 is mostly scripted by Action2's invokes; this block only poses the boss, pins it
        // while grounded and watches for the end of the phase.
        if (actionNumber == 2)
        {
            AnimationCheck2();
            if (isOnGround)
            {
                rigidbody2D.velocity = new Vector2(0, 0);
            }
            // Requires attackTime to still be positive, and nothing in phase 2 decreases it.
            if (p2Trace && attackTime > 0)
            {

                // When the tracked rocket reaches y -23, the phase-end sequence runs once because
                // p2Trace is cleared. It shakes the camera, slows time to 0.1, starts the camera
                // pan, launches the boss upward and tips the three crates with gravity 2.
                if (rocketP2Group[4].transform.position.y <= -23f)
                {
                    cameraShakeCheck.shakeTime = 0.25f;
                    rocketP2Group[6].active = true;
                    p2Trace = false;
                    // Invoke runs on scaled time, so at a timeScale of 0.1 these 0.25 s and 1.2 s
                    // delays last much longer in real time.
                    Invoke("Action2_5", 0.25f);
                    isTimeSlow = true;
                    Time.timeScale = 0.1f;
                    isCameraP2ToP3 = true;
                    rigidbody2D.AddForce(new Vector2(0, 800f));
                    rocketP2Group[4].active = false;
                    appleBoxDrop[0].transform.DORotate(new Vector3(0, 0, 90), 5);
                    appleBoxDrop[0].GetComponent<Rigidbody2D>().gravityScale = 2;
                    appleBoxDrop[1].transform.DORotate(new Vector3(0, 0, -90), 5);
                    appleBoxDrop[1].GetComponent<Rigidbody2D>().gravityScale = 2;
                    appleBoxDrop[2].transform.DORotate(new Vector3(0, 0, -90), 5);
                    appleBoxDrop[2].GetComponent<Rigidbody2D>().gravityScale = 2;
                    isPushMissile = false;
                    missileCtrlAnim[0].active = false;
                    missileCtrlAnim[1].active = false;
                    Invoke("Part2AppleGroupDrop", 1.2f);
                }


            }
            // When timeScale reaches 1, the flag for phase 3 is raised. The switch itself waits
            // for IsGroundCheck to see the boss grounded.
            if (isTimeSlow)
            {
                if (Time.timeScale < 1)
                {
                    Time.timeScale += 1f * Time.deltaTime;
                }
                else
                {
                    Time.timeScale = 1;
                    isTimeSlow = false;
                    isReadyToP3 = true;
                }
            }
        }

        // Phase 4 repeats the phase 2 pattern. Its end is triggered when part4Object[1] falls to y
        // -46 instead of a rocket.
        if (actionNumber == 4)
        {
            AnimationCheck2();
            if (isOnGround)
            {
                rigidbody2D.velocity = new Vector2(0, 0);
            }
            if (p4Trace)
            {

                // On impact, part4Object[2] is shown and items 0, 1 and 3 are hidden.
                // part4Object[4] is placed at aimPart4[0], which Action4_6 moved earlier, and both
                // 4 and 5 are shown. The music crossfade starts here.
                if (part4Object[1].transform.position.y <= -46f)
                {
                    cameraShakeCheck.shakeTime = 0.25f;
                    part4Object[2].active = true;
                    part4Object[3].active = false;
                    part4Object[0].active = false;
                    part4Object[1].active = false;
                    p4Trace = false;
                    isTimeSlow = true;
                    Time.timeScale = 0.1f;
                    isCameraP4ToP5 = true;
                    rigidbody2D.AddForce(new Vector2(0, 800f));
                    part4Object[4].transform.position = aimPart4[0].transform.position;
                    part4Object[4].active = true;
                    part4Object[5].active = true;
                    isPushMissile = false;
                    missileCtrlAnim[0].active = false;
                    missileCtrlAnim[1].active = false;
                    changedBGM = true;
                }
            }
            // When time recovers, isReadyToP5 lets the next grounded frame enter phase 5 and start
            // its laser timeline.
            if (isTimeSlow)
            {
                if (Time.timeScale < 1)
                {
                    Time.timeScale += 1f * Time.deltaTime;
                }
                else
                {
                    Time.timeScale = 1;
                    isTimeSlow = false;
                    isReadyToP5 = true;
                }
            }
        }
        // Lowers maxXAndY.y by 20 units per scaled second and copies it into mixXAndY. With both
        // bounds equal the camera's y is locked to the moving value. The pan stops and snaps at
        // -22, so each 20 units of travel takes one second of game time.
        if (isCameraP2ToP3)
        {

            if (cameraFollow.maxXAndY.y >= -22f)
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x, cameraFollow.maxXAndY.y - 20f * Time.deltaTime);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;

            }
            else
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x, -22f);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
                isCameraP2ToP3 = false;
            }
        }
        // Same pan as above, stopping at -47.5 for phase 5.
        if (isCameraP4ToP5)
        {
            if (cameraFollow.maxXAndY.y >= -47.5f)
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x, cameraFollow.maxXAndY.y - 20f * Time.deltaTime);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;

            }
            else
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x, -47.5f);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
                isCameraP4ToP5 = false;
            }
        }
    }
    /// <summary>
    /// Invoked 1.2 s after the phase 2 impact to reveal the fourth crate.
    /// </summary>
    private void Part2AppleGroupDrop()
    {
        appleBoxDrop[3].active = true;
    }
    /// <summary>
    /// Phase 1 animation. In the air it chooses JumpUp or JumpDown from the sign of the vertical
    /// velocity; at exactly zero it leaves the clip unchanged. Hurt shows Defeat. On the ground the
    /// weak pose wins; otherwise Duck is held only while the step timer is still positive.
    /// </summary>
    private void AnimationCheck1()
    {
        if (!isOnGround && !isHurt)
        {
            if (rigidbody2D.velocity.y > 0)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt)
        {
            anim.Play("Defeat");
        }
        if (isOnGround)
        {
            if (!isWeak)
            {
                if (attackTime > 0)
                {
                    anim.Play("Duck");
                }
            }
            else if (isWeak)
            {

                anim.Play("Weak");

            }
        }

    }
    /*受傷 起立 跳起來 落下 轉火箭筒 狂奔*/
    private void AnimationCheck6()
    {
        // Weapon animation chain for phase 6. isGetWeapon plays the draw clip, and its end moves
        // to the held pose. isFireWeapon overrides the held pose, and its end returns to it.
        // isRemoveWeapon clears the other flags, and its end restarts the jump cycle.
        if (isGetWeapon)
        {
            anim.Play("BangGetWeapon");
        }
        // A normalizedTime above 1 means the clip has played past its full length.
        if (animatorStateInfo.IsName("BangGetWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isGetWeapon = false;
            isKeepWeapon = true;
        }
        if (isKeepWeapon)
        {
            isGetWeapon = false;
            anim.Play("BangKeepWeapon");
        }
        if (isFireWeapon)
        {
            isGetWeapon = false;
            isKeepWeapon = false;
            anim.Play("BangFireWeapon");
        }
        if (animatorStateInfo.IsName("BangFireWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isGetWeapon = false;
            isFireWeapon = false;
            isKeepWeapon = true;
        }
        if (isRemoveWeapon)
        {
            isGetWeapon = false;
            isKeepWeapon = false;
            isFireWeapon = false;
            anim.Play("BangRemoveWeapon");
        }
        // Finishing the put-away clip resets JumpCount to 5 and attackTime to 0.25, so the next
        // grounded frames in Action6 begin a fresh set of five jumps.
        if (animatorStateInfo.IsName("BangRemoveWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isRemoveWeapon = false;
            JumpCount = 5;
            attackTime = 0.25f;

        }
        // Air and hurt clips run regardless of the weapon flags. isHurtAnim also keeps Defeat
        // showing.
        if (!isOnGround && !isHurt && !isHurtAnim)
        {
            if (rigidbody2D.velocity.y > 0)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt || isHurtAnim)
        {
            anim.Play("Defeat");
        }
        // Ground poses run only when no weapon flag is set, so the weapon clips are not
        // overwritten. The shield object is hidden while the weak pose shows.
        if (!isGetWeapon && !isKeepWeapon && !isFireWeapon && !isRemoveWeapon)
        {
            if (isOnGround)
            {
                if (!isKneel && !isRun)
                {
                    if (!isWeak)
                    {
                        if (attackTime > 0)
                        {
                            anim.Play("Duck");
                        }
                    }
                    else if (isWeak)
                    {

                        anim.Play("Weak");
                        sheildAnim.active = false;

                    }
                }
                else if (!isRun)
                {
                    anim.Play("Kneel");
                }
                else
                {
                    anim.Play("Run");
                }
            }
            if (isRun)
            {
                speedWave.active = true;
            }
            else
            {
                speedWave.active = false;
            }
        }

    }

    /// <summary>
    /// Phase 3 animation. It matches AnimationCheck1 but adds the Kneel and Run poses and turns
    /// speedWave on only while running.
    /// </summary>
    private void AnimationCheck3()
    {
        if (!isOnGround && !isHurt && !isHurtAnim)
        {
            if (rigidbody2D.velocity.y > 0)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt || isHurtAnim)
        {
            anim.Play("Defeat");
        }
        if (isOnGround)
        {
            if (!isKneel && !isRun)
            {
                if (!isWeak)
                {
                    if (attackTime > 0)
                    {
                        anim.Play("Duck");
                    }
                }
                else if (isWeak)
                {

                    anim.Play("Weak");

                }
            }
            else if (!isRun)
            {
                anim.Play("Kneel");
            }
            else
            {
                anim.Play("Run");
            }
        }
        if (isRun)
        {
            speedWave.active = true;
        }
        else
        {
            speedWave.active = false;
        }
    }
    /*起立待機 推導彈按鈕 跳起來 落下*/
    private void AnimationCheck2()
    {
        // Phase 2, 4 and 5 animation on the ground. Kneel takes priority, then the button-push
        // pose, otherwise Idle. missileCtrlAnim objects are visible only while isPushMissile is
        // set.
        if (isOnGround)
        {
            if (!isKneel)
            {
                if (!isPushMissile)
                {
                    anim.Play("Idle");
                }
                else if (isPushMissile)
                {
                    anim.Play("BangButtonpush");
                    missileCtrlAnim[0].active = true;
                    missileCtrlAnim[1].active = true;
                }
            }
            if (isKneel)
            {
                anim.Play("Kneel");
            }
            if (!isPushMissile)
            {
                missileCtrlAnim[0].active = false;
                missileCtrlAnim[1].active = false;
            }
        }
        if (!isOnGround && !isHurt)
        {
            if (rigidbody2D.velocity.y > 0)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0)
            {
                anim.Play("JumpDown");
            }
        }


    }
    /// <summary>
    /// Sets isOnGround from three rays 0.15 long, cast 1.4 below the centre at x offsets -0.55, 0
    /// and +0.55; any hit counts. On a grounded frame it also performs the pending phase switch to
    /// 3 or 5.
    /// </summary>
    private void IsGroundCheck()
    {
        // This upward ray is only drawn for debugging and is never cast.
        Vector2 position1 = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 direction1 = Vector2.up * 0.1f;

        Debug.DrawRay(position1, direction1, Color.red);


        Vector2 position = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 direction = Vector2.down * 0.15f;
        float distance = 0.15f;

        Debug.DrawRay(position, direction, Color.red);
        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);
        //偵測範圍


        Vector2 position2 = new Vector2(transform.position.x - 0.55f, transform.position.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.15f;
        float distance2 = 0.15f;

        Debug.DrawRay(position2, direction2, Color.red);
        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);
        //偵測範圍


        Vector2 position3 = new Vector2(transform.position.x + 0.55f, transform.position.y - 1.4f);
        Vector2 direction3 = Vector2.down * 0.15f;
        float distance3 = 0.15f;

        Debug.DrawRay(position3, direction3, Color.red);
        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, groundLayer);
        //偵測範圍
        if (hit.collider == null && hit2.collider == null && hit3.collider == null)
        {
            isOnGround = false;

        }
        else if (hit.collider != null || hit2.collider != null || hit3.collider != null)
        {
            isOnGround = true;
            // Entering phase 3 starts in Kneel. Action3 clears it when the first jump begins.
            if (isReadyToP3)
            {
                isReadyToP3 = false;
                actionNumber = 3;
                isKneel = true;
            }
            // Entering phase 5 also calls Action5 directly. Clearing isReadyToP5 first makes the
            // laser timeline start only once.
            if (isReadyToP5)
            {
                isReadyToP5 = false;
                actionNumber = 5;
                isKneel = true;
                Action5();
            }
        }
    }

    /// <summary>
    /// Starts phase 4. It rolls part4Random, resets the jump count and hit flag, then queues the
    /// timeline: jump to centre at 1 s, two warning-and-drop rounds at 3–5.7 s and 7–9.7 s, aim
    /// placement at 10 s and the tracked drop at 11.5 s.
    /// </summary>
    private void Action4()
    {
        part4Random = UnityEngine.Random.Range(0, 10);
        isKneel = false;
        JumpCount = 5;
        lifeCheck.isHurt = false;
        Invoke("Action4_1", 1);
        Invoke("Action4_2", 3);
        Invoke("Action4_3", 5);
        Invoke("Action4_3x", 5.7f);
        Invoke("Action4_4", 7);
        Invoke("Action4_5", 9);
        Invoke("Action4_5x", 9.7f);
        Invoke("Action4_6", 10);
        Invoke("Action4_7", 11.5f);
    }
    /// <summary>
    /// Phase 5 laser timeline relative to landing, from shield-up at 3 s to the switch to phase 6
    /// at 19 s. Each sweep tween ends just as the next one starts: Action5_9's 2 s move ends at 12
    /// s, and Action5_10's 4 s move ends at 16 s.
    /// </summary>
    private void Action5()
    {

        Invoke("Action5_1", 3);
        Invoke("Action5_1x", 3.1f);
        Invoke("Action5_2", 6);
        Invoke("Action5_3", 7);
        Invoke("Action5_4", 7.5f);
        Invoke("Action5_5", 8);
        Invoke("Action5_6", 8.5f);
        Invoke("Action5_7", 9);
        Invoke("Action5_8", 9.5f);
        Invoke("Action5_9", 10);
        Invoke("Action5_10", 12);
        Invoke("Action5_11", 16);
        Invoke("Action5_11_1", 16.25f);
        Invoke("Action5_11_2", 16.5f);
        Invoke("Action5_11_3", 17.25f);
        Invoke("Action5_12", 18);
        Invoke("Action5_13", 19);
    }
    /// <summary>
    /// Ends the kneel, shows both background layers and raises the shield with its sound.
    /// </summary>
    private void Action5_1()
    {
        isKneel = false;
        part5background[0].active = true;
        part5background[1].active = true;
        sheildAnim.active = true;
        sheildSound1.Play();
    }
    /// <summary>
    /// A zero-duration DOMoveX snaps all four shooters to x 108 before they spread out.
    /// </summary>
    private void Action5_1x()
    {

        part5background[1].active = false;
        lazerPart5[0].transform.DOMoveX(108, 0);
        lazerPart5[1].transform.DOMoveX(108, 0);
        lazerPart5[2].transform.DOMoveX(108, 0);
        lazerPart5[3].transform.DOMoveX(108, 0);
    }
    /// <summary>
    /// Spreads the four shooters to x 94, 122, 104 and 112 at y -44 in 0.5 s. isPushMissile makes
    /// AnimationCheck2 play the button push.
    /// </summary>
    private void Action5_2()
    {

        isPushMissile = true;
        lazerPart5[0].transform.DOMove(new Vector3(94, -44, 0), 0.5f);
        lazerPart5[1].transform.DOMove(new Vector3(122, -44, 0), 0.5f);
        lazerPart5[2].transform.DOMove(new Vector3(104, -44, 0), 0.5f);
        lazerPart5[3].transform.DOMove(new Vector3(112, -44, 0), 0.5f);
    }
    /// <summary>
    /// All four fire, and the camera shake is set to 10 s but cut short by the next step.
    /// </summary>
    private void Action5_3()
    {
        lazerPart5[0].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[1].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;
        cameraShakeCheck.shakeTime = 10;
    }
    /// <summary>
    /// Half a second later the two inner shooters stop and the shake is cleared.
    /// </summary>
    private void Action5_4()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        cameraShakeCheck.shakeTime = 0;
    }
    /// <summary>
    /// Swings the inner pair to the sides, rotated ±90 degrees, so their next shots run across the
    /// arena.
    /// </summary>
    private void Action5_5()
    {
        lazerPart5[2].transform.DOMove(new Vector3(93, -48, 0), 0.5f);
        lazerPart5[2].transform.DORotate(new Vector3(0, 0, 90), 0.5f);
        lazerPart5[3].transform.DOMove(new Vector3(123, -51, 0), 0.5f);
        lazerPart5[3].transform.DORotate(new Vector3(0, 0, -90), 0.5f);
    }
    private void Action5_6()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;
        cameraShakeCheck.shakeTime = 10;
    }
    private void Action5_7()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        cameraShakeCheck.shakeTime = 0;
    }
    /// <summary>
    /// Returns the inner pair upright at x 100 and 116 and lowers shooters 4 and 5 to y -42 for the
    /// sweep.
    /// </summary>
    private void Action5_8()
    {
        lazerPart5[2].transform.DOMove(new Vector3(100, -44, 0), 0.5f);
        lazerPart5[2].transform.DORotate(new Vector3(0, 0, 0), 0.5f);
        lazerPart5[3].transform.DOMove(new Vector3(116, -44, 0), 0.5f);
        lazerPart5[3].transform.DORotate(new Vector3(0, 0, 0), 0.5f);
        lazerPart5[4].transform.DOMoveY(-42, 0.5f);
        lazerPart5[5].transform.DOMoveY(-42, 0.5f);
    }
    /// <summary>
    /// All six fire together while the four floor shooters slide right over 2 s: 94→102, 122→126,
    /// 100→108, 116→120. A shake of 999 runs until Action5_12 resets it.
    /// </summary>
    private void Action5_9()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[0].transform.DOMove(new Vector3(102, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(126, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(108, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(120, -44, 0), 2f).SetEase(Ease.Linear);
        cameraShakeCheck.shakeTime = 999;
        electricWave.active = true;
    }
    /// <summary>
    /// Sweeps all four shooters 12 units left over 4 s, for example 102→90 and 126→114.
    /// </summary>
    private void Action5_10()
    {
        lazerPart5[0].transform.DOMove(new Vector3(90, -44, 0), 4f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(114, -44, 0), 4f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(96, -44, 0), 4f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(108, -44, 0), 4f).SetEase(Ease.Linear);
    }
    /// <summary>
    /// Moves the four shooters back to their starting x values over 2 s.
    /// </summary>
    private void Action5_11()
    {

        lazerPart5[0].transform.DOMove(new Vector3(94, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(122, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(100, -44, 0), 2f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(116, -44, 0), 2f).SetEase(Ease.Linear);
    }

    private void Action5_11_1()
    {
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = false;
    }
    /// <summary>
    /// Drops shooters 4 and 5 to y -52.5 and turns them sideways over 0.25 s. Action5_11_3 re-fires
    /// them 0.75 s later.
    /// </summary>
    private void Action5_11_2()
    {
        lazerPart5[4].transform.DOMoveY(-52.5f, 0.25f).SetEase(Ease.Linear);
        lazerPart5[5].transform.DOMoveY(-52.5f, 0.25f).SetEase(Ease.Linear);
        lazerPart5[4].transform.DORotate(new Vector3(0, 0, -90), 0.25f);
        lazerPart5[5].transform.DORotate(new Vector3(0, 0, 90), 0.25f);
    }
    private void Action5_11_3()
    {
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = true;
        electricWave.active = false;
    }
    /// <summary>
    /// Stops every shooter, turns 4 and 5 upright and lifts all six to y -22 over 1.5 s. Shooters 4
    /// and 5 start 0.5 s later, after their rotation finishes.
    /// </summary>
    private void Action5_12()
    {
        lazerPart5[0].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[1].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[4].transform.DORotate(new Vector3(0, 0, 0), 0.5f);
        lazerPart5[5].transform.DORotate(new Vector3(0, 0, 0), 0.5f);
        lazerPart5[0].transform.DOMoveY(-22, 1.5f);
        lazerPart5[1].transform.DOMoveY(-22, 1.5f);
        lazerPart5[2].transform.DOMoveY(-22, 1.5f);
        lazerPart5[3].transform.DOMoveY(-22, 1.5f);
        lazerPart5[4].transform.DOMoveY(-22, 1.5f).SetDelay(0.5f);
        lazerPart5[5].transform.DOMoveY(-22, 1.5f).SetDelay(0.5f);
        cameraShakeCheck.shakeTime = 0;
    }
    /// <summary>
    /// Hands over to phase 6 with five jumps queued and a 0.1 s delay before the first.
    /// </summary>
    private void Action5_13()
    {
        isPushMissile = false;
        JumpCount = 5;
        actionNumber = 6;
        missileCtrlAnim[0].active = false;
        missileCtrlAnim[1].active = false;
        attackTime = 0.1f;
    }
    /// <summary>
    /// Jumps toward x 108 with a horizontal force of (x − 108) × −30; from x 100 that is +240 to
    /// the right with 1200 upward. It then faces the player.
    /// </summary>
    private void Action4_1()
    {
        rigidbody2D.AddForce(new Vector2((transform.position.x - 108) * (-30f), 1200));

        if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
        {
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
        }
        if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
        {
            isRightMove = false;
            transform.localScale = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// Shows the warning mark on the side chosen by part4Random, stops the boss and plays the
    /// button push.
    /// </summary>
    private void Action4_2()
    {
        if (part4Random > 5)
        {
            dangerMark[0].active = true;
        }
        else
        {
            dangerMark[1].active = true;
        }
        rigidbody2D.velocity = new Vector2(0, 0);
        isPushMissile = true;
    }
    /// <summary>
    /// Replaces the warning with the weapon. It moves to its x over 1 s and then descends to y -10
    /// after a 0.7 s delay.
    /// </summary>
    private void Action4_3()
    {
        if (part4Random > 5)
        {
            dangerMark[0].active = false;
            weaponV4[0].active = true;
            weaponV4[0].transform.DOMoveX(100, 1);
            weaponV4[0].transform.DOMoveY(-10, 1).SetDelay(0.7f);
        }
        else
        {
            dangerMark[1].active = false;
            weaponV4[1].active = true;
            weaponV4[1].transform.DOMoveX(115.5f, 1);
            weaponV4[1].transform.DOMoveY(-10, 1).SetDelay(0.7f);
        }

    }
    /// <summary>
    /// 0.7 s after the drop starts, the matching hurt collider is switched off.
    /// </summary>
    private void Action4_3x()
    {
        if (part4Random > 5)
        {
            weaponV4HurtCollider[0].active = false;
        }
        else
        {
            weaponV4HurtCollider[1].active = false;
        }

    }
    /// <summary>
    /// Second round uses the opposite side from Action4_2.
    /// </summary>
    private void Action4_4()
    {
        if (part4Random > 5)
        {
            dangerMark[1].active = true;
        }
        else
        {
            dangerMark[0].active = true;
        }
        isPushMissile = true;
    }
    private void Action4_5()
    {
        if (part4Random > 5)
        {
            dangerMark[1].active = false;
            weaponV4[1].active = true;
            weaponV4[1].transform.DOMoveX(115.5f, 1);
            weaponV4[1].transform.DOMoveY(-10, 1).SetDelay(0.7f);
        }
        else
        {
            dangerMark[0].active = false;
            weaponV4[0].active = true;
            weaponV4[0].transform.DOMoveX(100, 1);
            weaponV4[0].transform.DOMoveY(-10, 1).SetDelay(0.7f);
        }

    }
    /// <summary>
    /// Any exception while switching off the collider is caught and discarded.
    /// </summary>
    private void Action4_5x()
    {
        if (part4Random > 5)
        {
            try
            {
                weaponV4HurtCollider[1].active = false;
            }
            catch
            {

            }

        }
        else
        {
            try
            {
                weaponV4HurtCollider[0].active = false;
            }
            catch
            {

            }

        }

    }
    /// <summary>
    /// Uses a new 0-to-9 roll, independent of part4Random, to choose slot 1 or 2. It copies that
    /// slot's aim and rocket positions into index 0, hides the chosen source objects and shows
    /// part4Object[0].
    /// </summary>
    private void Action4_6()
    {
        if (UnityEngine.Random.Range(0, 10) > 5)
        {
            aimPart4[0].transform.position = aimPart4[1].transform.position;
            rocketPart4[0].transform.position = rocketPart4[1].transform.position;
            aimPart4[1].active = false;
            rocketPart4[1].active = false;
        }
        else
        {
            aimPart4[0].transform.position = aimPart4[2].transform.position;
            rocketPart4[0].transform.position = rocketPart4[2].transform.position;
            aimPart4[2].active = false;
            rocketPart4[2].active = false;
        }
        part4Object[0].active = true;
    }
    /// <summary>
    /// Shows the falling object and arms the height check in Update that ends phase 4.
    /// </summary>
    private void Action4_7()
    {
        part4Object[1].active = true;
        p4Trace = true;
    }

    /// <summary>
    /// Starts phase 2 with a jump at 1 s and three rocket pairs at 3, 5 and 7 s.
    /// </summary>
    private void Action2()
    {
        isKneel = false;
        JumpCount = 5;
        lifeCheck.isHurt = false;
        Invoke("Action2_1", 1);
        Invoke("Action2_2", 3);
        Invoke("Action2_3", 5);
        Invoke("Action2_4", 7);
    }
    /// <summary>
    /// Each pair shows two objects; the second of each pair is destroyed 2 s later.
    /// </summary>
    private void Action2_2()
    {
        rocketP2Group[0].active = true;
        rocketP2Group[1].active = true;
        Destroy(rocketP2Group[1], 2);
        isPushMissile = true;
    }
    private void Action2_3()
    {
        rocketP2Group[2].active = true;
        rocketP2Group[3].active = true;
        Destroy(rocketP2Group[3], 2);
        
    }
    /// <summary>
    /// The third pair is the one Update tracks, so p2Trace is armed here.
    /// </summary>
    private void Action2_4()
    {
        rocketP2Group[4].active = true;
        rocketP2Group[5].active = true;
        Destroy(rocketP2Group[5], 2);
        p2Trace = true;
    }
    /// <summary>
    /// Hides rocketP2Group[7] shortly after the phase 2 impact.
    /// </summary>
    private void Action2_5()
    {
        rocketP2Group[7].active = false;
    }
    /// <summary>
    /// Same centring jump as Action4_1, toward x 108.
    /// </summary>
    private void Action2_1()
    {
        rigidbody2D.AddForce(new Vector2((transform.position.x - 108) * (-30f), 1200));

        if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
        {
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
        }
        if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
        {
            isRightMove = false;
            transform.localScale = new Vector3(1, 1, 1);
        }


    }

    /// <summary>
    /// Phase 1 loop of five jumps at the player, then a 5 s weak window, repeating until lifeCheck
    /// registers a hit. The hit launches the boss upward, and the start of its fall moves the fight
    /// to phase 2 with Action2 two seconds later.
    /// </summary>
    private void Action1()
    {
        AnimationCheck1();
        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }
        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0, 0);
            // The delay chosen after each jump depends on JumpCount before it is decremented: 5, 4
            // and 3 give 0.1 s, 2 gives 1 s, and 1 gives 0.1 s plus afterimages. The result is
            // three quick hops, a pause, then a shadowed final jump.
            if (attackTime < 0 && JumpCount > 0)
            {
                if (JumpCount == 5)
                {
                    littleMouseGameObjectGroup.GetComponent<AudienceMouseGroupScript>().ReadyPosition();
                }
                // The horizontal force is proportional to the gap: boss at x 110 and player at 100
                // gives (10) × −30 = −300, pushing left toward the player.
                rigidbody2D.AddForce(new Vector2((transform.position.x - playerRigidbody2D.transform.position.x) * (-30f), 1200));


                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                isCanPlayBangSoundTime = 0.5f;
                if (JumpCount > 2)
                {
                    attackTime = 0.1f;
                }
                else if (JumpCount <= 2 && JumpCount > 1)
                {
                    attackTime = 1f;
                }

                if (JumpCount <= 1)
                {
                    attackTime = 0.1f;
                    isShadow = true;
                    shadowSound.Play();
                }
                JumpCount--;

            }
            // Reached on the next expiry after JumpCount hits 0. It opens the lifeCheck hit box,
            // sets a 5 s weak timer and moves JumpCount to -1 so this block runs once.
            if (attackTime < 0 && JumpCount == 0 && !isWeak)
            {
                isShadow = false;
                lifeCheck.GetComponent<BoxCollider2D>().enabled = true;
                
                weakSound.Play();
                
                isWeak = true;
                attackTime = 5f;
                JumpCount = -1;

            }
            if (isWeak && attackTime < 0 && JumpCount == -1)
            {
                JumpCount = 5;
                isWeak = false;
            }

        }
        // A hit ends the weak state and launches the boss with an upward force of 1000. Phase 2
        // starts only once the vertical velocity turns negative.
        if (lifeCheck.isHurt && !isHurt)
        {
            isWeak = false;
            isHurt = true;
            rigidbody2D.AddForce(new Vector2(0, 1000));
        }
        if (isHurt && rigidbody2D.velocity.y < 0)
        {
            isHurt = false;
            actionNumber = 2;
            anim.Play("JumpDown");
            Invoke("Action2", 2);
            isKneel = true;
        }
    }
    /// <summary>
    /// Invoked 0.2 s after Action6's recovery jump disables the body collider.
    /// </summary>
    private void RecoverBoxCollider2DEnabled()
    {
        boxCollider2D.enabled = true;
    }
    /// <summary>
    /// Phase 6 loop: five jumps toward the player's last platform x, then the weapon steps keyed by
    /// negative JumpCount values. JumpCount 0 draws the weapon, -1 fires and spawns a laser group,
    /// -2 fires and waits 7 s, -3 fires and waits 2 s, and -4 puts the weapon away. AnimationCheck6
    /// restarts the cycle when the put-away clip ends.
    /// </summary>
    private void Action6()
    {
    
        AnimationCheck6();
        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }
        // If the boss falls to y -54 or lower, it is bounced back toward the platform. Turning the
        // collider off for 0.2 s also keeps this from firing again on the following frames.
        if (JumpCount >= 0 && transform.position.y <= -54 && boxCollider2D.enabled)
        {
            rigidbody2D.velocity = new Vector2(0, 0);
            rigidbody2D.AddForce(new Vector2((transform.position.x - (playerOnPlantformPosition)) * (-30f), 1200));
            this.boxCollider2D.enabled = false;
            Invoke("RecoverBoxCollider2DEnabled",0.2f);
        }
        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0, 0);
            if (attackTime < 0 && JumpCount > 0)
            {
                isKneel = false;
                rigidbody2D.AddForce(new Vector2((transform.position.x - (playerOnPlantformPosition)) * (-30f), 1200));

                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                isCanPlayBangSoundTime = 0.1f;
                attackTime = 0.1f;
                JumpCount--;

            }

            if (attackTime < 0 && JumpCount == 0)
            {
                isGetWeapon = true;
                JumpCount--;
                attackTime = 0.5f;
            }
            if (attackTime < 0 && JumpCount == -1)
            {
                isFireWeapon = true;
                JumpCount--;
                attackTime = 0.5f;
                // Each shot spawns a rocket one unit above the boss's position.
                Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity).active = true;
                rocketLauncherEffect.Play();
                // The first shot also spawns a laser shooter group at a fixed world position.
                Instantiate(lazerShooterGroups, new Vector3(92, -37.98f, 0), Quaternion.identity).active = true;
                
            }
            if (attackTime < 0 && JumpCount == -2)
            {
                isFireWeapon = true;
                JumpCount--;
                attackTime = 7f;
                Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity).active = true;
                rocketLauncherEffect.Play();
            }
            if (attackTime < 0 && JumpCount == -3)
            {
                isFireWeapon = true;
                JumpCount--;
                attackTime = 2f;
                Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity).active = true;
                rocketLauncherEffect.Play();
            }
            if (attackTime<0 && JumpCount == -4)
            {
                isRemoveWeapon = true;
                JumpCount--;
            }

        }
        if (isWeak && attackTime < 0 && JumpCount == -9)
        {
            JumpCount = 5;
            isWeak = false;
            sheildAnim.active = true;
            sheildSound1.Play();
        }
    }
    private void Action6_1()
    {
        
    }
    /// <summary>
    /// Phase 3 loop. It makes five jumps like phase 1, then jumps to the side opposite the crate,
    /// charges into it, smashes it, and opens a 5 s weak window. A hit during that window leads to
    /// phase 4 with Action4 two seconds later.
    /// </summary>
    private void Action3()
    {
        AnimationCheck3();
        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }
        // Step -5 runs its timer even in the air. On the ground the grounded block also subtracts,
        // so the 0.25 s wait passes twice as fast there.
        if (JumpCount == -5)
        {
            attackTime -= 1f * Time.deltaTime;
            if (attackTime < 0)
            {
                JumpCount--;
            }
        }
        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0, 0);
            if (attackTime < 0 && JumpCount > 0)
            {
                isKneel = false;
                rigidbody2D.AddForce(new Vector2((transform.position.x - playerRigidbody2D.transform.position.x) * (-30f), 1200));


                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                isCanPlayBangSoundTime = 0.5f;
                if (JumpCount > 2)
                {
                    attackTime = 0.1f;
                }
                else if (JumpCount <= 2 && JumpCount > 1)
                {
                    attackTime = 1f;
                }

                if (JumpCount <= 1)
                {
                    attackTime = 0.1f;
                    isShadow = true;
                    shadowSound.Play();
                }
                JumpCount--;

            }
            if (attackTime < 0 && JumpCount == 0)
            {
                // The crate is matched only at exactly x 120 or 96. With the crate at 120, the
                // boss jumps toward 96 while facing right, ready to charge back into it.
                if (appleBox.transform.position.x == 120)
                {
                    rigidbody2D.AddForce(new Vector2((transform.position.x - 96) * (-30f), 1200));
                    isRightMove = true;
                    transform.localScale = new Vector3(-1, 1, 1);

                }
                else if (appleBox.transform.position.x == 96)
                {
                    rigidbody2D.AddForce(new Vector2((transform.position.x - 120) * (-30f), 1200));
                    isRightMove = false;
                    transform.localScale = new Vector3(1, 1, 1);

                }

                attackTime = 0.2f;
                JumpCount--;
                isShadow = false;
            }
            if (attackTime < 0 && JumpCount == -1)
            {
                attackTime = 0.2f;

                JumpCount--;
            }
            // Starts the run: from x ≤ 98 it tweens to 120, and from x ≥ 118 to 96, both over 0.5
            // s with linear ease.
            if (attackTime < 0 && JumpCount == -2)
            {
                isRun = true;
                if (transform.position.x <= 98)
                {
                    transform.DOMoveX(120, 0.5f).SetEase(Ease.Linear);
                }
                else if (transform.position.x >= 118)
                {
                    transform.DOMoveX(96, 0.5f).SetEase(Ease.Linear);
                }
                attackTime = 2f;

                JumpCount--;
            }
            // Advances when the run reaches the far wall in the direction the boss is facing. The
            // tween ends exactly on 120 or 96, so the comparison is met.
            if (JumpCount == -3)
            {
                if (transform.position.x >= 120 && isRightMove || (transform.position.x <= 96 && !isRightMove))
                {
                    JumpCount--;
                }
            }
            // Smashes the crate: spawns the explosion and wood pieces, hides the crate, shows
            // Defeat, shakes the camera for 1 s and jumps back toward x 108.
            if (JumpCount == -4)
            {
                rigidbody2D.AddForce(new Vector2((transform.position.x - 108) * (-30f), 1200));
                Instantiate(explosionEffectAppleBox, appleBox.transform.position, Quaternion.identity).active = true;
                Instantiate(woodPrice, appleBox.transform.position, Quaternion.identity).active = true;
                appleBox.active = false;
                isRun = false;
                isHurtAnim = true;
                isWeak = true;
                anim.Play("Defeat");
                JumpCount--;
                attackTime = 0.25f;
                cameraShakeCheck.shakeTime = 1;
                explosionSound.Play();
            }
            // After the smash delay, the weak window opens for 5 s with the lifeCheck hit box
            // enabled.
            if (attackTime < 0 && JumpCount == -6)
            {
                lifeCheck.GetComponent<BoxCollider2D>().enabled = true;
                weakSound.Play();
                isHurtAnim = false;
                isWeak = true;
                attackTime = 5f;
                JumpCount--;


            }
            if (isWeak && attackTime < 0 && JumpCount == -7)
            {
                JumpCount = 5;
                isWeak = false;
            }
        }
        // Same hit response as phase 1, but the fall leads to phase 4.
        if (lifeCheck.isHurt && !isHurt)
        {
            isWeak = false;
            isHurt = true;
            rigidbody2D.AddForce(new Vector2(0, 1000));
        }
        if (isHurt && rigidbody2D.velocity.y < 0)
        {
            isHurt = false;
            actionNumber = 4;
            anim.Play("JumpDown");
            Invoke("Action4", 2);
            isKneel = true;
        }
    }
}
