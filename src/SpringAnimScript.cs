/*
 * Animates a spring and bounces apples off it. When a collider whose parent is tagged "Apple"
 * enters and actionNumber is 1, it plays "springMove" and reverses the parent body's horizontal
 * velocity. Update returns to "springIdle" once that clip has played through.
 */
using UnityEngine;

public class SpringAnimScript : MonoBehaviour
{
    AnimatorStateInfo animatorStateInfo;
    [SerializeField] Animator anim;
    [SerializeField] int actionNumber;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        // normalizedTime counts played loops, so a value past 1.0 means the move clip has finished
        // one full pass.
        if (animatorStateInfo.IsName("springMove") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("springIdle");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The catch covers colliders with no parent or no Rigidbody2D on the parent, which are
        // then ignored.
        try
        {
            if (collision.transform.parent.transform.tag == "Apple" && actionNumber == 1)
            {
                anim.Play("springMove");

                collision.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(
                    -collision.transform.parent.GetComponent<Rigidbody2D>().velocity.x,
                    collision.transform.parent.GetComponent<Rigidbody2D>().velocity.y
                    );
            }
        }
        catch
        {

        }
    }
}
