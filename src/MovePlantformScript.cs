/*
 * Carries objects by making them children of this platform while they touch it and releasing them
 * when contact ends. Objects tagged Smash are skipped, and isChangedParent turns the parenting
 * off. With isStop set, KeyMouse takes the conveyor's speed while on the platform and gets 3 back
 * on leaving.
 */
using UnityEngine;

public class MovePlantformScript : MonoBehaviour
{
    [SerializeField] private bool isStop;
    [SerializeField] private bool isChangedParent = true;
    [SerializeField] private ConveyorScript cv;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnCollisionStay2D(Collision2D collision)
    {
        if(collision.transform.tag != "Smash" && isChangedParent)
        {
            // A child follows the platform's movement. This runs on every contact step, not only
            // on first touch.
            collision.transform.parent = this.transform;
        }
        if (collision.transform.name == "KeyMouse" && isStop)
        {
            collision.gameObject.GetComponent<MouseScript>().moveSpeed = cv.speed;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.transform.tag != "Smash" && isChangedParent)
        {
            // The parent is set to null, so an object that had another parent before landing ends
            // up at the scene root.
            collision.transform.parent = null;
        }
        if (collision.transform.name == "KeyMouse" && isStop)
        {
            collision.gameObject.GetComponent<MouseScript>().moveSpeed = 3f;
        }
    }
}
