using DG.Tweening;
using UnityEngine;

public class SpikeGroup1_3Script : MonoBehaviour
{

    public bool isDown;

    public bool isActive;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // isActive makes the tween start once, at the first frame isDown becomes true.
        if (isDown == true && isActive == false)
        {
            isActive = true;
            // Turns to -90 degrees over one second, easing in exponentially.
            transform.DORotate(new Vector3(0, 0, -90), 1).SetEase(Ease.InExpo);
        }
    }
}
