using UnityEngine;

public class ConveyorScript : MonoBehaviour
{
    public bool isLeft;
    public float speed;
}
