using UnityEngine;

public class Achievement1_17 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;

    [SerializeField]
    StageSystemScript1_1 stageSystemScript1_1;
    // Start is called before the first frame update
    void Start()
    {
        // Already earned on this device, so it hides and the popup never shows again.
        if(PlayerPrefs.GetInt("AchievementGet1-17") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Awarded only when stage 1-1 clears while the saved "1-1" value is still 0.
        if(stageSystemScript1_1.isClear == true && PlayerPrefs.GetInt("1-1") == 0)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-17",1);
            this.gameObject.active = false;
        }
    }
}
