using UnityEngine;

/// <summary>
/// Ground sensor: its trigger sits under the feet it watches, and isOnGround stays true while it
/// touches a collider on the ground layer.
/// </summary>
public class GroundDownCheck : MonoBehaviour
{
    public bool isOnGround;
    public LayerMask groundLayer;

    void OnTriggerStay2D(Collider2D collision)
    {
        if ((groundLayer.value & (1 << collision.gameObject.layer)) != 0)
        {
            isOnGround = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if ((groundLayer.value & (1 << collision.gameObject.layer)) != 0)
        {
            isOnGround = false;
        }
    }
}
