/*
 * Finds the BGM controller by bgmName at Start, then lowers its adjustVolume every frame and
 * destroys it, storing BGM_Loop as 0, once the volume is zero or less.
 */
using UnityEngine;

public class ReduceBGMScript : MonoBehaviour
{
    [SerializeField]
    BGMVolumeCtrlScript BGM;

    [SerializeField]
    string bgmName;



    void Start()
    {
        BGM = GameObject.Find(bgmName).GetComponent<BGMVolumeCtrlScript>();
    }

    void Update()
    {
        try{
            // If Start found nothing, BGM is null and the outer catch makes every frame do
            // nothing.
            if(BGM.adjustVolume <= 0)
            {
                // BGMが０になったら消す。下記KeepBGM...という命令が入ったらBGMが流れないようにする。
                try{Destroy(BGM.gameObject);
                }catch{}
                PlayerPrefs.SetInt("BGM_Loop", 0);
            }else{
                try{
                BGM.adjustVolume -= (0.5f * Time.deltaTime);}   // BGMは二秒で0になる
                catch{}
            }
        }catch{}
    }
}
