/*
 * Copies a saved PlayerPrefs integer into a Text every frame; mode coin reads the coin key, mode
 * life the life key, and any other mode leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_NumberShow : MonoBehaviour
{
    [SerializeField]
    private string mode;
    [SerializeField]
    private Text text;

    void Start()
    {
        
    }

    void Update()
    {
        if (mode == "coin")
        {
            text.text = "" + PlayerPrefs.GetInt("coin");
        }
        if (mode == "life")
        {
            text.text = "" + PlayerPrefs.GetInt("life");
        }
    }
}
