using UnityEngine;

public class Achievement1_3 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;

    [SerializeField]
    StageSystemScript1_3 stageSystemScript1_3;
    // Start is called before the first frame update
    void Start()
    {
        // Already earned on this device, so it hides and the popup never shows again.
        if(PlayerPrefs.GetInt("AchievementGet1-3") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // On stage clear, shows the popup once and saves the flag in PlayerPrefs.
        if(stageSystemScript1_3.isClear == true)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-3",1);
            this.gameObject.active = false;
        }
    }
}
