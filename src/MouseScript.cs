/*
 * Drives one mouse enemy in a 2D Unity scene and picks each frame's behaviour from the integer
 * actionNumber. Update runs only while isLife holds. It calls the matching ActionN routine and
 * usually the raycast ground and wall checks. It then runs the shared animation, death and
 * pan-hiding steps, and ends with PassiveMove. Movement is written straight into the Rigidbody2D
 * velocity, with isLeftMove and isRightMove as the direction state; the sign of localScale.x is
 * read as facing, 1 with left and -1 with right. Timers such as blackMouseActiveTime, JumpTime and
 * shoot1008CDTime count down by Time.deltaTime, the 1008 and 1013 shooters toggle isShoot through
 * Invoke chains, and OnTriggerEnter2D turns mice active when they enter a named zone.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Start fetches a Rigidbody2D from the same object. Each mode also needs its own set of Inspector
/// references (anim, lifeCheck, the three colliders, specialObject and rocket slots) assigned, or
/// its routine throws when it first touches them.
/// </summary>
public class MouseScript : MonoBehaviour
{
    // Spawner作業參數
    public int actionNumber = 0;

    // 參考
    private Rigidbody2D rigidbody2D;
    /// <summary>
    /// Rewritten by every IsGroundCheck call from three short downward rays at the feet.
    /// OnTriggerEnter2D also clears it on a float-cube bounce, and the jump and animation code
    /// reads it.
    /// </summary>
    public bool isOnGround;
    /// <summary>
    /// Pairs with isLeftMove, declared further down. The turn-around code sets one flag and clears
    /// the other, Action6 clears both when the mouse reaches cheesePosition, and each move routine
    /// turns them into -moveSpeed or +moveSpeed on velocity.x.
    /// </summary>
    [SerializeField]
    private bool isRightMove;
    /// <summary>
    /// Snapshot of animator layer 0 taken at the end of several Update branches, after the action
    /// routine has run. The attack and shot logic therefore reads the state captured on the
    /// previous frame.
    /// </summary>
    private AnimatorStateInfo animatorStateInfo;
    public Animator anim;
    /// <summary>
    /// Gate for most modes. OnTriggerEnter2D sets it when the mouse enters IsEnemyActiveZone, and
    /// Action1013 clears it when the player is more than 20 units away on x. Modes 0, 2, 4, 5, -2
    /// and 1001 run whether or not it is set.
    /// </summary>
    public bool isActive;
    /// <summary>
    /// External life flag. DeadCheck watches for lifeCheck.isLife turning false and then runs the
    /// death sequence, while isLife below is this script's own gate for all of Update.
    /// </summary>
    public IsLifeCheck lifeCheck;
    /// <summary>
    /// DeadCheck turns all three off on death. Mode 1001 keeps the hurt area and body collider off
    /// until its launch slows, and Action1003 switches the hurt area off while it can see the
    /// player.
    /// </summary>
    public BoxCollider2D deadArea, mouseHurtArea, boxCollider2D;
    /// <summary>
    /// Player body used for distance, height and velocity tests. Awake looks it up by the object
    /// name Nell for modes 7 and 8; every other mode that reads it needs it assigned in the
    /// Inspector.
    /// </summary>
    public Rigidbody2D playerRigidbody2D;

    // 1001特殊參數
    public GameObject speedWave;
    /// <summary>
    /// Latches once the upward launch from Start has slowed to 2 or less. From then on Action1001
    /// switches the mouse to mode 1.
    /// </summary>
    public bool Active1001Done;

    // 1004特殊參數
    public GameObject[] Active1004Rocket;

    // 1002特殊參數
    public float blackMouseActiveTime;
    /// <summary>
    /// In 1004 and 1009 this counts rocket drops: the first two create new bombs and later drops
    /// reuse Active1004Rocket[1]. In 1006 it is 0 while the apple is ready to throw and 1 after a
    /// throw, until the apple object goes inactive again. The 1004, 1006, 1007 and 1008 timers
    /// share blackMouseActiveTime above.
    /// </summary>
    public int blackMouseActivePart = 0;

    /// <summary>
    /// groundLayer masks every foot, wall, ledge and overhead ray. playerLayer masks the sight rays
    /// in Action1002 and Action1003.
    /// </summary>
    public LayerMask groundLayer, playerLayer;

    // 1005 1006 1011特殊參數
    public bool isPanAttac;
    /// <summary>
    /// Pan animator for 1005, 1006 and 1011. PanHideCheck hides it for every other mode and after
    /// death, and the try blocks let mice without a pan pass through those calls.
    /// </summary>
    [SerializeField]
    private Animator panWeapon;
    /// <summary>
    /// The appleCheck collider touched most recently, stored by OnTriggerEnter2D; it is null until
    /// the first touch. ReboundApple and Action1006 work on its parent's Rigidbody2D.
    /// </summary>
    private Collider2D reboundTarget;

    // 1007 1010 1011 1012特殊參數
    public bool isDash;

    // 1005方法
    public Vector3 cheesePosition;
    /// <summary>
    /// Starts true, so a new mouse walks left. Throughout the turn-around code a scale x of 1 goes
    /// with left movement and -1 with right.
    /// </summary>
    [SerializeField]
    private bool isLeftMove = true;

    // 跳躍限制
    [SerializeField]
    private float JumpTime = 1f;

    //1006方法
    private bool isTempt;
    /// <summary>
    /// Used two ways. Start clones it into appleAmmoGroup for 1008 and 1013, while Action1006 moves
    /// and activates this single object as its thrown apple.
    /// </summary>
    public GameObject mouseAmmoObject;
    /// <summary>
    /// Switches mode -1 from Action_1 to Action_1F and makes MouseAnimation choose FatDrop in most
    /// branches. DeadCheck skips the whole death sequence for a fat mouse.
    /// </summary>
    public bool isFat;
    /// <summary>
    /// Slot meanings depend on actionNumber. Slot 0 holds the shot AudioSource for 1008 and 1013
    /// and an object shown while dashing in 1007, 1010 and 1012. 1010 reads up to slot 5, and 1008
    /// expects slot 1 to carry its partner MouseScript.
    /// </summary>
    [SerializeField]
    private GameObject[] specialObject;
    /// <summary>
    /// Rebound count for 1006, reset to 0 whenever the apple object is inactive. At 2, the next
    /// appleCheck touch starts the 1006Pre wind-up instead of a rebound, and above 2 the bounce
    /// skill switches on. CancelAction1006 sets it to -23, 25 increments below the first threshold.
    /// </summary>
    [SerializeField]
    private float pingpang1006Count = 0;
    /// <summary>
    /// Rate limit for the 1006 speed count. A counted hit sets it to 0.3, and it must fall below 0
    /// before another hit can count, so there is at most one count per 0.3 s.
    /// </summary>
    private float pingpang1006CDTIme;

    // 判斷生死，1007另作配置
    public bool isLife = true;

    //1008特殊參數
    public bool isShoot;
    /// <summary>
    /// Falls by 10 per second while shooting. Each shot resets it to 1, so shots are at least 0.1 s
    /// apart on top of the GunShoot animation check.
    /// </summary>
    private float shoot1008CDTime;
    [SerializeField]
    private int part1008Gun = 0;
    /// <summary>
    /// Parent of the pooled apples. DeadCheck destroys it when a 1008 mouse dies, and Unity
    /// destroys its child apples with it.
    /// </summary>
    [SerializeField]
    private GameObject appleAmmoPool;
    /// <summary>
    /// The Inspector sets the array length. Start fills it for 1008 and 1013, while modes 7 and 8
    /// clone element 0 as a template for each throw.
    /// </summary>
    [SerializeField]
    private GameObject[] appleAmmoGroup;
    /// <summary>
    /// Next pool index. Action1013 wraps it to 0 at the array length, and Action1008End resets it
    /// to 0 at the end of each 1008 window.
    /// </summary>
    [SerializeField]
    private int appleAmmoCount;
    /// <summary>
    /// Second animator for 1008 and 1013 that plays GunShoot together with anim. Its SpriteRenderer
    /// fades in and out with the 1008 shooting window.
    /// </summary>
    public Animator animX;

    // 1012方法
    public bool isCatch;
    /// <summary>
    /// Read by 1011 and 1012 to leave their patrol: 1011 then walks to cheesePosition through
    /// Action6, and 1012 dashes toward the player. isCatch, declared above, zeroes horizontal speed
    /// in CatchCheck and selects the Defeat clip when idle.
    /// </summary>
    public bool isAttract;

    // 被動移動
    public float passiveLeftMoveSpeed;
    /// <summary>
    /// PanHideCheck is not involved here; PassiveMove adds right minus left to velocity.x after the
    /// mode routine. Example: left 2, right 0 on a mouse whose mode just set -3 gives -5 for that
    /// frame.
    /// </summary>
    public float passiveRightMoveSpeed;

    // 移動速度
    public float moveSpeed = 3f;
    /// <summary>
    /// Horizontal speed for the 1007, 1010 and 1012 dashes, used in place of moveSpeed.
    /// </summary>
    [SerializeField]
    private float dashSpeed = 10;

    // 能否攻擊移動
    public bool isCanMove = true;

    // 1007,8方法
    [SerializeField]
    private bool isGrenade;
    /// <summary>
    /// Extra animator that MouseAnimation drives alongside anim whenever isGrenade is set. Awake
    /// turns its object on.
    /// </summary>
    [SerializeField]
    private Animator grenadeAnim;
    /// <summary>
    /// Set when mode 7 or 8 starts a throw. While it holds, X is frozen and the idle branch of
    /// MouseAnimation plays Attack; it clears once the Attack clip passes normalizedTime 1.
    /// </summary>
    [SerializeField]
    private bool isAttack;
    /// <summary>
    /// Limits a throw to one apple per Attack playback. It is set when the apple spawns and cleared
    /// together with isAttack.
    /// </summary>
    [SerializeField]
    private bool isThrow;
    /// <summary>
    /// In Action7 this wraps both starting a throw and handling the Attack clip; Action8 does not
    /// read it.
    /// </summary>
    [SerializeField]
    private bool isCanAttack = true;

    // 初始化
    private void Awake()
    {
        // Modes 7 and 8 find the player by object name and turn on the grenade animator. Awake
        // runs before Start and Update, so the lookup is ready by the first frame.
        if(actionNumber == 7 || actionNumber == 8)
        { 
            isGrenade = true;
            playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
        }
        // isGrenade can also be ticked in the Inspector for other modes; in either case
        // grenadeAnim must be assigned or this line throws.
        if(isGrenade)
        {
            grenadeAnim.gameObject.active = true;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Fetched here rather than in Awake, so nothing in Awake may use rigidbody2D.
        rigidbody2D = GetComponent<Rigidbody2D>();
        
        // 1001待機時間處理
        if(actionNumber == 1001)
        {
            // Mode 1001 launches straight up at 33 with its hurt area and body collider off.
            // Action1001 restores them once gravity has brought vertical speed down to 2.
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 33);
            mouseHurtArea.enabled = false;
            boxCollider2D.enabled = false;
        }
        
        // 方塊小鎮火箭盛怒老鼠，建立並獲取蘋果內容物
        if(actionNumber == 1008 || actionNumber == 1013)
        {
            // Builds the pool once: each clone is parked at (-100, 100) under appleAmmoPool, so
            // shooting later only moves existing apples. Pool size is the Inspector length of
            // appleAmmoGroup.
            for(int i = 0; i < appleAmmoGroup.Length; i++)
            {
                appleAmmoGroup[i] = Instantiate(mouseAmmoObject, new Vector3(-100, 100, transform.position.z), Quaternion.identity);
                appleAmmoGroup[i].transform.parent = appleAmmoPool.transform;
            }

        }
    }

    void FixedUpdate()
    {
        if(actionNumber == 1008)
        {
        }
    }

    // Update is called once per frame
    void Update()
    {
        // 是否生存
        if(isLife)
        {
            // 動作指令 1005,6(較特別)不能讀取
            // 火箭盛怒
            // 1007
            if(actionNumber == 7 && isActive)
            {
                // Order inside each branch matters. The action writes velocity and may start an
                // attack, the wall and ground checks then update direction and isOnGround, and the
                // animator snapshot is taken last for the next frame's checks.
                Action7();
                IsWallCheck();     
                IsGroundCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);

            }
            // 1008
            if(actionNumber == 8 && isActive)
            {
                Action8();
                IsWallCheck(); 
                IsGroundCheck(); 
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);

            }

            // 1007,8使用方法
            if(actionNumber == 6 && isActive)
            {
                // Mode 6 walks toward cheesePosition and jumps up to platforms overhead. It has no
                // wall check, because its direction comes from the cheese position.
                Action6();
                IsGroundCheck();         
            }
            // 黑暗聖殿飛龍族老鼠
            if(actionNumber == -1 && isActive)
            {
                // Mode -1 walks, turns at walls and can be caught until isFat is set; after that
                // it only runs the fat fall.
                if(!isFat)
                {
                    Action_1();
                    IsWallCheck();
                    IsGroundCheck();
                    CatchCheck();
                }
                else if(isFat)
                {
                    Action_1F();
                }
                
            }
            // 施放G技老鼠，返回炮台模式
            if(actionNumber == -2)
            {
                // Mode -2 has no isActive gate. CatchCheck moves it at moveSpeed in its current
                // direction unless isCatch holds it still.
                Action__2();
                CatchCheck();

            }


            // 其他老鼠
            // 一般待命
            if(actionNumber == 0)
            {
                // Mode 0 never moves on its own but still tracks isOnGround, so the jump, fall and
                // idle clips stay right.
                IsGroundCheck();
            }

            // 一般老鼠
            if(actionNumber == 1 && isActive)
            {
                Action1();
                IsWallCheck();
                IsGroundCheck();

            }

            // 寬監獄老鼠
            if(actionNumber == 2)
            {
                // Mode 2 runs without isActive, and Action2 turns it around at ledges.
                Action2();
                IsWallCheck();
                IsGroundCheck();

            }

            // 睡前老鼠
            if(actionNumber == 3 && isActive)
            {
                Action3();
                IsWallCheck();
                IsGroundCheck();

            }

            // 狹窄地型跳躍老鼠
            if(actionNumber == 4)
            {
                // Mode 4 does its horizontal motion inside Action4 and has no wall check.
                Action4();
                IsGroundCheck();

            }
            
            // 反複跳躍老鼠
            if(actionNumber == 5)
            {
                // Mode 5 hops on a timer and has no horizontal motion of its own.
                Action5();
                IsGroundCheck();
            }

            // 動畫控制
            MouseAnimation();

            // 死亡判斷
            DeadCheck();

            // 揮鍋計術解除條件
            PanHideCheck();

            // 叫醒老鼠
            if(actionNumber == 1001)
            {
                // Runs until the launch settles, then rewrites actionNumber to 1. From the next
                // frame the mouse uses the mode 1 branch, which also needs isActive.
                Action1001();
            }

            // 方塊小鎮小老鼠
            if(actionNumber == 1002 && isActive)
            {
                Action1002();
                IsGroundCheck();
            }

            // 方塊小鎮此生為你射擊飛龍族老鼠
            if(actionNumber == 1003 && isActive)
            {
                Action1003();
                IsGroundCheck();
                IsWallCheck();
            }

            // 火箭盛怒老鼠
            if(actionNumber == 1004)
            {
                // Reads the saved integer under key "1-2" every frame, and a value of 1 or 2
                // removes this 1004 mouse.
                if(PlayerPrefs.GetInt("1-2") == 1 || PlayerPrefs.GetInt("1-2") == 2)
                {
                    // Destroy takes effect at the end of the frame, so the rest of this Update,
                    // including Action1004 when active, still runs once.
                    Destroy(gameObject);
                }
                if(isActive)
                {
                    Action1004();
                    IsGroundCheck();
                }

            }

            // 乳酪小鎮無雙鍵老鼠的快速揮鍋
            if(actionNumber == 1005)
            {
                if(isActive)
                {
                    Action1005();
                    IsGroundCheck();
                    animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
                }
            }

            // 乳酪小鎮飛龍族老鼠以及他的BOSS
            if(actionNumber == 1006)
            {
                if(isActive)
                {
                    Action1006();
                    IsGroundCheck();
                    animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
                }
            }

            // 黑色螺旋獄拿尖刀小兵重擊
            if(actionNumber == 1007 && isActive)
            {
                if(isActive)
                {
                    Action1007();
                    IsGroundCheck();
                }
            }

            // 方塊小鎮小兵火箭盛怒
            if(actionNumber == 1008 && isActive)
            {
                if(isActive)
                {
                    Action1008();
                    IsGroundCheck();
                    GunActiveAnimRecover();
                    animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
                }
            }

            // 方塊小鎮飛龍族老鼠的快速揮鍋
            if(actionNumber == 1009 && isActive)
            {
                if(isActive)
                {
                    Action1009();
                    IsGroundCheck();
                    animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
                }
            }

            // 方塊小鎮黑暗騎士飛龍族老鼠
            if(actionNumber == 1010 && isActive)
            {
                Action1010();
                IsGroundCheck();
            }

            // 乳酪小鎮無雙鍵老鼠
            if(actionNumber == 1011 && isActive)
            {
                Action1011();
                IsGroundCheck();
            }

            // 黑暗聖殿暗黑騎士飛龍族老鼠
            if(actionNumber == 1012 && isActive)
            {
                Action1012();
                IsGroundCheck();
            }

            // 黑色螺旋獄火箭盛怒老鼠
            if(actionNumber == 1013 && isActive)
            {
                if(isActive)
                {
                    Action1013();
                    IsGroundCheck();
                    GunActiveAnimRecover();
                    animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
                }
            }

            // Runs last for every living mouse, adding the passive push on top of whatever
            // horizontal speed the mode set this frame.
            PassiveMove();

        }

    }
    
    // -被動移動
    private void PassiveMove()
    {
        // Adds to the current velocity.x instead of replacing it. For modes that do not rewrite
        // velocity.x every frame, such as mode 5, the push builds up: right 1 over three frames
        // adds 3, apart from physics damping.
        rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rigidbody2D.velocity.y);
    }

    // -老鼠被抓住檢查(會先判斷是否被抓到)
    private void CatchCheck()
    {
        // A caught mouse keeps its vertical speed and loses its horizontal speed. Otherwise left
        // takes precedence when both direction flags are set.
        if (isCatch)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);

        }
        else
        {
            if (isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

            }
            else if (isRightMove)
            {
                rigidbody2D.velocity = new Vector2(+moveSpeed, rigidbody2D.velocity.y);

            }
        }
    }

    // -若為有揮鍋老鼠把鍋關起來
    private void PanHideCheck()
    {
        // C# groups this as (not 1005 and not 1006 and not 1011) or not alive. DeadCheck runs
        // earlier in the same Update, so a pan mouse that dies hides its pan in that same frame.
        if(actionNumber != 1005 && actionNumber != 1006 && actionNumber != 1011 || !isLife)
        {
            // The empty catch absorbs the exception raised when panWeapon is unassigned, which is
            // the case for mice without a pan.
            try
            {
                panWeapon.gameObject.active = false;
            }
            catch
            {

            }
        }
    }

    // - 方塊小鎮小兵火箭盛怒老鼠呼喚動畫重播
    private void GunActiveAnimRecover()
    {
        if(animatorStateInfo.IsName("GunShoot") && animatorStateInfo.normalizedTime >= (0.8f))
        {
        }
    }

    // 方塊小鎮小兵火箭盛怒老鼠射蘋果前搖Invoke
    private void Action1013Pre()
    {
        // Starts a shooting window: isShoot is true for 0.5 s, then Action1013End clears it and
        // schedules the next window 4 s later, a 4.5 s cycle.
        if(!isShoot)
        {
            isShoot = true;
            Invoke("Action1013End", 0.5f);
        }
    }

    // 方塊小鎮小兵火箭盛怒老鼠射蘋果後搖Invoke
    private void Action1013End()
    {
        // The isShoot tests in both halves stop an extra call from starting a second overlapping
        // chain.
        if(isShoot)
        {
            isShoot = false;
            Invoke("Action1013Pre", 4);
        }
    }

    // 1013
    private void Action1013()
    {
        if(isActive)
        {
            // Going inactive stops shooting, because Update skips Action1013 without isActive. The
            // Invoke chain that toggles isShoot keeps running.
            if(Mathf.Abs(transform.position.x - (playerRigidbody2D.transform.position.x)) > 20)
            {
                isActive = false;
            }
            
            if(isShoot)
            {
                shoot1008CDTime -= 1 * 10 * Time.deltaTime;
            
                // Starts GunShoot on both animators from Idle. The snapshot is one frame old, so
                // this test lags by a frame.
                if(animatorStateInfo.IsName("Idle"))
                {
                    anim.Play("GunShoot");
                    animX.Play("GunShoot");
                }
                // A shot needs the GunShoot clip at least 80% through and the cooldown run out.
                // Both conditions together set the real fire rate.
                if(animatorStateInfo.IsName("GunShoot") && animatorStateInfo.normalizedTime >= (0.8f) && shoot1008CDTime <= 0)
                {
                    // Clears the x, y and z parts of the pooled apple's rotation and keeps its w
                    // before reuse.
                    appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0, 0, 0, appleAmmoGroup[appleAmmoCount].transform.rotation.w);
                    // Positive scale x faces left here: the apple goes to x - 2.06 with
                    // appleScript mode 2. Negative scale places it at x + 2.06 with mode 3, both
                    // 0.62 below the mouse.
                    if(transform.localScale.x > 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                    }
                    else if(transform.localScale.x < 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x + 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 3;
                    }
                    
                    shoot1008CDTime = 1;
                    appleAmmoCount += 1;
                    specialObject[0].GetComponent<AudioSource>().Play();
                    // Wraps the pool index. With 5 pooled apples, shots use indices 0, 1, 2, 3, 4,
                    // 0, so the oldest apple is taken back.
                    if(appleAmmoCount >= appleAmmoGroup.Length)
                    {
                        appleAmmoCount = 0;
                    }
                }
            }       
        }
    }

    // 1012
    private void Action1012()
    {
        // 來回移動部分
        if(!isAttract)
        {
            // Patrol between local x 166.5 and 172. Facing left (scale 1) it walks until x reaches
            // 166.5, freezes X and waits out blackMouseActiveTime before turning right. Facing
            // right it does the same at 172.
            if(transform.localPosition.x > (166.5f) && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
                }
            }
            else if(transform.localPosition.x <= (166.5f) && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    // FreezePositionX holds the mouse still during the pause, and the constraint
                    // is set back to rotation-only when the wait ends.
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1 * Time.deltaTime;

                    if(blackMouseActiveTime <= 0)
                    {
                        isLeftMove = false;
                        isRightMove = true;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        // Every pause after the first lasts 3 s; the first uses whatever value
                        // blackMouseActiveTime started with.
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(-1, 1, 1);
                    }
                }
            }

            if (transform.localPosition.x < (172f) && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
                }
            }
            else if (transform.localPosition.x >= (172f) && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1 * Time.deltaTime;

                    if(blackMouseActiveTime <= 0)
                    {
                        isLeftMove = true;
                        isRightMove = false;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(1, 1, 1);
                    }
                }
            }
        }


        // 受到吸引後加速向前方向
        if(isAttract)
        {
            // Once attracted the mouse stops patrolling. It turns toward the player when within
            // 0.5 in height and otherwise keeps its direction, which the wall check can still
            // flip.
            IsWallCheck();
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            
            
            // Direction is updated only while the player's Nell_Script reports alive; after that
            // the last direction holds.
            if(playerRigidbody2D.GetComponent<Nell_Script>().isLife)
            {
                if((transform.position.x <= playerRigidbody2D.transform.position.x) && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = false;
                    isRightMove = true;
                }
                else if((transform.position.x > playerRigidbody2D.transform.position.x) && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = true;
                    isRightMove = false;
                }
            }

            // isDash is set on every attracted frame, so the check just below passes and
            // MouseAnimation shows Dash.
            isDash = true;
            specialObject[0].active = true;

            if(isDash)
            {
                if(isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(1, 1, 1);

                }
                else if(isRightMove && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    // Both isRightMove branches apply the same speed and scale, so a right dash
                    // does not depend on the height difference.
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                else if(isRightMove && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) > 0.5f)
                {
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
            
        }
        
        
    }

    // 1011
    private void Action1011()
    {
        //來回移動部分
        if(!isAttract)
        {
            // Same 166.5 to 172 patrol with 3 s pauses as Action1012.
            if(transform.localPosition.x > (166.5f) && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

                }
            }
            else if(transform.localPosition.x <= (166.5f) && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1 * Time.deltaTime;

                    if(blackMouseActiveTime <= 0)
                    {
                        isLeftMove = false;
                        isRightMove = true;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(-1, 1, 1);
                    }
                }
            }

            if (transform.localPosition.x < (172f) && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
                }
            }
            else if (transform.localPosition.x >= (172f) && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1 * Time.deltaTime;

                    if(blackMouseActiveTime <= 0)
                    {
                        isLeftMove = true;
                        isRightMove = false;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(1, 1, 1);
                    }
                }
            }
        }
        //受到吸引後加速向前方向
        else if(isAttract)
        {
            // When attracted it uses Action6 to walk to cheesePosition, including Action6's
            // overhead jump, and drops the X freeze left over from a patrol pause.
            Action6();
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }

    // 1010
    private void Action1010()
    {
        // The dash phase begins once the Nell_Script on specialObject[2] reports isGetCheese;
        // until then this method changes nothing.
        if(isDash)
        {
            if(isActive)
            {
                specialObject[0].active = true;
                specialObject[4].active = true;
            }
            
            if(isDash)
            {
                // Dashes left while scale x is positive and right while it is negative. The bounds
                // checks below flip the scale to turn it.
                if(transform.localScale.x > 0)
                {
                    rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
                }
                else if(transform.localScale.x < 0)
                {
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                }
            }

            // Reaching local x 135 while going left plays springMove on specialObject[1] and turns
            // the mouse right.
            if(transform.localPosition.x <= (135f) && transform.localScale.x > 0)
            {
                specialObject[1].GetComponent<Animator>().Play("springMove");
                transform.localScale = new Vector3(-1, 1, 1);
            }

            // Past local x 157 going right, it tweens specialObject[3] to world x 117 and
            // specialObject[5] to y 4.8 over 2 s, destroys specialObject[3] after 3 s and hides
            // both effects. Clearing lifeCheck.isLife lets DeadCheck end the mouse on the next
            // frame.
            if(transform.localPosition.x > (157f) && transform.localScale.x < 0)
            {
                specialObject[3].transform.DOMoveX(117, 2).SetEase(Ease.Linear);
                specialObject[5].transform.DOMoveY(4.8f, 2).SetEase(Ease.Linear);
                Destroy(specialObject[3].gameObject, 3);
                specialObject[0].active = false;
                specialObject[4].active = false;
                lifeCheck.isLife = false;
            }
        }
        else if(!isDash && specialObject[2].GetComponent<Nell_Script>().isGetCheese)
        {
            isDash = true;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }

    // 1009
    private void Action1009()
    {
        if(isActive && isShoot)
        {
            // Needs isShoot, which the 1008 partner sets along with a timer of 1. The timer floors
            // near -4 and restarts at 2 after each drop.
            if(blackMouseActiveTime > (-4))
            {
                blackMouseActiveTime -= 1 * Time.deltaTime;
            }

            // Aiming phase: from 0 to -2.25 the marker follows the player, then it plays
            // aimTargetLock and stays put; the button prompt shows between -1 and -3. Example:
            // from 2 the rocket falls 5 s later, at the marker's x.
            if(blackMouseActiveTime <= 0)
            {
                
                Active1004Rocket[2].active = true;

                if(blackMouseActiveTime < 0 && blackMouseActiveTime > (-2.25f))
                {
                    Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTarget");
                }
                else if(blackMouseActiveTime <= (-2.25f))
                {
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTargetLock");
                }

                if(blackMouseActiveTime < -1 && blackMouseActiveTime > -3)
                {
                    Active1004Rocket[3].active = true;
                    Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
                }
            }

            if(blackMouseActiveTime <= (-3))
            {
                Active1004Rocket[2].active = false;

                // The first two drops create new bombs from Active1004Rocket[0] at height 10. From
                // the third drop on, the existing Active1004Rocket[1] is re-initialized instead.
                if(blackMouseActivePart < 2)
                {
                    GameObject newBomb = Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10, 0), Quaternion.identity);
                    newBomb.GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                    blackMouseActivePart += 1;
                }
                else if(blackMouseActivePart >= 2)
                {
                    Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                    blackMouseActivePart += 1;
                }
                blackMouseActiveTime = 2;
                Active1004Rocket[3].active = false;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");
            }
        }
    }

    // 1008前搖
    private void Action1008Pre()
    {
        // Passes turns between this mouse and the MouseScript in specialObject[1]. Pre starts 3 s
        // of shooting here and stops the partner. End stops this mouse, starts the partner with
        // its timer at 1 and schedules Pre again after 5 s.
        if(!isShoot)
        {
            isShoot = true;
            specialObject[1].GetComponent<MouseScript>().isShoot = false;
            Invoke("Action1008End", 3f);
            // animX fades in over the 3 s window and fades out over the 5 s pause, matching the
            // timing of the Invoke calls.
            animX.GetComponent<SpriteRenderer>().DOFade(1, 3);
        }
    }

    // 1008後搖
    private void Action1008End()
    {
        if(isShoot)
        {
            isShoot = false;
            specialObject[1].GetComponent<MouseScript>().isShoot = true;
            specialObject[1].GetComponent<MouseScript>().blackMouseActiveTime = 1;
            // Each window starts again from apple 0. Within one window the index only grows, so
            // the pool must hold at least as many apples as one window fires.
            appleAmmoCount = 0;
            Invoke("Action1008Pre", 5);
            animX.GetComponent<SpriteRenderer>().DOFade(0, 5);
        }
    }

    // 1008
    private void Action1008()
    {
        // Fires to the left only: each shot places the next pooled apple 2.06 to the left and 0.62
        // below, calls CreatRangeSpeedY(-0.5, 5) on it and sets appleScript mode 2.
        if(isActive && isShoot)
        {
            shoot1008CDTime -= 1 * 10 * Time.deltaTime;
            
            if(animatorStateInfo.IsName("Idle"))
            {
                anim.Play("GunShoot");
                animX.Play("GunShoot");
            }
            // Same firing test as Action1013: GunShoot at least 80% through and the 0.1 s cooldown
            // expired.
            if(animatorStateInfo.IsName("GunShoot") && animatorStateInfo.normalizedTime >= (0.8f) && shoot1008CDTime <= 0)
            {
                appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0, 0, 0, appleAmmoGroup[appleAmmoCount].transform.rotation.w);

                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().CreatRangeSpeedY(-0.5f, 5);
                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                shoot1008CDTime = 1;
                appleAmmoCount += 1;
                specialObject[0].GetComponent<AudioSource>().Play();
            }
        }
       
    }

    // 1008
    private void Action1008Shot()
    {
        
    }  

    // 1007
    private void Action1007()
    {
        // Active means dashing. isDash is set every frame and is not cleared in this method, so
        // the mouse keeps dashing in its facing direction.
        if(isActive)
        {
            isDash = true;
            specialObject[0].active = true;
        }

        if(isDash)
        {
            if(transform.localScale.x > 0)
            {
                rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
            }
            else if(transform.localScale.x < 0)
            {
                rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
            }
        }
    }

    // 1005
    private void Action1005()
    {
        // Returns the pan to PanIdle and clears isPanAttac once the Attack clip has played through
        // (normalizedTime above 1). OnTriggerEnter2D starts the swing.
        if(animatorStateInfo.IsName("Attack"))
        {
            if(animatorStateInfo.normalizedTime > (1))
            {
                panWeapon.Play("PanIdle");
                isPanAttac = false;
            }
        }
    }

    // 1006
    private void Action1006()
    {
        // Keeps falling below zero between hits; OnTriggerEnter2D only checks whether it is
        // negative.
        pingpang1006CDTIme -= 1 * Time.deltaTime;

        // While the apple object is inactive, the throw phase, the rebound count and the apple's
        // scale reset. The try covers an unassigned mouseAmmoObject.
        try
        {
            if(mouseAmmoObject.active == false)
            {
                blackMouseActivePart = 0;
                pingpang1006Count = 0;
                mouseAmmoObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        catch
        {

        }
        
        // -施放俘虜蘋果技
        if(blackMouseActivePart == 0)
        {
            // In phase 0 the throw timer runs. When it passes 0 with fewer than 2 rebounds, the
            // apple is placed at the mouse and launched left at 10, and the phase becomes 1 until
            // the apple goes inactive.
            blackMouseActiveTime -= 1 * Time.deltaTime;

            if(blackMouseActiveTime < 0 && pingpang1006Count < 2)
            {
                mouseAmmoObject.active = true;
                mouseAmmoObject.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                blackMouseActivePart = 1;
                blackMouseActiveTime = 3;
                mouseAmmoObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 0);

                panWeapon.Play("PanAttack");
                anim.Play("Attack");
            }
        }
        // -蘋果被撞回大於一定速度且離碰撞區夠遠(觸發彈跳America Dream)
        if(pingpang1006Count == 2f && reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0.9f && reboundTarget.transform.parent.localPosition.x < 186.09f)
        {
            // Shown while the count is exactly 2, the apple moves right faster than 0.9 and it is
            // left of local x 186.09. The count reaches 2 only through appleCheck touches, and
            // those set reboundTarget first.
            specialObject[2].active = true;
        }
        else
        {
            specialObject[2].active = false;
        }

        // -彈跳America Dream成功啟動彈跳技
        if(pingpang1006Count > 2 && specialObject[0].active == false)
        {
            // Once the count passes 2, this turns on specialObject[0] once and enables the
            // Mouse1006AppleScript on specialObject[1], with a try in case it is missing.
            specialObject[0].active = true;

            try
            {
                specialObject[1].GetComponent<Mouse1006AppleScript>().enabled = true;
            }
            catch
            {

            }
        }

        // -收鍋歸位
        if(animatorStateInfo.IsName("Attack"))
        {
            if(animatorStateInfo.normalizedTime > (1))
            {
                panWeapon.Play("PanIdle");
                isPanAttac = false;
            }
        }

        // -開始施放炸彈技
        if(animatorStateInfo.IsName("1006Pre"))
        {
            // When the 1006Pre wind-up clip ends, the mouse moves to 1006Special and hides its
            // pan.
            if(animatorStateInfo.normalizedTime > (1))
            {
                anim.Play("1006Special");
                panWeapon.gameObject.active = false;
            }
        }
    }

    /// <summary>
    /// Public reset of the 1006 sequence. -23 keeps the count far below both thresholds, and the
    /// next frame with an inactive apple in Action1006 brings it back to 0.
    /// </summary>
    public void CancelAction1006()
    {
        pingpang1006Count = -23;
        isPanAttac = false;
        anim.Play("Idle");
        panWeapon.gameObject.active = false;
        specialObject[0].active = false;
    }

    // 1003
    private void Action1003()
    {
        // Ledge rays: two short downward casts 0.51 to each side and 1.4 below the centre, built
        // from localPosition like the sight rays below.
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayStartPos, rayDirection, Color.red);
        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);
        
        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection_1 = Vector2.down * 0.1f;
        float rayLength_1 = 0.15f;
        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.red);
        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        // -射擊面向左方
        Vector2 rayStartPos_left = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y);
        // Four 20-unit horizontal sight rays against playerLayer, on each side at centre height
        // and 0.3 higher, 0.3 out from the centre.
        Vector2 rayDirection_left = Vector2.left * 20;
        float rayLength_left = 20;
        Debug.DrawRay(rayStartPos_left, rayDirection_left, Color.red);
        RaycastHit2D raycastHit2D_left = Physics2D.Raycast(rayStartPos_left, rayDirection_left, rayLength_left, playerLayer);

        // -射擊面向右方
        Vector2 rayStartPos_right = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y);
        Vector2 rayDirection_right = Vector2.right * 20;
        float rayLength_right = 20;
        Debug.DrawRay(rayStartPos_right, rayDirection_right, Color.red);
        RaycastHit2D raycastHit2D_right = Physics2D.Raycast(rayStartPos_right, rayDirection_right, rayLength_right, playerLayer);

        // -獲取玩家是否在面前左下方
        Vector2 rayStartPos_left_up = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y + 0.3f);
        Vector2 rayDirection_left_up = Vector2.left * 20;
        float rayLength_left_up = 20;
        Debug.DrawRay(rayStartPos_left_up, rayDirection_left_up, Color.red);
        RaycastHit2D raycastHit2D_left_up = Physics2D.Raycast(rayStartPos_left_up, rayDirection_left_up, rayLength_left_up, playerLayer);

        // -獲取玩家是否在面前右上方
        Vector2 rayStartPos_right_up = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y + 0.3f);
        Vector2 rayDirection_right_up = Vector2.right * 20;
        float rayLength_right_up = 20;
        Debug.DrawRay(rayStartPos_right_up, rayDirection_right_up, Color.red);
        RaycastHit2D raycastHit2D_right_up = Physics2D.Raycast(rayStartPos_right_up, rayDirection_right_up, rayLength_right_up, playerLayer);

        // -瞬移參數
        if(playerRigidbody2D.velocity.y > 0 && (raycastHit2D_left_up.collider != null || raycastHit2D_right_up.collider != null))
        {
            // While the player rises and an upper ray sees them, the mouse matches the player's
            // vertical speed plus 0.5. Once no upper ray sees the player and the mouse is still
            // rising in the air, it copies that speed without the extra 0.5.
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerRigidbody2D.velocity.y + 0.5f);
        }
        else if(rigidbody2D.velocity.y > 0 && !isOnGround && raycastHit2D_left_up.collider == null && raycastHit2D_right_up.collider == null)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerRigidbody2D.velocity.y);
        }

        // -射擊碰撞去除與判斷
        if(raycastHit2D_left_up.collider != null || raycastHit2D_right_up.collider != null || raycastHit2D_left.collider != null || raycastHit2D_right.collider != null)
        {
            // Any sight ray hit turns off the hurt area. The else branch is reached only with all
            // four rays clear, and it re-enables the hurt area for a living mouse.
            mouseHurtArea.enabled = false;
        }
        else if((raycastHit2D_left_up.collider == null && raycastHit2D_right_up.collider == null) || (raycastHit2D_left.collider == null && raycastHit2D_right.collider == null))
        {
            if(isLife)
            {
                mouseHurtArea.enabled = true;
            }
        }
        
        // -到邊緣跳躍
        if(isOnGround)
        {
            // When grounded and either foot ray finds no ground, it jumps at 15.
            if(raycastHit2D.collider == null || raycastHit2D_1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }

        // -反覆左右移動
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        // Checked after the left case, so with both flags set the right speed is written last and
        // wins.
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }
    }

    // 1001
    private void Action1001()
    {
        // 1001延遲時間
        if(!Active1001Done)
        {
            // Waits for gravity to slow the launch from 33 to 2, then restores both colliders and
            // hides speedWave.
            if(rigidbody2D.velocity.y <= 2)
            {
                Active1001Done = true;
                boxCollider2D.enabled = true;
                mouseHurtArea.enabled = true;
                speedWave.active = false;
            }
        }
        if (Active1001Done)
        {
            actionNumber = 1;
        }
    }

    // 1002
    private void Action1002()
    {
        // 移動方向指定
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // 雙腳的法線射線
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayStartPos, rayDirection, Color.red);
        

        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);
        
        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection_1 = Vector2.down * 0.1f;
        float rayLength_1 = 0.15f;

        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.red);
        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        // 地板跳躍判斷与應用
        if (isOnGround)
        {
            // Ledge jump at 16 when either foot ray misses while grounded.
            if (raycastHit2D.collider == null || raycastHit2D_1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 16);
            }
        }

        // 右下角射線
        Vector2 rayStartPos_2 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDirection_2 = Vector2.left * 5;
        float rayLength_2 = 5;
        Debug.DrawRay(rayStartPos_2, rayDirection_2, Color.red);
        RaycastHit2D raycastHit2D_2 = Physics2D.Raycast(rayStartPos_2, rayDirection_2, rayLength_2, playerLayer);

        // 左下角射線
        Vector2 rayStartPos_3 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDirection_3 = Vector2.right * 5;
        float rayLength_3 = 5;
        Debug.DrawRay(rayStartPos_3, rayDirection_3, Color.red);
        RaycastHit2D raycastHit2D_3 = Physics2D.Raycast(rayStartPos_3, rayDirection_3, rayLength_3, playerLayer);

        // 監獄跳躍判斷與應用
        if (isOnGround)
        {
            // Two 5-unit sight rays against playerLayer, 0.3 below the centre. When either sees
            // the player while grounded, the mouse jumps at 18, which overwrites the 16 ledge jump
            // set above in the same frame.
            if(raycastHit2D_2.collider != null || raycastHit2D_3.collider != null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 18);
            }
        }
    }

    // 1004
    private void Action1004()
    {
        // The timer floors at -2 and restarts at 2 after each drop, so a cycle is 2 s of waiting
        // plus 2 s of aiming, 4 s in all.
        if(blackMouseActiveTime > (-2))
        {
            blackMouseActiveTime -= 1 * Time.deltaTime;
        }

        // The marker follows the player on every frame from 0 down to the drop, and the button
        // prompt shows between -1 and -2.
        if(blackMouseActiveTime <= 0)
        {   
            Active1004Rocket[2].active = true;
            Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;

            if(blackMouseActiveTime < -1 && blackMouseActiveTime > -2)
            {
                Active1004Rocket[3].active = true;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
            }
        }

        if(blackMouseActiveTime <= (-2))
        {
            Active1004Rocket[2].active = false;

            if(blackMouseActivePart < 2)
            {
                GameObject newBomb = Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10, 0), Quaternion.identity);
                newBomb.GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                blackMouseActivePart += 1;
            }
            else if(blackMouseActivePart >= 2)
            {
                // From the third drop on, the reused rocket takes the player's current x instead
                // of the marker's x, while Action1009 uses the marker's x.
                Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(playerRigidbody2D.transform.position.x, 10, 0));
                blackMouseActivePart += 1;
            }
            blackMouseActiveTime = 2;
            Active1004Rocket[3].active = false;
            Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");
        }
    }

    // -死亡檢查
    private void DeadCheck()
    {
        // Runs the death sequence once: setting isLife false stops all later Update work for this
        // mouse, including this check.
        if(isLife)
        {
            if(!lifeCheck.isLife)
            {
                if(!isFat)
                {
                    // Freezes X, turns off all three colliders, plays Defeat, zeroes velocity and
                    // adds an upward force of 400 for a small hop. A fat mouse skips all of this
                    // and stays alive.
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    deadArea.enabled = false;
                    mouseHurtArea.enabled = false;
                    boxCollider2D.enabled = false;
                    anim.Play("Defeat");
                    isLife = false;
                    rigidbody2D.velocity = new Vector2(0, 0);
                    rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 400));

                    // 1007 hides its dash object, and 1008 hides animX and destroys its apple
                    // pool.
                    if(actionNumber == 1007)
                    {
                        specialObject[0].active = false;
                    }

                    if(actionNumber == 1008)
                    {
                        animX.gameObject.active = false;
                        Destroy(appleAmmoPool);
                    }

                    if(actionNumber == 1011)
                    {
                        // 1011 detaches specialObject[0] from the mouse so it stays where it is,
                        // shows it and hides the pan.
                        specialObject[0].transform.parent = null;
                        specialObject[0].active = true;
                        panWeapon.gameObject.active = false;
                    }
                }
            }
        }
    }

    // -動畫控制
    private void MouseAnimation()
    {
        // -移動動畫及上跳動畫
        if(!isOnGround)
        {
            // In the air, rising faster than 1 plays JumpUp and falling faster than 1 plays
            // JumpDown, or Dash while dashing. Vertical speeds within plus or minus 1 leave the
            // current clip playing.
            if(rigidbody2D.velocity.y > 1)
            {
                if(!isFat)
                {
                    anim.Play("JumpUp");
                    if(isGrenade)
                    {
                        grenadeAnim.Play("JumpUp");
                    }
                }
                else if(isFat)
                {
                    anim.Play("FatDrop");
                }
            }
            else if(rigidbody2D.velocity.y < -1)
            {
                if(!isFat)
                {
                    if(!isDash)
                    {
                        anim.Play("JumpDown");
                        if(isGrenade)
                        {
                            grenadeAnim.Play("JumpDown");
                        }
                    }
                    else if(isDash)
                    {
                        anim.Play("Dash");
                    }
                }
                else if (isFat)
                {
                    anim.Play("FatDrop");
                }
                
            }
        }
        
        //如果在地面上物體x軸移動量不為1
        if(isOnGround)
        {
            // && binds tighter than ||, so this reads as A || (B && !isCatch). With both passive
            // speeds 0, any nonzero velocity.x counts as moving; a caught mouse has velocity.x
            // zeroed by CatchCheck and ends up in the idle branch.
            if(Mathf.Abs(rigidbody2D.velocity.x) > (0 + passiveRightMoveSpeed) || (Mathf.Abs(rigidbody2D.velocity.x) > (0 + passiveLeftMoveSpeed)) && !isCatch) 
            {
                if(!isDash && !isAttack && isCanMove)
                {
                    if(!isFat)
                    {
                        // A running mouse with a direction plays Run and hides its pan; the idle
                        // branch shows the pan again.
                        if(isLeftMove || isRightMove)
                        {
                            anim.Play("Run");
                            if(isGrenade)
                            {
                                grenadeAnim.Play("Run");
                            }

                            try
                            {
                                if(panWeapon != null)
                                {
                                    panWeapon.gameObject.active = false;
                                }   
                            }
                            catch
                            {

                            }
                        }
                    }
                    
                    else if(isFat)
                    {
                        anim.Play("FatDrop");
                    }
                }
                else if(isDash)
                {
                    anim.Play("Dash");
                }
                    
            }
            //待機動畫
            else
            {
                // Idle handling is skipped during a pan attack so the attack clip is not replaced,
                // and mode -2 plays Bless instead.
                if(!isPanAttac)
                {
                    if(actionNumber != -2)
                    {
                        if(isAttack)
                        {
                            anim.Play("Attack");
                            if(isGrenade)
                            {
                                grenadeAnim.Play("Attack");
                            }
                        }

                        // Plain Idle needs the mouse to be not fat, not shooting, not caught and
                        // not attacking. A shooter inside its window therefore keeps its GunShoot
                        // clip.
                        if(!isFat && !isShoot && !isCatch  && !isAttack)
                        {
                            anim.Play("Idle");

                            if(isGrenade)
                            {
                                grenadeAnim.Play("Idle");
                            }

                            if(actionNumber == 1008)
                            {
                                animX.Play("Idle");
                            }

                            if(panWeapon != null)
                            {
                                panWeapon.gameObject.active = true;
                            }
                        }
                        else
                        {
                            if(isFat)
                            {
                                anim.Play("FatDrop");
                            }
                            else if(isCatch)
                            {
                                anim.Play("Defeat");
                                if(isGrenade)
                                {
                                    grenadeAnim.Play("Defeat");
                                }   
                            }
                            
                        }
                    }
                    else
                    {
                         anim.Play("Bless");
                    }
                }
            }    
        }
    }

    // -2
    private void Action__2()
    {
        anim.Play("Bless");
    }

    // 準備被清除的老鼠
    private void Action_1()
    {
        // Right wins when both flags are set, because it is written last.
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // Keeps the dead-zone collider off while walking; Action_1F turns it on for the fat fall.
        deadArea.enabled = false;
    }

    // 準備掉的老鼠
    private void Action_1F()
    {
        anim.Play("FatDrop");
        // Sets the scale to 2 on every axis each frame while fat. Action_1 does not call
        // IsWallCheck in this state, so nothing resets the scale.
        transform.localScale = new Vector3(2, 2, 2);
        // The try lets this run when specialObject has no slot 0.
        try
        {
            specialObject[0].active = true;
        }
        catch
        {

        }

        deadArea.enabled = true;

        // Below world y -10 the mouse is marked not alive. That stops its Update without running
        // DeadCheck's sequence, which needs isLife true.
        if(transform.position.y < -10)
        {
            isLife = false;
        }
    }

    // 1
    private void Action1()
    {        
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }
    }

    // 2
    private void Action2()
    {
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // 啟用
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        // Foot rays here are 0.2 long, longer than the 0.15 used elsewhere.
        Vector2 rayDirection = Vector2.down * 0.2f;

        float rayLength = 0.2f;

        Debug.DrawRay(rayStartPos, rayDirection, Color.red);

        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);

        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection_1 = Vector2.down * 0.2f;

        float rayLength_1 = 0.2f;

        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.red);

        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        // Turns around at a ledge instead of jumping. When grounded and not rising (vy up to
        // 0.05), the foot ray on the leading side finding no ground flips direction and scale.
        if(rigidbody2D.velocity.y <= 0.05f)
        {
            if (raycastHit2D.collider == null && isOnGround && isLeftMove)
            {
                isLeftMove = false;
                isRightMove = true;
                transform.localScale = new Vector3(-1, 1, 1);
            }

            if(raycastHit2D_1.collider == null && isOnGround && isRightMove)
            {
                isRightMove = false;
                isLeftMove = true;
                transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }

    // 3
    private void Action3()
    {
        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // 啟用
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection = Vector2.down * 0.1f;

        float rayLength = 0.15f;

        Debug.DrawRay(rayStartPos, rayDirection, Color.red);

        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);

        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection_1 = Vector2.down * 0.1f;

        float rayLength_1 = 0.15f;

        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.red);

        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        //地上跳躍判斷
        if (isOnGround)
        {
            // Same ledge jump at 15 as Action1003, without turning around.
            if(raycastHit2D.collider == null || raycastHit2D_1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }
    }

    // 4
    private void Action4()
    {
        // 啟用
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection = Vector2.down * 0.1f;

        float rayLength = 0.15f;

        Debug.DrawRay(rayStartPos, rayDirection, Color.red);

        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);

        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDirection_1 = Vector2.down * 0.1f;

        float rayLength_1 = 0.15f;

        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.red);

        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        //地上跳躍判斷
        if (isOnGround)
        {
            // Ledge jump at 15 from the same two foot rays as Action3.
            if(raycastHit2D.collider == null || raycastHit2D_1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }

        // ------------------------------

        // 右下角射線
        Vector2 rayStartPos_2 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDirection_2 = Vector2.left * 1;
        float rayLength_2 = 1;
        Debug.DrawRay(rayStartPos_2, rayDirection_2, Color.red);
        RaycastHit2D raycastHit2D_2 = Physics2D.Raycast(rayStartPos_2, rayDirection_2, rayLength_2, groundLayer);

        // 左下角射線
        Vector2 rayStartPos_3 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDirection_3 = Vector2.right * 1;
        float rayLength_3 = 1;
        Debug.DrawRay(rayStartPos_3, rayDirection_3, Color.red);
        RaycastHit2D raycastHit2D_3 = Physics2D.Raycast(rayStartPos_3, rayDirection_3, rayLength_3, groundLayer);

        // 跳躍判斷
        if (isOnGround)
        {
            // Two 1-unit rays against groundLayer to each side, 0.3 below the centre, detect a
            // step or wall; when grounded and either one hits, the mouse jumps at 15.
            if(raycastHit2D_2.collider != null || raycastHit2D_3.collider != null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }

        // 方向轉換判斷
        if(raycastHit2D_2.collider == null && raycastHit2D_3.collider == null)
        {
            // Horizontal speed is written only while both side rays are clear. While one hits,
            // velocity.x keeps whatever value it had.
            if(isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

            }
            if(isRightMove)
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

            }
        }
    }

    // 5
    private void Action5()
    {
        // Falls by 0.3 per second, so starting from 1 a hop fires about every 3.33 s. The AddForce
        // uses the current x velocity as its x part and 1000 upward.
        JumpTime -= 0.3f * Time.deltaTime;

        if(JumpTime < 0)
        {
            JumpTime = 1;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
        }
    }

    // 6
    private void Action6()
    {
        JumpTime -= 0.3f * Time.deltaTime;

        // Heads for cheesePosition.x with a 0.1 dead zone. Example: at x 5.05 with the cheese at
        // 5.0, both flags clear and velocity.x is set to 0.
        if(transform.position.x > cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f)
        {
            isLeftMove = true;
            isRightMove = false;
            transform.localScale = new Vector3(1, 1, 1);

        }
        else if(transform.position.x < cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
        }
        // The cheese's x is compared in world space here, while the overhead rays below start from
        // localPosition.
        if(Mathf.Abs(transform.position.x - cheesePosition.x) < 0.1f)
        {
            isLeftMove = false;
            isRightMove = false;
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
        }

        if(isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }


        // 啟用
        Vector2 rayStartPos = new Vector2(transform.localPosition.x - 1, transform.localPosition.y + 0);
        Vector2 rayDirection = Vector2.up * 3;

        float rayLength = 3;

        Debug.DrawRay(rayStartPos, rayDirection, Color.green);

        RaycastHit2D raycastHit2D = Physics2D.Raycast(rayStartPos, rayDirection, rayLength, groundLayer);

        Vector2 rayStartPos_1 = new Vector2(transform.localPosition.x + 1, transform.localPosition.y + 0);
        Vector2 rayDirection_1 = Vector2.up * 3;

        float rayLength_1 = 3;

        Debug.DrawRay(rayStartPos_1, rayDirection_1, Color.green);

        RaycastHit2D raycastHit2D_1 = Physics2D.Raycast(rayStartPos_1, rayDirection_1, rayLength_1, groundLayer);

        // Upward 3-unit rays 1 unit to each side look for a platform overhead. Facing that side,
        // grounded, not above the cheese and with the timer below 0, the mouse jumps with force
        // 1000 and rearms the timer at 0.2, about 0.67 s at 0.3 per second.
        if (raycastHit2D.collider != null && transform.localScale.x >= 1 && transform.position.y <= cheesePosition.y && isOnGround && JumpTime < 0)
        {
            JumpTime = 0.2f;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
            
        }

        if (raycastHit2D_1.collider != null && transform.localScale.x <= -1 && transform.position.y <= cheesePosition.y && isOnGround && JumpTime < 0)
        {
            JumpTime = 0.2f;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
        }

    }

    // 7
    private void Action7()
    {
        if(isLeftMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // Attack cooldown. A throw starts when it has run out, the player is less than 4.5 above
        // the mouse (or anywhere below), within 10 on x and in front of the mouse; that sets an 8
        // s cooldown and isAttack and freezes X.
        blackMouseActiveTime -= 1 * Time.deltaTime;

        if(isCanAttack)
        {
            if(blackMouseActiveTime <= 0 && ((transform.position.y + 4.5f) - playerRigidbody2D.transform.position.y) > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10)
        {
            if((isLeftMove && (transform.position.x - playerRigidbody2D.transform.position.x) > 0) || (isRightMove && (transform.position.x - playerRigidbody2D.transform.position.x) < 0))
            {
                blackMouseActiveTime = 8;
                isAttack = true;
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            }
        }

        // Between 50% and 90% of the Attack clip, one apple is cloned from appleAmmoGroup[0] one
        // unit ahead (x minus scale x) and 0.5 lower. It gets an upward speed of 0.75 times the
        // horizontal gap and is tweened to the player's x over 1.5 s; a player 8 units away gives
        // an upward speed of 6.
        if(animatorStateInfo.IsName("Attack"))
        {
            if(animatorStateInfo.normalizedTime > (0.5f) && animatorStateInfo.normalizedTime < (0.9f) && !isThrow)
            {
                GameObject newClone = Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y - 0.5f, 0), Quaternion.identity);
                newClone.GetComponent<Rigidbody2D>().velocity = new Vector2(0, Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) * 0.75f);
                newClone.transform.DOMoveX(playerRigidbody2D.transform.position.x, 1.5f);
                isThrow = true;
            }

            // After the clip ends the mouse returns to Idle, clears both flags and drops the X
            // freeze.
            if(animatorStateInfo.normalizedTime > (1))
            {
                isAttack = false;
                isThrow = false;
                anim.Play("Idle");
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
        
        }
    }

    // 8
    private void Action8()
    {
        if(isLeftMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);

        }
        if(isRightMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);

        }

        // Same trigger rules and 8 s cooldown as Action7, but without the isCanAttack guard.
        blackMouseActiveTime -= 1 * Time.deltaTime;

        if(blackMouseActiveTime <= 0 && ((transform.position.y + 4.5f) - playerRigidbody2D.transform.position.y) > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10)
        {
            if((isLeftMove && (transform.position.x - playerRigidbody2D.transform.position.x) > 0) || (isRightMove && (transform.position.x - playerRigidbody2D.transform.position.x) < 0))
            {
                blackMouseActiveTime = 8;
                isAttack = true;
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            }
        }

        if(animatorStateInfo.IsName("Attack"))
        {
            // The throw window opens at 45%. The apple appears 0.4 above the centre with
            // appleScript mode 3 when facing right and 2 when facing left, and no tween is
            // applied.
            if(animatorStateInfo.normalizedTime > (0.45f) && animatorStateInfo.normalizedTime < (0.9f) && !isThrow)
            {
                GameObject newGameObject = Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y + 0.4f, 0), Quaternion.identity);
                if(transform.localScale.x < 0)
                {
                    newGameObject.GetComponent<appleScript>().actionNumber = 3;
                }
                else if(transform.localScale.x > 0)
                {
                     newGameObject.GetComponent<appleScript>().actionNumber = 2;
                }
                isThrow = true;
            }

            if(animatorStateInfo.normalizedTime > (1))
            {
                isAttack = false;
                isThrow = false;
                anim.Play("Idle");
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
    }
    
    // -牆壁偵測
    private void IsWallCheck()
    {
        // Two 0.6-long horizontal rays start 0.4 beside the centre and 0.7 below it. A hit on the
        // side being walked toward flips direction and scale.
        Vector2 rayStartPos_left = new Vector2(transform.position.x - 0.4f, transform.position.y - 0.7f);
        Vector2 rayDirection_left = Vector2.left * 0.6f;
        float rayLength_left = 0.6f;
        Debug.DrawRay(rayStartPos_left, rayDirection_left, Color.red);
        RaycastHit2D raycastHit2D_left = Physics2D.Raycast(rayStartPos_left, rayDirection_left, rayLength_left, groundLayer);

        Vector2 rayStartPos_right = new Vector2(transform.position.x + 0.4f, transform.position.y - 0.7f);
        Vector2 rayDirection_right = Vector2.right * 0.6f;
        float rayLength_right = 0.6f;
        Debug.DrawRay(rayStartPos_right, rayDirection_right, Color.red);
        RaycastHit2D raycastHit2D_right = Physics2D.Raycast(rayStartPos_right, rayDirection_right, rayLength_right, groundLayer);

        if(raycastHit2D_left.collider != null && isLeftMove)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
        }
        
        // Runs after the left check. With walls on both sides, a left-walking mouse flips right
        // and then back left in the same frame.
        if(raycastHit2D_right.collider != null && isRightMove)
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1, 1, 1);
        }

    }

    // -地板偵測
    private void IsGroundCheck()
    {
        // The upward ray is only drawn for debugging and is never cast.
        Vector2 rayStartPos_up = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 rayDirection_up = Vector2.up * 0.1f;
        Debug.DrawRay(rayStartPos_up, rayDirection_up, Color.red);

        Vector2 rayStartPos_middle = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 rayDirection_middle = Vector2.down * 0.15f;
        float rayLength_middle = 0.15f;
        Debug.DrawRay(rayStartPos_middle, rayDirection_middle, Color.red);
        RaycastHit2D raycastHit2D_middle = Physics2D.Raycast(rayStartPos_middle, rayDirection_middle, rayLength_middle, groundLayer);

        Vector2 rayStartPos_left = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirection_left = Vector2.down * 0.15f;
        float rayLength_left = 0.15f;
        Debug.DrawRay(rayStartPos_left, rayDirection_left, Color.red);
        RaycastHit2D raycastHit2D_left = Physics2D.Raycast(rayStartPos_left, rayDirection_left, rayLength_left, groundLayer);

        Vector2 rayStartPos_right = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirection_right = Vector2.down * 0.15f;
        float rayLength_right = 0.15f;
        Debug.DrawRay(rayStartPos_right, rayDirection_right, Color.red);
        RaycastHit2D raycastHit2D_right = Physics2D.Raycast(rayStartPos_right, rayDirection_right, rayLength_right, groundLayer);

        // Grounded when any of three 0.15 rays from 1.4 below the centre, at the middle and at
        // plus or minus 0.475, hits groundLayer. The else-if is the exact complement, so every
        // call rewrites isOnGround.
        if(raycastHit2D_middle.collider == null && raycastHit2D_left.collider == null && raycastHit2D_right.collider == null)
        {
            isOnGround = false;
        }
        else if(raycastHit2D_middle.collider != null || raycastHit2D_left.collider != null || raycastHit2D_right.collider != null)
        {
            isOnGround = true;
        }
    }

    // 碰撞進入判斷區域
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Triggers are matched by object name, so these names must match the scene objects
        // exactly.
        if(collision.transform.name == "IsEnemyActiveZone")
        {
            // 1008 starts its shooting cycle 1.5 s after it first becomes active; the !isActive
            // test stops a second entry from scheduling a second chain.
            if(actionNumber == 1008 && !isActive)
            {
                Invoke("Action1008Pre", 1.5f);
                isActive = true;
            }

            if(actionNumber == 1013 && !isActive)
            {
                // 1013 goes inactive when the player is far, so a chain may still run: it is
                // stopped and started again, as on the first entry.
                CancelInvoke("Action1013Pre");
                CancelInvoke("Action1013End");
                isShoot = false;
                Invoke("Action1013Pre", 1.5f);
                isActive = true;
            }

            // Every mode becomes active on entering this zone, including modes without a case
            // above.
            isActive = true;
        }

        if(collision.transform.name == "FireBall")
        {
            // A FireBall kills through lifeCheck, and DeadCheck carries out the death in the
            // following Update unless the mouse is fat.
            lifeCheck.isLife = false;
        }

        if(collision.transform.name == "appleCheck")
        {
            if(actionNumber == 1005 || actionNumber == 1006)
            {
                isPanAttac = true;
                reboundTarget = collision;

                // 1005, and 1006 below two counts, swing the pan and run ReboundApple 0.1 s later.
                // A 1006 at 2 or more instead stops the apple, adds a count and starts the 1006Pre
                // wind-up.
                if(actionNumber == 1005 || (actionNumber == 1006 && pingpang1006Count < 2))
                {
                    panWeapon.Play("PanAttack");
                    anim.Play("Attack");
                    Invoke("ReboundApple", 0.1f);
                }
                else
                {
                    reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                    pingpang1006Count += 1;
                    panWeapon.Play("1006PrePan");
                    anim.Play("1006Pre");
                }

                // 乳酪小鎮飛龍族老鼠速度增加
                if(actionNumber == 1006 && collision.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0 && pingpang1006CDTIme < 0)
                {
                    // A 1006 also counts a touch by an apple already moving right, at most once
                    // per 0.3 s. Example: at count 1 an apple coming back rightward gets a swing
                    // and raises the count to 2 here.
                    pingpang1006CDTIme = 0.3f;
                    pingpang1006Count += 1;
                    print(pingpang1006Count);
                }
            }
        }

        // Touching a float cube object or its clone bounces the mouse up at 14 and marks it
        // airborne until the next ground check.
        if(collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            rigidbody2D.velocity =new Vector2(rigidbody2D.velocity.x, 14);
            isOnGround = false;
        }

        if(collision.name == "NellAttackZone")
        {
            // Mode -1 places specialObject[1] 0.5 below the player and shows it when the player's
            // attack zone touches the mouse.
            if(actionNumber == -1)
            {
                specialObject[1].transform.position = new Vector3(playerRigidbody2D.transform.position.x, playerRigidbody2D.transform.position.y - 0.5f, playerRigidbody2D.transform.position.z);
                specialObject[1].active = true;
            }
        }
    }

    private void ReboundApple()
    {
        // Sends the apple away from the mouse by the sign of their x difference and keeps its
        // speed. Example: an apple at x 3 moving +4 with the mouse at 5 leaves at -4; at equal x
        // its velocity is unchanged. The apple is then marked as an enemy attack.
        if(reboundTarget.transform.position.x < transform.position.x)
        {
            reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x) * -1, reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }

        if(reboundTarget.transform.position.x > transform.position.x)
        {
            reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x), reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }

        reboundTarget.transform.parent.GetComponent<appleScript>().isEnemyAttack = true;
    }
}
