using UnityEngine;
using UnityEngine.UI;

public class SoundEffectUIScript : MonoBehaviour
{
    [SerializeField] Slider slider;
    [SerializeField] Toggle toggle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Saves the slider value that SoundEffectCtrlScript multiplies into each base volume.
    /// </summary>
    public void SetSoundEffect()
    {
        PlayerPrefs.SetFloat("SoundEffect", slider.value);
    }

    public void SetSoundEffectSilence()
    {
        // Toggle on stores 0, which the controller treats as muted.
        if (toggle.isOn == true)
        {
            PlayerPrefs.SetInt("SoundSilence", 0);
        }
        else if (toggle.isOn == false)
        {
            PlayerPrefs.SetInt("SoundSilence", 1);
        }
    }
}
