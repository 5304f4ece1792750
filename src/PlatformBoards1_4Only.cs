using UnityEngine;

public class PlatformBoards1_4Only : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Hides the board once it passes local x 10. Nothing here shows it again.
        if(this.transform.localPosition.x > 10)
        {
            this.gameObject.active = false;
        }
    }
}
