/*
 * Once the player's hurt zone enters this trigger, it moves the camera's lower x bound rightward
 * until it reaches 246, caps the upper bound at 246, and then removes itself.
 */
using UnityEngine;

public class CameraLock1_3 : MonoBehaviour
{
    [SerializeField] private bool isLock;
    [SerializeField] private CameraFollow cameraFollow;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isLock == true)
        {
            if (cameraFollow.mixXAndY.x < 246)
            {
                // Each frame the lower bound becomes the camera's current x plus 2 units per
                // second of frame time, so it stays just ahead of the camera until reaching 246.
                cameraFollow.mixXAndY = new Vector2(cameraFollow.transform.position.x + 2 * Time.deltaTime, cameraFollow.mixXAndY.y);
            }
            else
            {
                cameraFollow.mixXAndY = new Vector2(246, cameraFollow.mixXAndY.y);
                Destroy(this.gameObject);
            }

        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        print(collision.transform.name);
        if (collision.transform.name == "PlayerHurtZone")
        {
            isLock = true;
            // Starts the lower bound at the camera's present x so the bound begins where the view
            // already is.
            cameraFollow.mixXAndY = new Vector2(cameraFollow.transform.position.x, cameraFollow.mixXAndY.y);
            cameraFollow.maxXAndY = new Vector2(246, cameraFollow.maxXAndY.y);
        }
    }


}
