using UnityEngine;

/// <summary>
/// Activates the bridge pieces one at a time after this object has fallen below y = -7.
/// </summary>
public class bridgeTarget1_2Script : MonoBehaviour
{
    [SerializeField] private GameObject[] bridge;
    private float time = 3;
    private int count;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y < -7)
        {
            // Counting down at three per second, the first piece appears after 1 second and each
            // following one after about a third of a second.
            time -= 3 * Time.deltaTime;
            // The count check stops the index once every piece in the bridge array is shown.
            if (time <= 0 && count < bridge.Length)
            {
                bridge[count].active = true;
                time = 1;
                count++;
            }
        }
    }
}
