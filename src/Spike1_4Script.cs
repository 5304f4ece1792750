/*
 * Replays the spike animation chosen by SpikeMove every frame, and destroys the spike as soon as
 * it overlaps any collider on layer 8.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class Spike1_4Script : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    private Animator animator;
    public int SpikeMove;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }
    void Update()
    {
        // SpikeMove values other than 0 and 1 leave the animator as it is.
        if (SpikeMove == 0)
        {
            //無規則
            animator.Play("SpikeNormal");
        }
        else if (SpikeMove == 1)
        {
            //繞圈
            animator.Play("SpikeAround");
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.layer == 8)
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            Destroy(gameObject);
        }
    }
}
