/*
 * Controls a cloud that falls while isDrop is set. On reaching the Cloud320Check trigger it flies
 * upward, shaking the camera and leaving a trail, releases other traps after one second, and
 * destroys itself after two.
 */
using UnityEngine;

public class Cloud1_320Script : MonoBehaviour
{
    public bool isDrop;
    Rigidbody2D rigidbody2D;
    Animator animator;
    bool isFly;
    bool isShake;
    [SerializeField] private GameObject flyObj;
    float flyCloudTime;
    [SerializeField] private CameraFollow cameraFollow;
    [SerializeField] private GameObject spike;
    [SerializeField] private TrapScript trap3_19;
    [SerializeField] private GameObject trap3_21;
    [SerializeField] private GameObject cloudGround;
    [SerializeField] private GameObject cloudSound;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // isDrop is set from outside; gravity and the attack animation are reapplied every frame
        // while it stays true.
        if (isDrop)
        {
            rigidbody2D.gravityScale = 3;
            animator.Play("Cloud2Attack");
        }

        if (isFly)
        {
            // Counts down at 3 per second and resets to 0.1, so a trail object spawns about every
            // 0.033 s, offset by up to half a unit in x and y.
            flyCloudTime -= 3 * Time.deltaTime;
            if (flyCloudTime < 0)
            {
                Instantiate(flyObj, new Vector3(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), transform.position.z), Quaternion.identity);
                flyCloudTime = 0.1f;
            }
        }

        if (isShake)
        {
            // This is re-applied every frame, which is why CancelShake must clear both this flag
            // and the camera's.
            cameraFollow.isShake = true;
        }


    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Cloud320Check")
        {
            isDrop = false;
            rigidbody2D.velocity = new Vector2(0, 10);
            // Negative gravity keeps accelerating the cloud upward from its starting upward
            // velocity of 10.
            rigidbody2D.gravityScale = -3;
            animator.Play("CloudFly");
            cloudSound.active = true;
            isShake = true;
            isFly = true;
            Invoke("CancelShake", 1);
            Invoke("CancelFly", 2);
        }
    }

    private void CancelShake()
    {
        isShake = false;
        cameraFollow.isShake = false;

        // Lets the spike fall by enabling its physics with gravity scale 3.
        spike.GetComponent<Rigidbody2D>().simulated = true;
        spike.GetComponent<Rigidbody2D>().gravityScale = 3;
        trap3_19.targetAim[0] = false;
        trap3_21.active = true;
        cloudGround.active = true;
    }

    private void CancelFly()
    {
        Destroy(gameObject);
    }
}
