/*
 * Any collider entering this trigger clears keyMouse.isCatch, stops audioSource and destroys the
 * mouseCatch object.
 */
using UnityEngine;

public class RecoverCatchKeyMouseScript : MonoBehaviour
{

    [SerializeField]
    MouseScript keyMouse;

    [SerializeField]
    GameObject mouseCatch;

    [SerializeField]
    AudioSource audioSource;


    void Start()
    {
        
    }

    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision) 
    {
        keyMouse.isCatch = false;
        audioSource.Stop();
        Destroy(mouseCatch);
    }
}
