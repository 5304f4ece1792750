using UnityEngine;

public class BoxTransScript1_4 : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once the local x reaches 30, the box jumps back to the local origin, so it moves in a
        // loop.
        if (transform.localPosition.x >= 30)
        {
            transform.localPosition = new Vector3(0, 0, 0);
        }
    }
}
