/*
 * Sets the six setting-panel labels every frame from the "Language" preference. English is written
 * only while the "SettingPanel" object sits at local x 0. Codes 1 and 2 write Chinese and Japanese
 * text every frame, whatever the panel position.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPanelLanguageText : MonoBehaviour
{
    [SerializeField] Text textVolume1;
    [SerializeField] Text textVolume2;
    [SerializeField] Text SoundEffect1;
    [SerializeField] Text SoundEffect2;
    [SerializeField] Text Language1;
    [SerializeField] Text Language2;
    [SerializeField] GameObject openationWin;

    // Start is called before the first frame update
    void Start()
    {
        // The serialized reference is replaced at startup by a scene lookup by name, and Update
        // depends on this lookup having found the panel.
        openationWin = GameObject.Find("SettingPanel");
    }

    // Update is called once per frame
    void Update()
    {
        if (openationWin.GetComponent<RectTransform>().localPosition.x == 0)
        {
            textVolume1.text = "BGM volume";
            textVolume2.text = "  Mute";
            SoundEffect1.text = "SE  volume";
            SoundEffect2.text = "  Mute";
            Language1.text = "Language";
            Language2.text = "English";
        }

        // These blocks run after the English block in the same frame, so for code 1 or 2 their
        // writes win even when the panel is at x 0.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            textVolume1.text = "   音量";
            textVolume2.text = "  静音";
            SoundEffect1.text = "   音效";
            SoundEffect2.text = "  静音";
            Language1.text = "   语言";
            Language2.text = "简体中文";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            textVolume1.text = "おんりょう";
            textVolume2.text = "せいおん";
            SoundEffect1.text = "サウンド";
            SoundEffect2.text = "せいおん";
            Language1.text = "げんご";
            Language2.text = "にほんご";
        }
    }
}
