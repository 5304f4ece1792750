/*
 * Binds one settings control to PlayerPrefs, with its role chosen by modeName. At start the saved
 * value is loaded into the slider or toggle, and the public Set methods write the control's value
 * back. Silence keys store the inverse of the toggle: checked saves 0 and unchecked saves 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeUIScript : MonoBehaviour
{
    [SerializeField]
    private Slider slider;
    [SerializeField]
    private Toggle toggle;
    [SerializeField]
    private string modeName;

    void Start()
    {
        if (modeName == "VolumeT")
        {
            // A key that was never saved reads as 0, so toggles start checked; any stored value
            // other than 0 or 1 leaves the toggle as it was set in the scene.
            if (PlayerPrefs.GetInt("VolumeSilence") == 0)
            {
                toggle.isOn = true;
            }
            if (PlayerPrefs.GetInt("VolumeSilence") == 1)
            {
                toggle.isOn = false;
            }
        }
        if (modeName == "VolumeS")
        {
            // A float key that was never saved reads as 0, so the slider starts at zero until a
            // value is saved.
            slider.value = PlayerPrefs.GetFloat("Volume");
        }
        if (modeName == "SoundEffectT")
        {
            if (PlayerPrefs.GetInt("SoundSilence") == 0)
            {
                toggle.isOn = true;
            }
            if (PlayerPrefs.GetInt("SoundSilence") == 1)
            {
                toggle.isOn = false;
            }
        }
        if (modeName == "SoundEffectS")
        {
            slider.value = PlayerPrefs.GetFloat("SoundEffect");
        }
    }
    void Update()
    {
        
    }
    public void SetVolume()
    {
        PlayerPrefs.SetFloat("Volume", slider.value);
    }
    public void SetVolumeSilence()
    {
        if (toggle.isOn == true)
        {
            PlayerPrefs.SetInt("VolumeSilence", 0);
        }
        else if (toggle.isOn == false)
        {
            PlayerPrefs.SetInt("VolumeSilence", 1);
        }
    }
    public void SetSoundEffect()
    {
        PlayerPrefs.SetFloat("SoundEffect", slider.value);
    }
    public void SetSoundEffectSilence()
    {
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
