/*
 * On scene start, locks two menu buttons until the city scene is cleared, and writes default
 * settings the first time the game runs.
 */
using UnityEngine;

public class InitializationScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] menuButton;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so on a fresh save both buttons start locked.
        if (PlayerPrefs.GetInt("CitySceneClear") != 1)
        {
            // With raycastTarget off the Image no longer takes clicks, and alpha 0.5 shows it
            // greyed out. menuButton needs at least two entries.
            menuButton[0].GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            menuButton[0].GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.5f);
            menuButton[1].GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            menuButton[1].GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.5f);
        }
        // "initialization" is set to 1 once the defaults are written, so later starts keep the
        // player's saved settings.
        if (PlayerPrefs.GetInt("initialization") != 1)
        {
            // Volume and effect levels start at full 1.0, and the two silence flags and Language
            // start at 1. LanguageButtonSelect later cycles Language through 0 to 2.
            PlayerPrefs.SetFloat("Volume", 1.0f);
            PlayerPrefs.SetInt("VolumeSilence", 1);
            PlayerPrefs.SetFloat("SoundEffect", 1.0f);
            PlayerPrefs.SetInt("SoundSilence", 1);
            PlayerPrefs.SetInt("Language", 1);
            // Every appearance slot starts with both its Group key and its Number key at -1.
            PlayerPrefs.SetInt("nellClotherGroup", -1);
            PlayerPrefs.SetInt("nellClotherNumber", -1);
            PlayerPrefs.SetInt("nellFaceGroup", -1);
            PlayerPrefs.SetInt("nellFaceNumber", -1);
            PlayerPrefs.SetInt("nellHatGroup", -1);
            PlayerPrefs.SetInt("nellHatNumber", -1);
            PlayerPrefs.SetInt("nellPendantsGroup", -1);
            PlayerPrefs.SetInt("nellPendantsNumber", -1);
            PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
            PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
            PlayerPrefs.SetInt("nellCapeGroup", -1);
            PlayerPrefs.SetInt("nellCapeNumber", -1);
            PlayerPrefs.SetInt("nellTrousersGroup", -1);
            PlayerPrefs.SetInt("nellTrousersNumber", -1);
            PlayerPrefs.SetInt("nellShoesGroup", -1);
            PlayerPrefs.SetInt("nellShoesNumber", -1);
            PlayerPrefs.SetInt("initialization", 1);
        }
    }

    public void Initialization()
    {
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
