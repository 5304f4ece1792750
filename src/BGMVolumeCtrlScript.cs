using UnityEngine;

/// <summary>
/// Sets this music's volume every frame from its own level, the fader and the saved volume and
/// mute flag.
/// </summary>
public class BGMVolumeCtrlScript : MonoBehaviour
{
    // 0 to 1, ramped by the stage scripts to fade this music out and in.
    public float adjustVolume = 1;
    // The source's own level, captured at Start.
    public float originalVolume = 1;
    // Runs adjustVolume down to exactly 0 over 2 s, then stops.
    public bool isBGMFadeOut;
    private AudioSource audio;

    // Start is called before the first frame update
    void Start()
    {
        audio = GetComponent<AudioSource>();
        originalVolume = audio.volume;
    }

    // Update is called once per frame
    void Update()
    {
        if (isBGMFadeOut)
        {
            adjustVolume -= 0.5f * Time.deltaTime;
            if (adjustVolume <= 0)
            {
                adjustVolume = 0;
                isBGMFadeOut = false;
            }
        }

        // A "VolumeSilence" of 0 means muted, as "SoundSilence" does for the sound effects.
        if (PlayerPrefs.GetInt("VolumeSilence") == 0)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("VolumeSilence") == 1)
        {
            audio.volume = originalVolume * adjustVolume * PlayerPrefs.GetFloat("Volume");
        }
    }
}
