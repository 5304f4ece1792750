using UnityEngine;

public class BarScriptRotation1_4 : MonoBehaviour
{
    public bool isRotate;
}
