using UnityEngine;

public class GroundDownCheck : MonoBehaviour
{
    public bool isOnGround;
}
