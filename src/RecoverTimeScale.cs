using UnityEngine;

public class RecoverTimeScale : MonoBehaviour
{
    void Start()
    {
        // Restores normal game speed whenever this object starts.
        Time.timeScale= 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
