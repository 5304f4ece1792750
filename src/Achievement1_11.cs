using UnityEngine;

public class Achievement1_11 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;

    public bool isShow;
    // Start is called before the first frame update
    void Start()
    {
        // Already earned on this device, so it hides and the popup never shows again.
        if(PlayerPrefs.GetInt("AchievementGet1-11") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Once isShow is true, shows the popup once and saves the flag.
        if(isShow == true)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-11",1);
            this.gameObject.active = false;
        }
    }
}
