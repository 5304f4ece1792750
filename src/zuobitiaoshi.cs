/*
 * Hidden shortcut keys that write progress flags to PlayerPrefs. Holding Left Alt and M sets
 * StageClear1-1 to 1-4.1. Holding N, E and L sets StageClear1-1 to 1-3 and StageRoadShow1-2 to
 * 1-4.
 */
using UnityEngine;

public class zuobitiaoshi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.LeftAlt) && Input.GetKey(KeyCode.M))
        {
            PlayerPrefs.SetInt("StageClear1-1", 1);
            PlayerPrefs.SetInt("StageClear1-2", 1);
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StageClear1-4", 1);
            PlayerPrefs.SetInt("StageClear1-4.1", 1);
        }
        // GetKey on all three keys writes the flags again every frame they stay held.
        if (Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.L))
        {
            PlayerPrefs.SetInt("StageClear1-1", 1);
            PlayerPrefs.SetInt("StageClear1-2", 1);
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StageRoadShow1-2", 1);
            PlayerPrefs.SetInt("StageRoadShow1-3", 1);
            PlayerPrefs.SetInt("StageRoadShow1-4", 1);
        }
    }
}
