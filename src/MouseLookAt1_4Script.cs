/*
 * Flips x scale each frame so this object faces keyMouse: 1 when keyMouse is to its left, and -1
 * otherwise, including equal x. Any other scale set on this object is overwritten.
 */
using UnityEngine;

public class MouseLookAt1_4Script : MonoBehaviour
{
    [SerializeField] private GameObject keyMouse;

    void Start()
    {
        
    }

    void Update()
    {
        if (keyMouse.transform.position.x < this.transform.position.x)
        {
            this.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            this.transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
}
