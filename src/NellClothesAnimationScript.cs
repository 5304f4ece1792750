/*
 * Keeps a clothes layer in step with the body. Each frame it reads animMain's current state on
 * layer 0 and plays the state with the same name on this object's Animator, for eight names. A
 * body state outside the list leaves the clothes on whatever they played last.
 */
using UnityEngine;

public class NellClothesAnimationScript : MonoBehaviour
{
    [SerializeField] private Animator animMain;
    private Animator anim;
    private AnimatorStateInfo animStateInfo;
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        // The state names must match exactly in both controllers.
        animStateInfo = animMain.GetCurrentAnimatorStateInfo(0);
        if (animStateInfo.IsName("Idle"))
        {
            anim.Play("Idle");
        }
        if (animStateInfo.IsName("Attack"))
        {
            anim.Play("Attack");
        }
        if (animStateInfo.IsName("Duck"))
        {
            anim.Play("Duck");
        }
        if (animStateInfo.IsName("JumpUp"))
        {
            anim.Play("JumpUp");
        }
        if (animStateInfo.IsName("JumpDown"))
        {
            anim.Play("JumpDown");
        }
        if (animStateInfo.IsName("Defeat"))
        {
            anim.Play("Defeat");
        }
        if (animStateInfo.IsName("Run"))
        {
            anim.Play("Run");
        }
        if (animStateInfo.IsName("Pose"))
        {
            anim.Play("Pose");
        }
    }
}
