using UnityEngine;

public class ImageEffect_RadialBlur : MonoBehaviour
{
    public float SampleStrength;
}
