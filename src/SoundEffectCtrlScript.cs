/*
 * Scales this sound effect's AudioSource by the saved settings. A SoundSilence of 0 mutes it, and
 * 1 sets it to the starting volume times the SoundEffect fraction. The setting is applied once at
 * Start, then every frame while "SettingPanel" is at local x 0, so changes made on the panel take
 * effect live.
 */
using UnityEngine;

public class SoundEffectCtrlScript : MonoBehaviour
{
    [SerializeField] GameObject openationWin;
    [SerializeField] AudioSource audio;
    private float originalVolume;

    // Start is called before the first frame update
    void Start()
    {
        openationWin = GameObject.Find("SettingPanel");

        // Captured before any change, so repeated per-frame scaling always starts from the
        // inspector volume rather than compounding; for example, 0.8 with SoundEffect 0.5 gives
        // 0.4 every time.
        originalVolume = audio.volume;

        // With no saved SoundSilence, GetInt returns 0 and the effect starts muted.
        if (PlayerPrefs.GetInt("SoundSilence") == 0)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("SoundSilence") == 1)
        {
            audio.volume = (originalVolume * PlayerPrefs.GetFloat("SoundEffect"));
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Any exception, such as openationWin being null, is swallowed, and the sound then keeps
        // its last volume.
        try
        {
            if (openationWin.GetComponent<RectTransform>().localPosition.x == 0)
            {
                if (PlayerPrefs.GetInt("SoundSilence") == 0)
                {
                    audio.volume = 0;
                }
                else if (PlayerPrefs.GetInt("SoundSilence") == 1)
                {
                    audio.volume = (originalVolume * PlayerPrefs.GetFloat("SoundEffect"));
                }
            }
        }
        catch
        {

        }
    }
}
