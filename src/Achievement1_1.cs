using UnityEngine;

public class Achievement1_1 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;

    [SerializeField]
    StageSystemScript1_1 stageSystemScript1_1;
    // Start is called before the first frame update
    void Start()
    {
        // Already earned on this device, so it hides and the popup never shows again.
        if(PlayerPrefs.GetInt("AchievementGet1-1") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // On stage clear, shows the popup once and saves the flag in PlayerPrefs.
        if(stageSystemScript1_1.isClear == true)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-1",1);
            this.gameObject.active = false;
        }
    }
}
