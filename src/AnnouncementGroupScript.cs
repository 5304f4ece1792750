/*
 * Moves the announcement window on screen the first time Start runs while the PlayerPrefs flag
 * "AnnouncementGroupF" is 0, then sets the flag. CloseWin steps through three information panels
 * and finally moves the window to (-1000, -1000). Pressing P sets the flag back to 0, so the
 * window shows again the next time Start runs.
 */
using UnityEngine;

public class AnnouncementGroupScript : MonoBehaviour
{
    [SerializeField]
    private GameObject anWin;

    [SerializeField]
    private GameObject[] informationWin;

    [SerializeField]
    private int step=0;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key is missing, so a first launch shows the window.
        if(PlayerPrefs.GetInt("AnnouncementGroupF") == 0)
        {
            PlayerPrefs.SetInt("AnnouncementGroupF", 1);
            anWin.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }

    }

    public void CloseWin()
    {
        if(step==0)
        {
            informationWin[0].active = false;
            informationWin[1].active = true;
            step = 1;
        }
        else if(step==1)
        {
            informationWin[1].active = false;
            informationWin[2].active = true;
            step = 2;
        }
        else if(step==2)
        {
            // step stays 2, so any later call only repeats the move off screen.
            anWin.GetComponent<RectTransform>().localPosition = new Vector3(-1000.0f, -1000.0f, 0.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if( Input.GetKeyDown(KeyCode.P))
        {
            PlayerPrefs.SetInt("AnnouncementGroupF", 0);
        }
    }
}
