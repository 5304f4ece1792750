/*
 * Holds a public paperDoll array of GameObjects; no logic runs here.
 */
using UnityEngine;

public class PaperObjectScript : MonoBehaviour
{

    public GameObject[] paperDoll;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
