using UnityEngine;

public class BGMVolumeCtrlScript : MonoBehaviour
{
    public float adjustVolume = 1;
    public float originalVolume = 1;
    public bool isBGMFadeOut;
}
