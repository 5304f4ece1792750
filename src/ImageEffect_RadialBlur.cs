using UnityEngine;

/// <summary>
/// Radial blur on the camera for angry Nell's shot. It holds what the renderer reads each frame
/// while the effect is enabled: the strength of the blur. No shader is kept here.
/// </summary>
public class ImageEffect_RadialBlur : MonoBehaviour
{
    public float SampleStrength;
}
