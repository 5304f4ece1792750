/*
 * Once this object's local y falls below -3.21, hides the first shrine object and shows the
 * second; the check repeats every frame.
 */
using UnityEngine;
// 请忽略脚本标题
public class BrokenShrine1_3Script : MonoBehaviour
{
    [SerializeField]
    private GameObject[] shrine;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localPosition.y < -3.21f)
        {
            shrine[0].active = false;
            shrine[1].active = true;
            
        }
    }
}
