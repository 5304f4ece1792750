/*
 * Drives one robot: each frame it picks an animation clip from the robot's ground and air state,
 * makes a red robot burst into effects once it falls below y -27, and, while ground checking is
 * on, walks it left when grounded. Ground state comes from three short downward raycasts under its
 * feet. AI_RobotCreateScript calls Initialization to put the robot back at its spawn point, and
 * GroupJump calls Jump, which launches it, drops a bomb and, for a red robot, turns off ground
 * checks and its collider. The flags isOnGround, isOnGroundCheck and isGetBoom carry state between
 * these methods.
 */
using UnityEngine;

/// <summary>
/// AI_Robot组，AI机器人组
/// </summary>
public class AI_RobotScript : MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private BoxCollider2D boxCollider2D;

    [SerializeField]
    private bool isRed;
    /// <summary>
    /// Fetched in Start; AnimCheck, Update and Jump all use it, so they depend on Start having run
    /// first.
    /// </summary>
    private Rigidbody2D rigidbody2D;
    public LayerMask groundLayer;
    public bool isOnGround;
    /// <summary>
    /// When false, Update no longer refreshes isOnGround or sets horizontal speed, so the body
    /// keeps the velocity it already has, such as Jump's straight upward launch with x = 0.
    /// </summary>
    public bool isOnGroundCheck = true;
    /// <summary>
    /// Jump clears it and Initialization sets it again; on the ground, true plays "Move" and false
    /// plays "Drop".
    /// </summary>
    public bool isGetBoom = true;

    [SerializeField]
    private GameObject bomb;
    [SerializeField]
    private GameObject fireExplosion;
    [SerializeField]
    private GameObject fireBall;
    [SerializeField]
    private GameObject explosionSound;


    /// <summary>
    /// 动画检测
    /// </summary>
    public void AnimCheck()
    {
        // In the air, a red robot that is rising plays "Defeat" and a plain robot plays "Drop"; a
        // falling red robot keeps its current clip.
        if (isOnGround == false)
        {
            if (isRed == true)
            {
                if (rigidbody2D.velocity.y > 0)
                {
                    animator.Play("Defeat");
                }
            }
            else if (isRed == false)
            {
                animator.Play("Drop");
            }
        }
        else if (isOnGround == true)
        {
            if (isGetBoom == false)
            {
                animator.Play("Drop");
            }
            else if (isGetBoom == true)
            {
                animator.Play("Move");
            }
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialization()
    {
        // Respawn point. Restores every flag and the collider that Jump may have changed, and
        // shows the animator object again after a red robot's burst hid it.
        transform.position = new Vector3(126, -16.985f, 0);
        animator.gameObject.active = true;
        isGetBoom = true;
        isOnGround = true;
        isOnGroundCheck = true;
        boxCollider2D.enabled = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Replaces the collider assigned in the Inspector with the BoxCollider2D on this object.
        boxCollider2D = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        AnimCheck();

        if(isRed==true)
        {
            if(transform.position.y<-27f)
            {
                // The animator object's active state acts as a one-shot latch, so the three
                // effects spawn once per fall and not on every frame below -27. Initialization
                // re-activates it, so the next fall can trigger them again.
                if(animator.gameObject.active==true)
                {
                    animator.gameObject.active = false;

                    GameObject go1 = Instantiate(fireExplosion, transform.position, Quaternion.identity);
                    go1.active = true;

                    GameObject go2 = Instantiate(fireBall, transform.position, Quaternion.identity);
                    go2.active = true;

                    GameObject go3 = Instantiate(explosionSound, new Vector3(0, 0, 0), Quaternion.identity);
                    go3.active = true;
                }
            }
        }

        // Grounded: walk left at 3 units/s and keep vertical speed. Airborne: x is zeroed, so the
        // robot rises or falls straight.
        if (isOnGroundCheck == true)
        {
            IsGroundCheck();

            if (isOnGround == true)
            {
                rigidbody2D.velocity = new Vector2(-3, rigidbody2D.velocity.y);
            }
            else if (isOnGround == false)
            {
                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
            }
        }
    }

    /// <summary>
    /// 判断是否在地面上
    /// </summary>
    private void IsGroundCheck()
    {
        //设置前方射线检测
        Vector2 frontVec = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 direction = Vector2.up * 0.1f;
        Debug.DrawRay(frontVec, direction, Color.red);

        //设置下方射线检测
        Vector2 botVec = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 direction1 = Vector2.down * 0.15f;
        float distance = 0.15f;
        Debug.DrawRay(botVec, direction1, Color.red);
        // Each of the three rays starts 1.4 below the pivot and is 0.15 long, at x offsets -0.475,
        // 0 and +0.475. A hit from any one of them means grounded, so a robot whose right edge
        // alone is over ground still counts as on the ground.
        RaycastHit2D hit = Physics2D.Raycast(botVec, direction1, distance, groundLayer);

        Vector2 botVec1 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.15f;
        float distance1 = 0.15f;
        Debug.DrawRay(botVec1, direction2, Color.red);
        RaycastHit2D hit1 = Physics2D.Raycast(botVec1, direction2, distance1, groundLayer);

        Vector2 botVec2 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 direction3 = Vector2.down * 0.15f;
        float distance2 = 0.15f;
        Debug.DrawRay(botVec2, direction3, Color.red);
        RaycastHit2D hit2 = Physics2D.Raycast(botVec2, direction3, distance2, groundLayer);

        //判定是否触碰地面
        if (hit.collider == null && hit1.collider == null && hit2.collider == null)
        {
            isOnGround = false;
        }
        else if (hit.collider != null || hit1.collider != null || hit2.collider != null)
        {
            isOnGround = true;
        }
    }

    /// <summary>
    /// 跳跃
    /// </summary>
    public void Jump()
    {
        // Only robots between x 92 and 124 jump; elsewhere the call does nothing. The integer
        // Random.Range(5, 10) gives an upward speed from 5 to 9.
        if (transform.position.x >= 92 && transform.position.x <= 124)
        {
            rigidbody2D.velocity = new Vector2(0, Random.Range(5, 10));

            isGetBoom = false;

            if (isRed == true)
            {
                // With ground checks and the collider off, the red robot no longer rests on ground
                // colliders, so it can reach the y < -27 check in Update.
                isOnGround = false;
                isOnGroundCheck = false;
                boxCollider2D.enabled = false;
            }

            // The bomb spawns 0.75 left of and 0.55 above the robot; AI_BombScript then gives it
            // its own upward velocity.
            GameObject go = Instantiate(bomb, new Vector3(transform.position.x - 0.75f, transform.position.y + 0.55f, 0), Quaternion.identity);
            go.active = true;
        }
    }
}
