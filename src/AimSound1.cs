/*
 * Plays one of two audio sources to match the base-layer animator state: "aimTarget" plays au1 and
 * stops au2, and "aimTargetLock" does the reverse. Any other state leaves both sources as they
 * are.
 */
using UnityEngine;

public class AimSound1 : MonoBehaviour
{
    [SerializeField]
    private Animator animation;
    private AnimatorStateInfo animStateInfo;
    [SerializeField]
    private AudioSource au1;
    [SerializeField]
    private AudioSource au2;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        animStateInfo = animation.GetCurrentAnimatorStateInfo(0);

        if(animStateInfo.IsName("aimTarget")==true)
        {
            // The isPlaying check keeps the clip from restarting every frame while the state
            // lasts.
            if(au1.isPlaying==false)
            {
                au1.Play();
                au2.Stop();
            }
        }
        else if (animStateInfo.IsName("aimTargetLock") == true)
        {
            if (au2.isPlaying == false)
            {
                au2.Play();
                au1.Stop();
            }
        }
    }
}
