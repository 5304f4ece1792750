/*
 * Grants one extra hit point at scene start when the saved Shield preference equals 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShieldCheck : MonoBehaviour
{
    [SerializeField]
    private IsLifeCheck isLifeCheck; 

    void Start()
    {
        if (PlayerPrefs.GetInt("Shield") == 1)
        {
            isLifeCheck.hp++;
        }
    }

    void Update()
    {
        
    }
}
