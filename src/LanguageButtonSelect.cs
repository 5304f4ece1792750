/*
 * Lets two buttons step the saved "Language" value through 0, 1 and 2 in opposite directions,
 * playing the click sound on each press.
 */
using UnityEngine;

public class LanguageButtonSelect : MonoBehaviour
{
    [SerializeField]
    private AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LanguageButtonL()
    {
        // Left goes 0 to 2 to 1 to 0, and right goes the other way. The else-if chain moves one
        // step per press. Values outside 0 to 2 stay unchanged, but the sound still plays.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            PlayerPrefs.SetInt("Language", 2);
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            PlayerPrefs.SetInt("Language", 0);
        }
        audio.Play();
    }
    public void LanguageButtonR()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            PlayerPrefs.SetInt("Language", 2);
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            PlayerPrefs.SetInt("Language", 0);
        }
        audio.Play();
    }
}
