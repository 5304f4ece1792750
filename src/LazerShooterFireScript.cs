/*
 * Starts the LazerShooter-A animation, and each frame copies the public isFire flag, which other
 * code sets, onto whether the assigned box collider is enabled.
 */
using UnityEngine;

public class LazerShooterFireScript : MonoBehaviour
{
    private Animator animator;
    public bool isFire;
    [SerializeField] private BoxCollider2D boxCollider2D;
    void Start()
    {
        animator = GetComponent<Animator>();
        animator.Play("LazerShooter-A");
    }

    void Update()
    {
        if (isFire)
        {
            // If boxCollider2D is unassigned or destroyed, the exception is swallowed and the
            // shooter keeps running without a hitbox.
            try
            {
                boxCollider2D.enabled = true;
            }
            catch
            {

            }
        }
        else if(!isFire)
        {
            try
            {
                boxCollider2D.enabled = false;
            }
            catch
            {

            }
        }
    }
}
