/*
 * Controls a 2D platformer character whose frame loop in Update runs in a fixed order: hurt
 * flashing, on-screen button hold timers, gravity tuning and skin setup first, then, while alive,
 * keyboard input, velocity changes, ground raycasts and animation choice. Keyboard keys and the
 * public button entry points set the same push, jump and duck flags, so both input sources behave
 * alike. Every animation change is played on anim and on each paper-doll layer Animator, which
 * keeps all layers on the same state. Skin choices are read from PlayerPrefs once in Start and
 * applied every frame by PaperDoll. Hurt and death come from the shared IsLifeCheck component, and
 * after death, Invoke calls fade the screen and then reload the scene or start game over,
 * depending on the stored life count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Nell_Script : MonoBehaviour
{
    /// <summary>
    /// Set true on every grounded frame in Update; it is only read by FirstJumpPush.
    /// </summary>
    private bool isCanJump;
    /// <summary>
    /// Cached in Start; every movement, ground and death method dereferences it without a null
    /// check.
    /// </summary>
    Rigidbody2D rigidbody2D;
    public Animator anim;
    /// <summary>
    /// Refreshed once per frame in Update, before input handling, so the Attack state checks later
    /// in the frame all see the same snapshot of anim's base layer.
    /// </summary>
    AnimatorStateInfo animStateInfo;
    public bool isMove;
    bool isDuck;
    public bool isPose;
    public bool isThrow;
    bool isJumpButtonPush;
    /// <summary>
    /// The upward velocity Jumping assigns directly; jumpForce below is only a ceiling compared
    /// against in FirstJumpPush.
    /// </summary>
    public float jumpHight = 2.0f;
    public float jumpForce = 10.0f;
    /// <summary>
    /// Scales only the top speed of 6 in LeftMove and RightMove; the 2.5 starting speed and the
    /// -14/14 acceleration ignore it.
    /// </summary>
    public float moveSpeedForce = 1.0f;

    public bool isLife = true;

    public GameObject cubeBroker;

    public GameObject[] attackZone;

    public GameObject missSound;

    /// <summary>
    /// Cleared by PanAttack for the length of a swing and set again by ThrowPanAnimCheck once
    /// isThrow is false or the character is airborne with the pan.
    /// </summary>
    public bool isCanCtrlMove = true;

    public bool isLeftButtonPush;

    /// <summary>
    /// Hold timer set to 0.2 by LeftMoveButtonStay and reduced by 2.5 per second in
    /// MoveButtonStayCheck, so one call keeps the left flag on for 0.2 / 2.5 = 0.08 seconds.
    /// </summary>
    float LeftButtonTime;

    public bool isRightButtonPush;

    float RightButtonTime;

    /// <summary>
    /// Reset to 1 on each grounded frame and incremented on each jump key release; Jumping requires
    /// exactly 1, so only one jump can start before the ground resets it.
    /// </summary>
    int jumpCount = 1;

    /// <summary>
    /// Written by IsGroundCheck, but Jumping and the float cube trigger clear it at once, so
    /// gravity and animation treat the character as airborne before the rays lose contact.
    /// </summary>
    public bool isOnGround;

    public LayerMask groundLayer;

    public GameObject jumpSound;

    public AudioSource itemGetSound;

    /// <summary>
    /// Shared with another component: its isHurt and isLife are read every frame, and CancelHurt
    /// writes isHurt back to false.
    /// </summary>
    public IsLifeCheck lifeCheck;

    public BoxCollider2D boxCollider2D;
    public CircleCollider2D circleCollider2D;
    public BoxCollider2D boxCollider2D2;
    public BoxCollider2D cubeBroken;
    public BoxCollider2D hurtArea;

    public bool isHurt;
    /// <summary>
    /// Counts down from 0.1 and wraps while hurt; the sprite is hidden for the lower half of each
    /// cycle.
    /// </summary>
    public float hurtFlashTime;
    public AudioSource hurtAudioEffect;

    public bool isStageClear;

    [SerializeField]
    private FadeInOutScript fadeInOutScript;
    [SerializeField]
    private AudioSource bgmSound;
    [SerializeField]
    private GameOverTextScript gameOverTextScript;

    public GameObject faceImage;

    /// <summary>
    /// A lock on top of isCanCtrlMove: while false the hold timers stop and the cancel methods
    /// leave the push flags as they are.
    /// </summary>
    public bool isCanCtrlMoveSys = true;
    public bool isCanCtrlJumpSys = true;

    public bool isGetApple;
    public bool isGetCheese;
    /// <summary>
    /// While true, moving, jumping or ducking does not clear isThrow in ThrowAppleAnimCheck; the
    /// pan swing is ended by Jumping and ThrowPanAnimCheck instead.
    /// </summary>
    public bool isGetPan;
    public bool isGetUno;

    /// <summary>
    /// The throw methods use entry 0 for the apple, 1 for the cheese and 3 for the uno.
    /// </summary>
    public GameObject[] itemButton;

    /// <summary>
    /// Prefabs spawned by the throw methods: entry 0 apple, 1 cheese, 2 uno.
    /// </summary>
    public GameObject[] itemGameObjects;

    [SerializeField]
    private GameObject panAttackAnim;

    [SerializeField]
    private GameObject panAttackArea;

    [SerializeField]
    private GameObject groundBroken;

    public bool isDash1_3;

    public GameObject dashEffectObject;

    /// <summary>
    /// Added to the horizontal velocity each frame by PassiveMove, and added to the threshold in
    /// IsMoveCheck so being carried at these speeds does not count as walking.
    /// </summary>
    public float passiveLeftMoveSpeed;
    public float passiveRightMoveSpeed;

    [SerializeField]
    private PaperDollScript paperDollScript;

    /// <summary>
    /// Each slot is a group/number pair: group indexes a group array in paperDollScript, number
    /// indexes paperDoll inside that group, and group -1 marks the slot as empty.
    /// </summary>
    public int nellClotherGroup = -1;
    public int nellClotherNumber = -1;
    [SerializeField]
    private int nellFaceGroup = -1;
    [SerializeField]
    private int nellFaceNumber = -1;
    [SerializeField]
    private int nellHatGroup = -1;
    [SerializeField]
    private int nellHatNumber = -1;
    [SerializeField]
    private int nellPendantsGroup = -1;
    [SerializeField]
    private int nellPendantsNumber = -1;
    [SerializeField]
    private int nellFaceOrnamentGroup = -1;
    [SerializeField]
    private int nellFaceOrnamentNumber = -1;
    [SerializeField]
    private int nellCapeGroup = -1;
    [SerializeField]
    private int nellCapeNumber = -1;
    [SerializeField]
    private int nellTrousersGroup = -1;
    [SerializeField]
    private int nellTrousersNumber = -1;
    [SerializeField]
    private int nellShoesGroup = -1;
    [SerializeField]
    private int nellShoesNumber = -1;

    /// <summary>
    /// When false, PaperDoll shows only the originalNell sprite and hides the nude body, clothing
    /// and face layers.
    /// </summary>
    [SerializeField]
    private bool isUsePaperDoll;

    [SerializeField]
    SpriteRenderer originalNell;

    /// <summary>
    /// Each of these Animators gets the same Play calls as anim; PaperDoll reassigns most of these
    /// fields every frame to whichever object the current selection points at.
    /// </summary>
    public Animator nellNude;
    public Animator nellClotherAnimator;
    public Animator nellFaceAnimator;
    public Animator nellHatAnimator;
    public Animator nellPendantsAnimator;
    public Animator nellFaceOrnamentAnimator;
    public Animator nellCapeAnimator;
    public Animator nellCapeAhadAnimator;
    public Animator nellTrousersAnimator;
    public Animator nellShoesAnimator;


    void Start()
    {
        // Start runs before the first Update, so the cached body is available to every per-frame
        // method.
        rigidbody2D = GetComponent<Rigidbody2D>();

        // Read once per scene load; later PlayerPrefs changes take effect only after the scene is
        // loaded again.
        GetPaperDollInformation();
    }

    /// <summary>
    /// 紙人形のスキン情報を取得する
    /// </summary>
    void GetPaperDollInformation()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no saved data every
        // slot becomes group 0, number 0 rather than -1 and shows the first entry of each group.
        nellClotherGroup = PlayerPrefs.GetInt("nellClotherGroup");
        nellClotherNumber = PlayerPrefs.GetInt("nellClotherNumber");

        nellFaceGroup = PlayerPrefs.GetInt("nellFaceGroup");
        nellFaceNumber = PlayerPrefs.GetInt("nellFaceNumber");

        nellHatGroup = PlayerPrefs.GetInt("nellHatGroup");
        nellHatNumber = PlayerPrefs.GetInt("nellHatNumber");

        nellPendantsGroup = PlayerPrefs.GetInt("nellPendantsGroup");
        nellPendantsNumber = PlayerPrefs.GetInt("nellPendantsNumber");

        nellFaceOrnamentGroup = PlayerPrefs.GetInt("nellFaceOrnamentGroup");
        nellFaceOrnamentNumber = PlayerPrefs.GetInt("nellFaceOrnamentNumber");

        nellCapeGroup = PlayerPrefs.GetInt("nellCapeGroup");
        nellCapeNumber = PlayerPrefs.GetInt("nellCapeNumber");

        nellTrousersGroup = PlayerPrefs.GetInt("nellTrousersGroup");
        nellTrousersNumber = PlayerPrefs.GetInt("nellTrousersNumber");

        nellShoesGroup = PlayerPrefs.GetInt("nellShoesGroup");
        nellShoesNumber = PlayerPrefs.GetInt("nellShoesNumber");

        //ゲームオーバー後はデフォルト状態に戻る
        if (Application.loadedLevel == 6)
        {
            // In the scene with build index 6 the saved choices are ignored: clothes and face fall
            // back to entry 0, 0 and every other slot is set to -1, so it is shown as empty.
            nellClotherGroup = 0; //スキンを着ないときの服をセットする
            nellClotherNumber = 0;
            nellFaceGroup = 0;
            nellFaceNumber = 0;
            nellHatGroup = -1;
            nellHatNumber = -1;
            nellPendantsGroup = -1;
            nellPendantsNumber = -1;
            nellFaceOrnamentGroup = -1;
            nellFaceOrnamentNumber = -1;
            nellCapeGroup = -1;
            nellCapeNumber = -1;
            nellTrousersGroup = -1;
            nellTrousersNumber = -1;
            nellShoesGroup = -1;
            nellShoesNumber = -1;
        }
    }

    /// <summary>
    /// ネルに選択された服を適用する
    /// </summary>
    void PaperDoll()
    {
        // Called every frame from Update, so a change to any group or number field shows up on the
        // next frame.
        if (isUsePaperDoll)
        {
            //服
            if (nellClotherGroup != -1)
            {
                // A chosen outfit replaces the single sprite with the layered body: originalNell
                // is hidden, the nude body is shown, and the chosen clothing object is activated.
                originalNell.enabled = false;
                nellNude.gameObject.active = true;
                // Looks up clothesGroup[group].paperDoll[number]; a saved value outside either
                // array throws on every frame this runs.
                nellClotherAnimator = paperDollScript.clothesGroup[nellClotherGroup].GetComponent<PaperObjectScript>().paperDoll[nellClotherNumber].GetComponent<Animator>();
                nellClotherAnimator.gameObject.active = true;
            }
            else if (nellClotherGroup == -1)
            {
                // With no outfit the single sprite returns, and the field is pointed at entry 0, 0
                // so the Play calls elsewhere still have an Animator to call.
                originalNell.enabled = true;
                nellNude.gameObject.active = false;
                nellClotherAnimator.gameObject.active = false;
                nellClotherAnimator = paperDollScript.clothesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            //表情
            if (nellFaceGroup == -1)
            {
                // Every remaining slot works the same way: on -1 the current layer object is
                // hidden and the field is parked on entry 0 of its group; otherwise the chosen
                // entry is looked up and activated.
                nellFaceAnimator.gameObject.active = false;
                nellFaceAnimator = paperDollScript.faceShapeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceGroup != -1)
            {
                nellFaceAnimator = paperDollScript.faceShapeGroup[nellFaceGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceNumber].GetComponent<Animator>();
                nellFaceAnimator.gameObject.active = true;
            }
            //帽子
            if (nellHatGroup == -1)
            {
                nellHatAnimator.gameObject.active = false;
                nellHatAnimator = paperDollScript.hatGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellHatGroup != -1)
            {
                nellHatAnimator = paperDollScript.hatGroup[nellHatGroup].GetComponent<PaperObjectScript>().paperDoll[nellHatNumber].GetComponent<Animator>();
                nellHatAnimator.gameObject.active = true;
            }
            //ペンダント
            if (nellPendantsGroup == -1)
            {
                nellPendantsAnimator.gameObject.active = false;
                nellPendantsAnimator = paperDollScript.pendantsGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellPendantsGroup != -1)
            {
                nellPendantsAnimator = paperDollScript.pendantsGroup[nellPendantsGroup].GetComponent<PaperObjectScript>().paperDoll[nellPendantsNumber].GetComponent<Animator>();
                nellPendantsAnimator.gameObject.active = true;
            }
            //顔飾り
            if (nellFaceOrnamentGroup == -1)
            {
                nellFaceOrnamentAnimator.gameObject.active = false;
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceOrnamentGroup != -1)
            {
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[nellFaceOrnamentGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceOrnamentNumber].GetComponent<Animator>();
                nellFaceOrnamentAnimator.gameObject.active = true;
            }
            //マント
            if (nellCapeGroup == -1)
            {
                // Capes use two animators, one from capeGroup and one from capeGroupAhead, both
                // indexed with the same group and number, so the two arrays must match entry for
                // entry.
                nellCapeAnimator.gameObject.active = false;
                nellCapeAnimator = paperDollScript.capeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
                nellCapeAhadAnimator.gameObject.active = false;
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellCapeGroup != -1)
            {
                nellCapeAnimator = paperDollScript.capeGroup[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAnimator.gameObject.active = true;
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAhadAnimator.gameObject.active = true;
            }
            //ズボン
            if (nellTrousersGroup == -1)
            {
                nellTrousersAnimator.gameObject.active = false;
                nellTrousersAnimator = paperDollScript.trousersGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellTrousersGroup != -1)
            {
                nellTrousersAnimator = paperDollScript.trousersGroup[nellTrousersGroup].GetComponent<PaperObjectScript>().paperDoll[nellTrousersNumber].GetComponent<Animator>();
                nellTrousersAnimator.gameObject.active = true;
            }
            //靴
            if (nellShoesGroup == -1)
            {
                nellShoesAnimator.gameObject.active = false;
                nellShoesAnimator = paperDollScript.shoesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellShoesGroup != -1)
            {
                nellShoesAnimator = paperDollScript.shoesGroup[nellShoesGroup].GetComponent<PaperObjectScript>().paperDoll[nellShoesNumber].GetComponent<Animator>();
                nellShoesAnimator.gameObject.active = true;
            }
        }
        else
        {
            // Only the base, nude, clothing and face layers are changed here; hat, pendant,
            // ornament, cape, trousers and shoe objects keep their current active state.
            originalNell.enabled = true;
            nellNude.gameObject.active = false;
            nellClotherAnimator.gameObject.active = false;
            nellFaceAnimator.gameObject.active = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // These calls and PaperDoll sit outside the isLife check, so they keep running after
        // death.
        PlayerHurtCheck();
        MoveButtonStayCheck();
        FixFloat();

        PaperDoll();
        // Sampled before input and movement so that the Attack checks below all read one snapshot
        // for this frame.
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (isLife == true)
        {

            // Keyboard input goes through the same push and cancel methods as the public button
            // entry points, so either source sets the same flags.
            if (Input.GetKey(KeyCode.A)|| Input.GetKey(KeyCode.LeftArrow))
            {
                if (isStageClear != true)
                {
                    LeftMoveButtonPush();
                }
            }
            // Releasing the keys clears the left flag every frame, unless an on-screen button's
            // timer still holds it or movement is locked by isCanCtrlMoveSys.
            if (!Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.LeftArrow) && isCanCtrlMoveSys == true && LeftButtonTime <= 0f)
            {
                CancelMoveL();
            }

            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                if (isStageClear != true)
                {
                    RightMoveButtonPush();
                }
            }

            if (!Input.GetKey(KeyCode.D) && !Input.GetKey(KeyCode.RightArrow) && isCanCtrlMoveSys == true && RightButtonTime <= 0f)
            {
                CancelMoveR();
            }
            // A jump starts on key down, and JumpCountCheck on release cuts any remaining upward
            // speed to 30%, so an early release gives a short hop, e.g. 10 upward becomes 3.
            if (Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.Z))
            {
                if (isStageClear != true)
                {
                    Jump();
                }
            }

            if (Input.GetKeyUp(KeyCode.K)||Input.GetKeyUp(KeyCode.Z))
            {
                JumpCountCheck();
            }

            if (Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow))
            {
                if (isStageClear != true)
                {
                    Duck();
                }
            }

            // Because && binds tighter than ||, this reads as "neither key held, or not grounded",
            // so leaving the ground ends a duck even while the key is still held.
            if (!Input.GetKey(KeyCode.S) && !Input.GetKey(KeyCode.DownArrow) || isOnGround != true)
            {
                CancelDuck();
            }

            if (Input.GetKeyDown(KeyCode.J)||Input.GetKeyDown(KeyCode.X))
            {
                if (isStageClear != true)
                {
                    print(rigidbody2D.velocity.y);
                }
            }

            // RightMove runs before LeftMove, so when both flags are set the left branch runs
            // last: it finds vx at 2.5, resets it to -2.5, adds force to the left and sets the
            // facing to left.
            RightMove();

            LeftMove();

            IsMoveCheck();

            // The ground probe is skipped while rising faster than 0.1, so a fresh jump is not
            // marked grounded again by rays that still touch the floor.
            if (rigidbody2D.velocity.y <= 0.1f)
            {
                IsGroundCheck();
            }


            NellAnimation();

            NellAttackAreaCheck();

            DuckPlayerHurtZoneCheck();

            // Landing restores the jump allowance that Jumping and JumpCountCheck use.
            if (isOnGround == true)
            {
                isCanJump = true;
                jumpCount = 1;
            }

            // Velocity writes happen in this order: CancelMove zeroes x when no direction is held,
            // and PassiveMove adds the platform speed last, so a standing character moves at
            // exactly the platform speed.
            CancelMove();

            CubeBrokerCheck();

            NellDeadCheck();

            ThrowAppleAnimCheck();

            ThrowPanAnimCheck();

            PassiveMove();
        }
    }

    /// <summary>
    /// プレイヤーが敵に当たったかのチェックと点滅
    /// </summary>
    void PlayerHurtCheck()
    {
        // Only the first frame of a hit starts the hurt window; isHurt stays true for 3 seconds,
        // so further hits in that time neither replay the sound nor schedule another CancelHurt.
        if (lifeCheck.isHurt == true)
        {
            if (isHurt == false)
            {
                isHurt = true;
                hurtAudioEffect.Play();
                Invoke("CancelHurt", 3f);
            }
        }
        if (isHurt == true)
        {
            // The timer wraps from 0 back to 0.1; while it is between 0 and 0.05 the sprite root
            // is moved 800 units down, which makes it blink on and off ten times a second.
            hurtFlashTime -= Time.deltaTime;
            if (hurtFlashTime <= 0f)
            {
                hurtFlashTime = 0.1f;
            }
            if (hurtFlashTime <= 0.05f && hurtFlashTime > 0f)
            {
                anim.transform.localPosition = new Vector3(0, -800, 0);
            }
            if (hurtFlashTime > 0.05f)
            {
                anim.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }

    void CancelHurt()
    {
        isHurt = false;
        lifeCheck.isHurt = false;
        // Puts the sprite back in case the window ended during the hidden half of a blink.
        anim.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// 移動床用のチェック
    /// </summary>
    void PassiveMove()
    {
        // Nets the two platform speeds into x, e.g. vx 0 with left 1.5 and right 0 gives -1.5; it
        // is the last velocity write in Update, so nothing overrides it in the same frame.
        rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rigidbody2D.velocity.y);
    }

    public void MoveButtonStayCheck()
    {
        if (isCanCtrlMoveSys == true)
        {
            // While a timer is above zero its push flag is forced on, and once it runs out the
            // flag is forced off; this runs before the keyboard check in Update, which can set the
            // flag again in the same frame.
            LeftButtonTime -= 2.5f * Time.deltaTime;
            RightButtonTime -= 2.5f * Time.deltaTime;

            if (LeftButtonTime > 0f)
            {
                isLeftButtonPush = true;
            }
            else
            {
                isLeftButtonPush = false;
            }
            if (RightButtonTime > 0f)
            {
                isRightButtonPush = true;
            }
            else
            {
                isRightButtonPush = false;
            }
        }
    }

    /// <summary>
    /// りんごを投げる
    /// </summary>
    public void ThrowApple()
    {
        // The throw animation plays only when standing still on the ground and not ducking, but
        // the item is spawned and used up either way.
        if(isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        // Spawns half a unit below the character; the facing is scale x 1 for left and -1 for
        // right, so -1000 * scale x sends the apple the way the character faces.
        GameObject appleObject = Instantiate(itemGameObjects[0], new Vector3(transform.position.x, transform.position.y-0.5f, 0.0f), Quaternion.identity);
        appleObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1000f * transform.localScale.x, 0f));
        itemButton[0].active = false;
        isGetApple = false;
    }

    /// <summary>
    /// ちーずを投げる
    /// </summary>
    public void ThrowCheese()
    {
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        GameObject cheeseObject = Instantiate(itemGameObjects[1], new Vector3(transform.position.x, transform.position.y - 0.5f, 0.0f), Quaternion.identity);
        // Cheese travels in an arc: 400 along the facing direction plus 200 upward.
        cheeseObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-400f * transform.localScale.x, 200f));
        itemButton[1].active = false;
        isGetCheese = false;
    }

    /// <summary>
    /// unoを投げる
    /// </summary>
    public void ThrowUno()
    {
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        // The uno uses the same arc as the cheese; its flag is cleared before the prefab is
        // spawned.
        isGetUno = false;
        GameObject unoObject = Instantiate(itemGameObjects[2], new Vector3(transform.position.x, transform.position.y - 0.5f, 0.0f), Quaternion.identity);
        unoObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-400f * transform.localScale.x, 200f));
        itemButton[3].active = false;
    }

    /// <summary>
    /// フライパンで攻撃する
    /// </summary>
    public void PanAttack()
    {
        // All four guards must pass: grounded, alive, not locked by the system flag, and not
        // already in the Attack state, so repeated presses during a swing do not restart it.
        if (isOnGround == true)
        {
            if (isLife == true)
            {
                if (isCanCtrlMoveSys == true)
                {
                    if (!animStateInfo.IsName("Attack"))
                    {
                        // Movement is locked and both direction flags cleared so the swing happens
                        // in place; isThrow makes NellAnimation play Attack, and ThrowPanAnimCheck
                        // lifts the lock once isThrow clears.
                        isCanCtrlMove = false;
                        CancelMoveL();
                        CancelMoveR();
                        panAttackAnim.active = true;
                        panAttackAnim.GetComponent<Animator>().Play("PanAttack");
                        isThrow = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// ネルが使っている道具の有効状態をチェック
    /// </summary>
    void ThrowAppleAnimCheck()
    {
        // Moving, being airborne or ducking ends a throw, except while the pan is held.
        if(isMove == true || isOnGround == false || isDuck == true)
        {
            if (isGetPan == false)
            {
                isThrow = false;
            }
        }
        
        // normalizedTime above 1 means the Attack state has played through once, which ends the
        // throw even when the pan is held.
        if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("Attack") && isThrow == true)
        {
            isThrow = false;
        }
    }

    /// <summary>
    /// フライパンアニメーションのチェック
    /// </summary>
    void ThrowPanAnimCheck()
    {
        // Leaving the ground with the pan hides the pan and returns control, whatever isThrow is.
        if(isGetPan == true && isOnGround == false)
        {
            isCanCtrlMove = true;
            panAttackAnim.active = false;
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }

        // Runs every frame, so control is handed back and the pan hidden as soon as isThrow is
        // false for any reason.
        if (isThrow != true)
        {
            isCanCtrlMove = true;
            panAttackAnim.active = false;
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }

        // The pan hitbox turns on after 5% of the Attack state has played and turns off as soon as
        // isThrow clears.
        if (animStateInfo.normalizedTime > 0.05f && animStateInfo.IsName("Attack") && isThrow == true)
        {
            panAttackArea.active = true;
        }
        if (isThrow != true)
        {
            panAttackArea.active = false;
        }
    }

    /// <summary>
    /// 敵に当たったときの死亡アニメーションが終わった後に、シーンを再読み込みする
    /// </summary>
    void RestartScenes()
    {
        // Each death spends one stored life and reloads the current scene by build index, e.g.
        // life 2 becomes 1 and the level restarts; at 0 the game over text starts instead.
        if (PlayerPrefs.GetInt("life") > 0)
        {
            PlayerPrefs.SetInt("life",PlayerPrefs.GetInt("life") - 1);
            Application.LoadLevel(SceneManager.GetActiveScene().buildIndex);
        }
        else
        {
            gameOverTextScript.GameOverStart();
        }
    }

    /// <summary>
    /// しゃがみエリア抑制
    /// </summary>
    void DuckPlayerHurtZoneCheck()
    {
        // Ducking lowers the hurt box to half height (0.5) and moves it down 0.35; during the
        // Attack state the full 1-unit box is kept even while ducking.
        if(isDuck == true && !animStateInfo.IsName("Attack"))
        {
            hurtArea.size = new Vector2(0.95f, 0.5f);
            hurtArea.offset = new Vector2(0f, -0.35f);
        }
        else if(isDuck != true || animStateInfo.IsName("Attack"))
        {
            hurtArea.size = new Vector2(0.95f, 1f);
            hurtArea.offset = new Vector2(0f, 0f);
        }
    }

    /// <summary>
    /// ネル死亡時アニメーション
    /// </summary>
    void NellDeadCheck()
    {
        // Update only calls this while isLife is true and the block sets it false, so the death
        // sequence and the block below each run once, in the same frame.
        if (isLife == true && lifeCheck.isLife != true)
        {
            // With all colliders off the body falls through the floor; the 16 upward velocity
            // gives a hop, and the final constraint setting allows only vertical motion.
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
            isLife = false;
            boxCollider2D.enabled = false;
            circleCollider2D.enabled = false;
            boxCollider2D2.enabled = false;
            cubeBroken.enabled = false;
            hurtArea.enabled = false;
            anim.Play("Defeat");
            nellNude.Play("Defeat");
            nellClotherAnimator.Play("Defeat");
            nellFaceAnimator.Play("Defeat");
            nellHatAnimator.Play("Defeat");
            nellPendantsAnimator.Play("Defeat");
            nellFaceOrnamentAnimator.Play("Defeat");
            nellCapeAnimator.Play("Defeat");
            nellCapeAhadAnimator.Play("Defeat");
            nellTrousersAnimator.Play("Defeat");
            nellShoesAnimator.Play("Defeat");
            isLife = false;
            rigidbody2D.velocity = new Vector2(0f, 16f);
            // The empty catch blocks keep a missing groundBroken, missSound or dashEffectObject
            // from stopping the rest of the death sequence.
            try
            {
                groundBroken.active = false;
            }
            catch { }
            panAttackAnim.active = false;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            try
            {
                missSound.GetComponent<AudioSource>().Play();
            }
            catch { }
            // Both calls are looked up by method name, so renaming fadeIn or RestartScenes stops
            // them without a compile error; the fade starts at 2 s and the restart comes at 3.5 s.
            Invoke("fadeIn", 2f);
            Invoke("RestartScenes", 3.5f);
        }
        if (isLife != true)
        {
            try
            {
                dashEffectObject.active = false;
            }
            catch { }
        }
    }
    void FixFloat()
    {
        // Gravity scale is 5 while falling or hovering in the air and 3 otherwise, so the descent
        // is quicker than the rise.
        if (rigidbody2D.velocity.y <= 0 && isOnGround != true)
        {
            rigidbody2D.gravityScale = 5f;
        }
        else
        {
            rigidbody2D.gravityScale = 3f;
        }
    }

    /// <summary>
    /// フェードイン
    /// </summary>
    void fadeIn()
    {
        fadeInOutScript.FadeIn2();
    }

    /// <summary>
    /// 足の攻撃用オブジェクトを被せる場所を変更
    /// </summary>
    void NellAttackAreaCheck()
    {
        // On the ground zone 1 is on and zone 0 off; in the air zone 1 is off and zone 0 turns on
        // once vy drops below 0.5, staying on until landing.
        if (isOnGround == true)
        {
            attackZone[0].active = false;
            attackZone[1].active = true;
        }
        else if (isOnGround != true)
        {
            if (rigidbody2D.velocity.y < 0.5f)
            {
                attackZone[0].active = true;
            }
            attackZone[1].active = false;
        }
    }

    /// <summary>
    /// 叩くとアイテムが出てくるCubeの頭部分を出現させる
    /// </summary>
    void CubeBrokerCheck()
    {
        // The cube-hitting object is active only while the character moves upward.
        if (rigidbody2D.velocity.y > 0)
        {
            cubeBroker.active = true;
        }
        else
        {
            cubeBroker.active = false;
        }
    }

    private void isJumpCheck()
    {

    }

    /// <summary>
    /// しゃがみ用関数
    /// </summary>
    public void Duck()
    {
        if(isStageClear != true && isLife == true)
        {
            if(isCanCtrlMove == true && isCanCtrlMoveSys == true)
            {
                Ducking();
            }
        }
    }

    /// <summary>
    /// しゃがみ用関数
    /// </summary>
    public void Ducking()
    {
        // A duck needs the ground; while the key is held Duck is played on every layer each frame.
        if (isOnGround == true)
        {
            isDuck = true;
            anim.Play("Duck");
            nellNude.Play("Duck");
            nellClotherAnimator.Play("Duck");
            nellFaceAnimator.Play("Duck");
            nellHatAnimator.Play("Duck");
            nellPendantsAnimator.Play("Duck");
            nellFaceOrnamentAnimator.Play("Duck");
            nellCapeAnimator.Play("Duck");
            nellCapeAhadAnimator.Play("Duck");
            nellTrousersAnimator.Play("Duck");
            nellShoesAnimator.Play("Duck");
        }
    }

    public void CancelDuck()
    {
        // Only the flag is cleared; NellAnimation chooses the next state.
        isDuck = false;
    }

    /// <summary>
    /// 地面に当たっているかを判定する
    /// </summary>
    void IsGroundCheck()
    {
        // This upward ray is only drawn for debugging and never cast.
        Vector2 rayBasePosition1 = new Vector2(transform.position.x-0.4f, transform.position.y + 1.4f);
        Vector2 rayDirection1 = Vector2.up * 0.1f;

        Debug.DrawRay(rayBasePosition1, rayDirection1, Color.red);

        // Three downward rays, 0.15 long, start 1.4 below the centre at x - 0.475, x and x +
        // 0.475; a hit on any of them counts as grounded, so standing with one edge on a ledge
        // still works.
        Vector2 rayBasePosition = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 rayDirection = Vector2.down * 0.15f;
        float distance = 0.15f;

        Debug.DrawRay(rayBasePosition, rayDirection, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(rayBasePosition, rayDirection, distance, groundLayer);

        Vector2 rayBasePosition2 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirection2 = Vector2.down * 0.15f;
        float distance2 = 0.15f;

        Debug.DrawRay(rayBasePosition2, rayDirection2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(rayBasePosition2, rayDirection2, distance2, groundLayer);

        Vector2 rayBasePosition3 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirection3 = Vector2.down * 0.15f;
        float distance3 = 0.15f;

        Debug.DrawRay(rayBasePosition3, rayDirection3, Color.red);

        RaycastHit2D hit3 = Physics2D.Raycast(rayBasePosition3, rayDirection3, distance3, groundLayer);

        if (hit.collider == null && hit2.collider == null && hit3.collider == null)
        {
            isOnGround = false;
        }
        else if(hit.collider != null || hit2.collider != null || hit3.collider != null)
        {
            isOnGround = true;
        }

    }

    /// <summary>
    /// ネルのアニメーション
    /// </summary>
    void NellAnimation()
    {
        if (isOnGround != true)
        {
            // Above 1 upward JumpUp plays and below -1 JumpDown plays; between these the current
            // state keeps playing.
            if (rigidbody2D.velocity.y > 1f)
            {
                anim.Play("JumpUp");
                nellNude.Play("JumpUp");
                nellClotherAnimator.Play("JumpUp");
                nellFaceAnimator.Play("JumpUp");
                nellHatAnimator.Play("JumpUp");
                nellPendantsAnimator.Play("JumpUp");
                nellFaceOrnamentAnimator.Play("JumpUp");
                nellCapeAnimator.Play("JumpUp");
                nellCapeAhadAnimator.Play("JumpUp");
                nellTrousersAnimator.Play("JumpUp");
                nellShoesAnimator.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < -1f)
            {
                anim.Play("JumpDown");
                nellNude.Play("JumpDown");
                nellClotherAnimator.Play("JumpDown");
                nellFaceAnimator.Play("JumpDown");
                nellHatAnimator.Play("JumpDown");
                nellPendantsAnimator.Play("JumpDown");
                nellFaceOrnamentAnimator.Play("JumpDown");
                nellCapeAnimator.Play("JumpDown");
                nellCapeAhadAnimator.Play("JumpDown");
                nellTrousersAnimator.Play("JumpDown");
                nellShoesAnimator.Play("JumpDown");
            }
        }
        // These grounded blocks can overlap, so one frame may issue several Play calls, with
        // Attack issued after Move or Run and Pose last.
        if (isOnGround == true)
        {
            if (isMove == true && isDuck == false)
            {
                // Below 2 units per second horizontally Move plays; at 2 or more Run plays.
                if (Mathf.Abs(rigidbody2D.velocity.x) < 2f)
                {
                    anim.Play("Move");
                    nellNude.Play("Move");
                    nellClotherAnimator.Play("Move");
                    nellFaceAnimator.Play("Move");
                    nellHatAnimator.Play("Move");
                    nellPendantsAnimator.Play("Move");
                    nellFaceOrnamentAnimator.Play("Move");
                    nellCapeAnimator.Play("Move");
                    nellCapeAhadAnimator.Play("Move");
                    nellTrousersAnimator.Play("Move");
                    nellShoesAnimator.Play("Move");
                }
                else
                {
                    anim.Play("Run");
                    nellNude.Play("Run");
                    nellClotherAnimator.Play("Run");
                    nellFaceAnimator.Play("Run");
                    nellHatAnimator.Play("Run");
                    nellPendantsAnimator.Play("Run");
                    nellFaceOrnamentAnimator.Play("Run");
                    nellCapeAnimator.Play("Run");
                    nellCapeAhadAnimator.Play("Run");
                    nellTrousersAnimator.Play("Run");
                    nellShoesAnimator.Play("Run");
                }
            }
            // Idle plays only when no move, duck, pose or throw flag is set.
            if (isMove != true && isDuck != true && isPose != true && isThrow != true)
            {
                anim.Play("Idle");
                nellNude.Play("Idle");
                nellClotherAnimator.Play("Idle");
                nellFaceAnimator.Play("Idle");
                nellHatAnimator.Play("Idle");
                nellPendantsAnimator.Play("Idle");
                nellFaceOrnamentAnimator.Play("Idle");
                nellCapeAnimator.Play("Idle");
                nellCapeAhadAnimator.Play("Idle");
                nellTrousersAnimator.Play("Idle");
                nellShoesAnimator.Play("Idle");
            }
            if (isThrow == true)
            {
                anim.Play("Attack");
                nellNude.Play("Attack");
                nellClotherAnimator.Play("Attack");
                nellFaceAnimator.Play("Attack");
                nellHatAnimator.Play("Attack");
                nellPendantsAnimator.Play("Attack");
                nellFaceOrnamentAnimator.Play("Attack");
                nellCapeAnimator.Play("Attack");
                nellCapeAhadAnimator.Play("Attack");
                nellTrousersAnimator.Play("Attack");
                nellShoesAnimator.Play("Attack");
            }
            if (isPose == true)
            {
                anim.Play("Pose");
                nellNude.Play("Pose");
                nellClotherAnimator.Play("Pose");
                nellFaceAnimator.Play("Pose");
                nellHatAnimator.Play("Pose");
                nellPendantsAnimator.Play("Pose");
                nellFaceOrnamentAnimator.Play("Pose");
                nellCapeAnimator.Play("Pose");
                nellCapeAhadAnimator.Play("Pose");
                nellTrousersAnimator.Play("Pose");
                nellShoesAnimator.Play("Pose");
            }
        }
    }

    /// <summary>
    /// 移動しているかのチェック
    /// </summary>
    void IsMoveCheck()
    {
        // Movement counts only when the velocity points the way the character faces and exceeds
        // 0.1 plus the platform speed that way, e.g. facing right with right speed 1, vx 1.05 is
        // not moving.
        if (rigidbody2D.velocity.x > (0.1f + passiveRightMoveSpeed) && transform.localScale.x < 0 || rigidbody2D.velocity.x < -(0.1f + passiveLeftMoveSpeed) && transform.localScale.x > 0)
        {
            if (isDuck != true)
            {
                isMove = true;
            }
            else
            {
                isMove = false;
            }
        }
        else
        {
            isMove = false;
        }
    }

    /// <summary>
    /// Only sets the flag; MoveButtonStayCheck clears it again next frame unless the hold timer is
    /// running or the key is still held.
    /// </summary>
    public void LeftMoveButtonPush()
    {
        if (isStageClear != true)
        {
            if (isCanCtrlMove == true)
            {
                if(isCanCtrlMoveSys == true)
                {
                    isLeftButtonPush = true;
                }
            }
        }
    }
    
    /// <summary>
    /// Refreshes the 0.2 hold timer; under any lock the timer is zeroed so the flag drops on the
    /// next frame.
    /// </summary>
    public void LeftMoveButtonStay()
    {
        if(isCanCtrlMove == true && isStageClear != true && isCanCtrlMoveSys == true)
        {
            LeftButtonTime = 0.2f;
        }
        else
        {
            LeftButtonTime = 0f;
        }
    }

    public void RightMoveButtonStay()
    {
        if(isCanCtrlMove == true && isStageClear != true && isCanCtrlMoveSys == true)
        {
            RightButtonTime = 0.2f;
        }
        else
        {
            RightButtonTime = 0f;
        }
    }

    public void RightMoveButtonPush()
    {
        if (isStageClear != true)
        {
            if (isCanCtrlMove == true)
            {
                if (isCanCtrlMoveSys == true)
                {
                    isRightButtonPush = true;
                }
            }
        }
    }

    /// <summary>
    /// 左移動用関数(ボタンに使われる用)
    /// </summary>
    public void LeftMove()
    {
        if (isLeftButtonPush == true && isDuck != true)
        {
            // Left movement snaps to at least -2.5, adds -14 force each frame until past -6, then
            // holds -6 * moveSpeedForce, e.g. moveSpeedForce 1.5 holds -9.
            if (rigidbody2D.velocity.x > -2.5f)
            {
                rigidbody2D.velocity = new Vector2(-2.5f, rigidbody2D.velocity.y);
            }

            if (rigidbody2D.velocity.x > -6f)
            {
                rigidbody2D.AddForce(new Vector2(-14f, 0.0f));
            }
            else
            {
                rigidbody2D.velocity = new Vector2(-6f * moveSpeedForce, rigidbody2D.velocity.y);
            }


            transform.localScale = new Vector3(1, 1, 1);
        }
        // Pressing left while ducking only turns the character and stops horizontal motion.
        if (isLeftButtonPush == true && isDuck == true)
        {
            rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
            transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Under the system lock this does nothing, so the flag keeps its current value.
    /// </summary>
    public void CancelMoveL()
    {
        if(isCanCtrlMoveSys == true)
        {
            LeftButtonTime = 0f;
            isLeftButtonPush = false;
        }
    }

    /// <summary>
    /// 右移動用関数(ボタンに使われる用)
    /// </summary>
    public void RightMove()
    {
        if (isRightButtonPush == true && isDuck != true)
        {
            // Mirrors LeftMove: at least 2.5, force 14 until 6, then 6 * moveSpeedForce, facing
            // set with scale x -1.
            if (rigidbody2D.velocity.x < 2.5f)
            {
                rigidbody2D.velocity = new Vector2(2.5f, rigidbody2D.velocity.y);
            }

            if (rigidbody2D.velocity.x < 6f)
            {
                rigidbody2D.AddForce(new Vector2(14f, 0.0f));
            }
            else
            {
                rigidbody2D.velocity = new Vector2(6f * moveSpeedForce, rigidbody2D.velocity.y);
            }

            transform.localScale = new Vector3(-1, 1, 1);
        }
        if (isRightButtonPush == true && isDuck == true)
        {
            rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
    public void CancelMoveR()
    {
        if(isCanCtrlMoveSys == true)
        {
            RightButtonTime = 0f;
            isRightButtonPush = false;
        }
    }
    private void CancelMove()
    {
        // Zeroes horizontal speed on every frame with no direction flag, so the character does not
        // slide; after stage clear this stops.
        if(isLeftButtonPush != true && isRightButtonPush != true  && isStageClear != true)
        {
            rigidbody2D.velocity = new Vector2(0f,rigidbody2D.velocity.y);
        }
    }

    public void Jump()
    {
        if(isStageClear != true && isLife == true)
        {
            if(isCanCtrlJumpSys == true)
            {
                Jumping();
            }
        }
    }

    public void Jumping()
    {
        // Needs the reset jumpCount and the ground; isOnGround is cleared at once, and the ground
        // probe stays off while rising, so the jump cannot start twice.
        if (jumpCount == 1 && isOnGround == true)
        {
            isOnGround = false;
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 2f);
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpHight);
            Instantiate(jumpSound, new Vector3(0, 0, 0), Quaternion.identity);
            // Jumping during a pan swing ends the swing and hides the pan.
            if (isGetPan == true)
            {
                isThrow = false;
                panAttackAnim.active = false;
                panAttackAnim.GetComponent<Animator>().Play("PanNormal");
            }
        }
    }

    public void FirstJumpPush()
    {
        // Cuts upward speed to 30% while it is below jumpForce and the jump allowance is left.
        if (rigidbody2D.velocity.y < jumpForce && jumpCount > 0 && isCanJump == true)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, rigidbody2D.velocity.y*0.3f);
        }
    }

    public void JumpCountCheck()
    {
        if (rigidbody2D.velocity.y > 0f)
        {
            if(isCanCtrlJumpSys == true)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, rigidbody2D.velocity.y * 0.3f);
            }
        }
        // Incremented on every release, including on the ground, where Update resets it to 1 later
        // in the same frame.
        jumpCount += 1;
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        // Matches the object's name, including the "(Clone)" suffix Unity adds to spawned copies,
        // then launches the character at 28 upward and marks it airborne.
        if(collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 28f);
            isOnGround = false;
        }
    }
}
