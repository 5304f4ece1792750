using DG.Tweening;
using UnityEngine;

public class PlatformMove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Invoke("MoveLeft",3);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Loops for as long as the object lives: every 3 seconds it tweens world x between -16 and -14
    /// over 2 seconds.
    /// </summary>
    void MoveLeft()
    {
        transform.DOMoveX(-16, 2);
        Invoke("MoveRight",3);
    }

    void MoveRight()
    {
        transform.DOMoveX(-14, 2);
        Invoke("MoveLeft",3);
    }
}
