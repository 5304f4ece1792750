/*
 * Runs a scripted event started by UnoStart. A background sound plays, the camera shakes for 2,
 * Nell's movement flags are cleared, and the first four background objects are detached from their
 * parent. Two seconds later, earth is shown only if Nell is still alive.
 */
using UnityEngine;

public class UnoSystem : MonoBehaviour
{
    [SerializeField]
    private CameraShakeCheck cameraShakeCheck;
    [SerializeField]
    private GameObject earth;
    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    //干涉背景
    private GameObject[] BG;

    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void UnoStart()
    {
        Invoke("EarthGroupShow", 2);
#region BG
        BG[4].GetComponent<AudioSource>().Play();
        cameraShakeCheck.shakeTime = 2;
#endregion
        nell_Script.isCanCtrlMoveSys = false;
        nell_Script.isCanCtrlMove = false;
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;
        nell_Script.isMove = false;
#region BackGroundShake
        // BG needs at least five entries: indices 0-3 are unparented here and index 4 supplies the
        // sound.
        for(int i = 0; i < 4; i++)
        {
            BG[i].transform.parent = null;
        }
        #endregion
    }
    void EarthGroupShow()
    {
        if (nell_Script.isLife)
        {
            earth.active = true;
        }
    }
}
