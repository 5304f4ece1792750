using UnityEngine;

/// <summary>
/// Keeps the camera shaking while shakeTime is above zero; other scripts set shakeTime to start a
/// shake.
/// </summary>
public class CameraShakeCheck : MonoBehaviour
{
    public float shakeTime;
    CameraFollow cameraFollow;
    public bool isWeakShake;

    // Start is called before the first frame update
    void Start()
    {
        cameraFollow = GetComponent<CameraFollow>();
    }

    // Update is called once per frame
    void Update()
    {
        shakeTime -= 1 * Time.deltaTime;

        if (shakeTime > 0)
        {
            cameraFollow.isShake = true;
        }
        else
        {
            cameraFollow.isShake = false;
        }

        if (isWeakShake == true)
        {
            // A weak shake loses 0.01 of force per second, and nothing here stops it going
            // negative.
            cameraFollow.shakeForce -= 0.01f * Time.deltaTime;
        }
    }
}
