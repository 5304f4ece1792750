/*
 * Projectile that changes the level on contact. Hitting SpikeGround mirrors the spike's parent,
 * and hitting TransGridMap flips the grid upside down; both play a sound and destroy this object.
 * Entering DropArea plays the sound and starts the UnoSystem sequence on Main Camera, and the
 * projectile is not destroyed.
 */
using UnityEngine;

public class UnoScript : MonoBehaviour
{
    private UnoSystem unoSystem;
    [SerializeField]
    private AudioSource audio;

    void Start()
    {
        unoSystem = GameObject.Find("Main Camera").GetComponent<UnoSystem>();
    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "SpikeGround")
        {
            collision.transform.parent.transform.localScale = new Vector3(-1, 1, 1);
            // The sound is spawned as a separate object, so it can keep playing after this object
            // is destroyed.
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            Destroy(gameObject);
        }
        if (collision.name == "TransGridMap")
        {
            collision.transform.localScale = new Vector3(1, -1, 1);
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            Destroy(gameObject);
        }
        if (collision.name == "DropArea")
        {
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            unoSystem.UnoStart();
        }
    }
}
