using UnityEngine;

public class JumpForceScript : MonoBehaviour
{
    [SerializeField] private float jumpForce = 100f;
    private bool isActiveRecoverSpeed;
    private GameObject targetObj;
    void Start()
    {
        
    }

    void Update()
    {
        if (isActiveRecoverSpeed)
        {
            targetObj.GetComponent<MouseScript>().moveSpeed = 3f;
        }
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "KeyMouse")
        {
            // Fires once: the pad turns its collider off right after, so a second touch cannot
            // stack another push. While the flag is set, Update holds the mouse's speed at 3 for
            // two seconds.
            collision.GetComponent<Rigidbody2D>().AddForce(new Vector2(500f, jumpForce));
            isActiveRecoverSpeed = true;
            targetObj = collision.gameObject;
            GetComponent<Collider2D>().enabled = false;
            Invoke("CancelSpeed", 2f);
        }
    }
    private void CancelSpeed() { isActiveRecoverSpeed = false; }
}
