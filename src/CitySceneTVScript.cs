/*
 * Drives the TV animator from player control: once the player may move, the normal state switches
 * to the showing clip, and when that clip ends it switches to the showed state.
 */
using UnityEngine;

public class CitySceneTVScript : MonoBehaviour
{
    [SerializeField]
    private Nell_Script nell_Script;
    private Animator animator;
    private AnimatorStateInfo animatorStateInfo;
    
    void Start()
    {
        animator = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (nell_Script.isCanCtrlMoveSys == true && animatorStateInfo.IsName("toriTV-Normal"))
        {
            animator.Play ("toriTV-Showing");
        }
        // A normalizedTime above 1 means the clip has played through at least once.
        if (animatorStateInfo.normalizedTime > 1&& animatorStateInfo.IsName("toriTV-Showing"))
        {
            animator.Play ("toriTV-Showed");
        }
    }
}
