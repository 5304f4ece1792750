/*
 * Slides left at 1 unit per second; once x drops below 90 it jumps 36 right, e.g. 89.99 becomes
 * 125.99.
 */
using UnityEngine;

public class RockLauncherMove1_5Script : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.position = new Vector3(transform.position.x - (1 * Time.deltaTime), transform.position.y, transform.position.z);
        if(transform.position.x < 90)
        {
            transform.position = new Vector3(transform.position.x + 36, transform.position.y,transform.position.z);
        }
    }
}
