/*
 * Jitters this object while isShake is set, moving it by shakeSpeed in one direction every
 * resetTime seconds. With isWeak, shakeSpeed drops by weakSpeed per second, and the shake turns
 * itself off once shakeSpeed reaches zero. The reduced shakeSpeed is never restored, so a later
 * shake starts from whatever amount is left.
 */
using UnityEngine;

public class ObjectShakeScript : MonoBehaviour
{
    public bool isShake;
    [SerializeField] private bool isWeak;
    [SerializeField] private float shakeSpeed = 1f;
    [SerializeField] private float weakSpeed = 1f;
    [SerializeField] private float resetTime = 0.01f;
    
    private float CDTime;
    private int step;

    void Start()
    {
        
    }

    void Update()
    {
        if (isWeak && isShake)
        {
            if(shakeSpeed > 0f)
            {
                // With shakeSpeed 1 and weakSpeed 1, the shake dies out after about 1 s. The drop
                // happens before this frame's step, so that step can use a value just below zero.
                shakeSpeed -= weakSpeed * Time.deltaTime;
            }
            else
            {
                isShake = false;
            }
           
        }

        // CDTime keeps counting down while the object is still, so the first step after isShake
        // turns on happens at once.
        CDTime -= 1f * Time.deltaTime;
        if (isShake && CDTime <= 0f)
        {            
            // Four steps, +x, +y, -x, -y, one every resetTime, trace a square that returns to the
            // start. If shakeSpeed changes mid-cycle, the steps no longer cancel and the object
            // drifts.
            if (step == 0)
            {
                this.transform.position = new Vector3(this.transform.position.x + shakeSpeed, this.transform.position.y, this.transform.position.z);
                step += 1;
            }
            else if (step == 1)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + shakeSpeed, this.transform.position.z);
                step += 1;
            }
            else if (step == 2)
            {
                this.transform.position = new Vector3(this.transform.position.x - shakeSpeed, this.transform.position.y, this.transform.position.z);
                step += 1;
            }
            else if (step == 3)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - shakeSpeed, this.transform.position.z);
                step = 0;
            }
            // At most one step runs per frame. If resetTime is shorter than a frame, the steps
            // come once per frame. When isShake goes off mid-cycle, step keeps its value and the
            // object stays offset.
            CDTime = resetTime;            
        }
    }
}
