/*
 * Once this object's local x reaches 51.13031 or less, it plays a sound and sets a 2 s camera
 * shake. Two seconds later it drops target[0] at 12 units/s and plays target[1]'s sound, and
 * isActive keeps this from happening more than once. The object destroys itself whenever the saved
 * int "1-4" equals 3.
 */
using UnityEngine;

public class Mouse1007Add : MonoBehaviour
{
    private bool isActive;
    [SerializeField] private GameObject[] target;
    [SerializeField] private CameraShakeCheck cameraShakeCheck;
    [SerializeField] private AudioSource effect;
    void Start()
    {
        
    }

    void Update()
    {
        if (this.transform.localPosition.x <= 51.13031f && !isActive)
        {
            effect.Play();
            Invoke("Action3_2", 2f);
            isActive = true;
            cameraShakeCheck.shakeTime = 2f;
        }
        if (PlayerPrefs.GetInt("1-4") == 3)
        {
            Destroy(this.gameObject);
        }
    }

    private void Action3_2()
    {
        // A missing target, component or array entry throws, and the catch swallows it. Any steps
        // before the failing one have already run.
        try
        {
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -12f);
            target[1].GetComponent<AudioSource>().Play();
        }
        catch
        {

        }
    }
}
