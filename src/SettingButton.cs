/*
 * Opens and closes a settings panel by moving it between local x 0 and -500, and records the open
 * state in the PlayerPrefs key IsSettingOpen. On exit it fades the screen and music, then loads
 * build index 1 two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingButton : MonoBehaviour
{
    [SerializeField] GameObject settingPanel;
    [SerializeField] FadeInOutScript fade;
    [SerializeField] FadeInOutScript fadeAll;
    [SerializeField] AudioSource ClickButtonSound;
    [SerializeField] AudioSource yesButtonSound;
    [SerializeField] AudioSource noButtonSound;
    [SerializeField] AudioSource[] BGM;
    bool isExit = false;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(isExit)
        {
            try
            {
                // Volume falls by 3 per second, so a track at 1 is silent after about a third of a
                // second. The catch covers a BGM array with fewer than two entries.
                BGM[0].volume -= 3 * Time.deltaTime;
                BGM[1].volume -= 3 * Time.deltaTime;
            }
            catch { }
        }
    }

    public void SettingButtonClick()
    {
        settingPanel.transform.localPosition = new Vector3(0, 0, 0);
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();
        fade.FadeIn2();
    }

    public void SettingButtonClickGameStage()
    {
        // Pauses the game while the panel is open; SettingWindowCloseGameStage sets the scale back
        // to 1.
        Time.timeScale = 0;
        settingPanel.transform.localPosition = new Vector3(0, 0, 0);
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();
        fade.FadeIn2();
    }

    public void SettingWindowClose()
    {
        settingPanel.transform.localPosition = new Vector3(-500, 0, 0);
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
    }

    public void SettingWindowCloseGameStage()
    {
        Time.timeScale = 1;
        settingPanel.transform.localPosition = new Vector3(-500, 0, 0);
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
    }

    public void ExutButton()
    {
        settingPanel.transform.localPosition = new Vector3(-500, 0, 0);
        PlayerPrefs.SetInt("BGM_Loop", 2);
        isExit = true;
        // The scale is restored because Invoke and the deltaTime-based music fade both stop while
        // timeScale is 0.
        Time.timeScale = 1;
        fadeAll.FadeIn2();
        yesButtonSound.Play();
        Invoke("MainMenuReturn", 2);
    }

    void MainMenuReturn()
    {
        Application.LoadLevel(1);
    }
}
