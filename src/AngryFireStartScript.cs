using UnityEngine;

/// <summary>
/// 愤怒火星开始组件
/// </summary>
public class AngryFireStartScript : MonoBehaviour
{
    [SerializeField]
    private BGMVolumeCtrlScript bGMVolumeCtrlScript;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Raises the volume by 0.5 per second, so 0 to 1 takes two seconds; the last frame can
        // step slightly past 1.
        if(bGMVolumeCtrlScript.adjustVolume<1)
        {
            bGMVolumeCtrlScript.adjustVolume += 0.5f * Time.deltaTime;
        }
    }
}
