using UnityEngine;

public class RotationCtrlScript : MonoBehaviour
{
    public float speed;
    public int dircetion = 0;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Direction 1 is clockwise and 2 is counter-clockwise; any other value stops the rotation.
        // Speed is in degrees per frame, so the rate depends on the frame rate.
        if (dircetion == 1)
        {
            this.transform.Rotate(0, 0, -speed);
        }
        else if (dircetion == 2)
        {
            this.transform.Rotate(0, 0, speed);
        }
    }

    public void SetRotation(float speedSet, int dircetionSet)
    {
        speed = speedSet;
        dircetion = dircetionSet;
    }
}
