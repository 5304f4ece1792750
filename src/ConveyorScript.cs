using UnityEngine;

/// <summary>
/// Conveyor belt. Nell or a mouse standing on it drifts left (isLeft) or right at speed, through
/// their passive move speeds.
/// </summary>
public class ConveyorScript : MonoBehaviour
{
    public bool isLeft;
    public float speed;

    private void OnCollisionStay2D(Collision2D collision)
    {
        // Set on every contact, so a belt turned while something stands on it (CatchKeyMouseScript
        // turns it left) carries it the new way at once.
        if (isLeft)
        {
            Drift(collision.gameObject, speed, 0f);
        }
        else
        {
            Drift(collision.gameObject, 0f, speed);
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        Drift(collision.gameObject, 0f, 0f);
    }

    private void Drift(GameObject target, float left, float right)
    {
        Nell_Script nell = target.GetComponent<Nell_Script>();
        if (nell != null)
        {
            nell.passiveLeftMoveSpeed = left;
            nell.passiveRightMoveSpeed = right;
        }
        MouseScript mouse = target.GetComponent<MouseScript>();
        if (mouse != null)
        {
            mouse.passiveLeftMoveSpeed = left;
            mouse.passiveRightMoveSpeed = right;
        }
    }
}
