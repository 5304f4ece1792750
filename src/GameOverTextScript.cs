/*
 * Runs the game-over sequence: it hides two scene objects and a fade setting, shows the game-over
 * window and sets the BGM_Loop preference to 2. It then starts a fade after 3 seconds and loads
 * scene index 1 after 5 seconds. Separately, the O key lowers the saved life value by 100.
 */
using UnityEngine;

public class GameOverTextScript : MonoBehaviour
{
  [SerializeField]
  private GameObject gameObjectWin;
  [SerializeField]
  private GameObject fadeOtherSetting;
  [SerializeField]
  private GameObject[] otherGameObject;

  [SerializeField]
  private FadeInOutScript fade;
  void Start()
  {

  }
  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyDown(KeyCode.O))
    {
      // GetInt returns 0 for a missing key, so the first press on a fresh save stores -100.
      PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 100);
    }
  }
  public void GameOverStart()
  {
    // otherGameObject needs at least two entries.
    otherGameObject[0].active = false;
    otherGameObject[1].active = false;
    gameObjectWin.active = true;
    fadeOtherSetting.active = false;
    PlayerPrefs.SetInt("BGM_Loop", 2);
    // Invoke finds methods by their string name, so renaming FadeIn_ or MainMenu stops these
    // delayed calls without any compile error.
    Invoke("FadeIn_", 3f);
    fade.transform.localPosition = new Vector3(fade.transform.localPosition.x, fade.transform.localPosition.y, 0);
    Invoke("MainMenu", 5f);
  }
  public void FadeIn_()
  {
    fade.FadeIn2();
  }
  void MainMenu()
  {
    Application.LoadLevel(1);
  }
}
