/*
 * Animates a tree falling once isFell is set. The death area turns on and the rotation's z
 * component grows, slowly at first and then fast. Once z reaches 0.6 it is clamped there, both
 * apples are pushed right and the fall ends.
 */
using UnityEngine;

public class TreeFellScript1_3 : MonoBehaviour
{
    [SerializeField]
    private GameObject deadAreaGroup;
    public bool isFell;
    [SerializeField]
    private GameObject[] apple;

    void Start()
    {
        
    }

    void Update()
    {
        if (isFell) 
        {
            print(transform.localRotation.z);
            deadAreaGroup.active = true;
            // Below 0.15, z grows 0.2 per second; between 0.15 and 0.6 it grows 2 per second. At
            // 60 fps that is about 0.0033 and then 0.033 per frame.
            if (transform.localRotation.z < 0.15)
            {
                transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, transform.localRotation.z + 0.2f * Time.deltaTime, transform.localRotation.w);
            }
            else if (transform.localRotation.z < 0.6 && transform.localRotation.z > 0.15)
            {
                transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, transform.localRotation.z + 2 * Time.deltaTime, transform.localRotation.w);
            }
            if (transform.localRotation.z >= 0.6)
            {
                // Clamping, the apple push at x velocity 15 and clearing isFell all happen in the
                // same frame, so they run once per fall.
                transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0.6f, transform.localRotation.w);
                apple[0].GetComponent<Rigidbody2D>().velocity = new Vector2(15, 0);
                apple[1].GetComponent<Rigidbody2D>().velocity = new Vector2(15, 0);
                deadAreaGroup.active = false;
                isFell = false;
            }
        }
    }
}
