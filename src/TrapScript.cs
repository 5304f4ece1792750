using UnityEngine;

public class TrapScript : MonoBehaviour
{
    public bool[] targetAim;
}
