using UnityEngine;

public class SetResolution : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Forces a 960×540 window and turns off fullscreen each time this object starts.
        Screen.SetResolution(960, 540, false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
