using UnityEngine;

public class FaceImageScript : MonoBehaviour
{
    public void HideCube() { }
}
