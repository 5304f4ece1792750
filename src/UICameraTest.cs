using UnityEngine;

public class UICameraTest : MonoBehaviour
{
    private Camera camera;
    private int startCullingMask;
    // Start is called before the first frame update
    void Start()
    {
        camera = GetComponent<Camera>();
        // startCullingMask keeps the starting mask, so 8 toggles between drawing nothing (0) and
        // that mask. If the mask starts at 0, the key changes nothing.
        startCullingMask = camera.cullingMask;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            if(camera.cullingMask != 0)
            {
                camera.cullingMask = 0;
            }
            else if (camera.cullingMask == 0)
            {
                camera.cullingMask = startCullingMask;
            }
            
        }
    }
}
