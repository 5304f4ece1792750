/*
 * Slides right at 1 unit per second; once x reaches 124 it jumps 64 left, e.g. 124.01 becomes
 * 60.01.
 */
using UnityEngine;

public class RockLauncherMove1_5_2Script : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.position = new Vector3(transform.position.x + (1 * Time.deltaTime), transform.position.y, transform.position.z);
        if(transform.position.x >= 124)
        {
            transform.position = new Vector3(transform.position.x -64, transform.position.y,transform.position.z);
        }
    }
}
